/*
 * Checks three forms and controls: a borderless wait form that must close when an asynchronous
 * callback calls CloseForm, an image viewer that loads a file into a stretched PictureBox or stays
 * empty when the file does not exist, and a car tile whose colours, message label and click
 * routing follow hover, press and selection. Events are raised on the tile's inner picture editor,
 * where the mouse input arrives.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Commons.Forms.Tests
{
    public class FormTests
    {
        [Fact]
        public void WaitFormShowsTheAnimationAndClosesFromAnAsyncCallback()
        {
            using (FmWaitTrans form = new FmWaitTrans())
            {
                Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
                Assert.NotNull(form.Controls.OfType<PictureBox>().Single().Image);
                Func<int> work = () => 1;
                // BeginInvoke runs work on a pool thread and then calls CloseForm as its
                // AsyncCallback, so CloseForm is called off the UI thread.
                form.Shown += (s, e) => work.BeginInvoke(form.CloseForm, null);
                bool timedOut = false;
                // A Windows Forms timer ticks inside the modal loop; after 10 seconds it closes
                // the form so a CloseForm that does nothing fails the test instead of hanging it.
                Timer guard = new Timer { Interval = 10000 };
                guard.Tick += (s, e) => { timedOut = true; form.Close(); };
                guard.Start();
                form.ShowDialog();
                guard.Stop();
                Assert.False(timedOut);
            }
        }

        [Fact]
        public void ImageViewerShowsTheFileStretchedAndStaysEmptyWithoutOne()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".png");
            Ui.Solid(Color.Red).Save(path, ImageFormat.Png);
            using (frmShowImage form = new frmShowImage(path))
            {
                PictureBox box = form.Controls.OfType<PictureBox>().Single();
                Assert.Equal(PictureBoxSizeMode.StretchImage, box.SizeMode);
                Assert.Equal(Color.Red.ToArgb(), ((Bitmap)box.Image).GetPixel(1, 1).ToArgb());
            }
            // A path with an added suffix names a file that does not exist.
            string missing = path + ".missing";
            using (frmShowImage form = new frmShowImage(missing))
            {
                Assert.Null(form.Controls.OfType<PictureBox>().Single().Image);
                // GetImage returns null for such a path instead of throwing.
                Assert.Null(form.GetImage(missing));
            }
            File.Delete(path);
        }

        [Fact]
        public void CarTileHighlightsOnHoverAndAPressCallsNewMouseClickOrRaisesShowChargeInfo()
        {
            using (CarImageEx tile = new CarImageEx())
            {
                object clicked = null;
                int charge = 0;
                tile.NewMouseClick = o => clicked = o;
                tile.ShowChargeInfoClick += (s, e) => charge++;
                Ui.Raise(tile.pictureEdit, "OnMouseEnter", EventArgs.Empty);
                // The tile is painted after each event before its colour and label are checked.
                Ui.Paint(tile);
                Assert.Equal(Color.FromArgb(49, 140, 200), tile.BackColor);
                Assert.False(tile.lblMessage.Visible);
                // An unselected press calls NewMouseClick with the tile itself and shows
                // lblMessage, without raising ShowChargeInfoClick.
                Ui.Raise(tile.pictureEdit, "OnMouseDown", Ui.Left());
                Ui.Paint(tile);
                Assert.Same(tile, clicked);
                Assert.True(tile.lblMessage.Visible);
                Assert.Equal(0, charge);
                clicked = null;
                tile.IsSelected = true;
                // Once selected, a press raises ShowChargeInfoClick instead and leaves
                // NewMouseClick uncalled.
                Ui.Raise(tile.pictureEdit, "OnMouseDown", Ui.Left());
                Assert.Equal(1, charge);
                Assert.Null(clicked);
                tile.IsSelected = false;
                // Selection is cleared first, then leaving restores the transparent background.
                Ui.Raise(tile.pictureEdit, "OnMouseLeave", EventArgs.Empty);
                Ui.Paint(tile);
                Assert.Equal(Color.Transparent, tile.BackColor);
            }
        }
    }
}
