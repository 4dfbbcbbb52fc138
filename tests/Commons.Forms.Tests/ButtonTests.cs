/*
 * Exercises the library's custom buttons by painting them to bitmaps and raising their protected
 * mouse handlers through Ui, then checking one pixel, a row of caption pixels or a property after
 * each step. Solid-colour images let a single pixel tell which image a button is drawing: red for
 * the default, lime, blue or gray for the state being tested. Each test builds one button, walks
 * it through a fixed order of events and disposes it. Only the Phone7 test hosts its button in a
 * shown form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Commons.Forms.UserControls;
using DevExpress.XtraEditors;
using Xunit;

namespace Commons.Forms.Tests
{
    public class ButtonTests
    {
        /// <summary>
        /// These bitmaps are static, so every test shares them and none disposes them; each is a
        /// 300x300 solid fill from Ui.Solid.
        /// </summary>
        private static readonly Bitmap Red = Ui.Solid(Color.Red);
        /// <summary>
        /// The field is named Green but holds Color.Lime, so assertions on it compare against
        /// Color.Lime.ToArgb().
        /// </summary>
        private static readonly Bitmap Green = Ui.Solid(Color.Lime);
        private static readonly Bitmap Blue = Ui.Solid(Color.Blue);
        private static readonly Bitmap Gray = Ui.Solid(Color.Gray);

        /// <summary>
        /// Paints the control afresh on every call, so the pixel shows its state after the last
        /// raised event; ToArgb includes alpha in the comparison.
        /// </summary>
        private static int Argb(Control control, int x, int y)
        {
            return Ui.Paint(control).GetPixel(x, y).ToArgb();
        }

        /// <summary>
        /// Whether the caption left a mark on the red image along row y, in the middle half.
        /// </summary>
        private static bool HasText(Control control, int y)
        {
            // One paint serves the whole scan.
            Bitmap painted = Ui.Paint(control);
            // For a 90-wide button this checks x from 22 through 66; the first pixel that is not
            // pure red returns true, so an antialiased edge of the caption is enough.
            return Enumerable.Range(control.Width / 4, control.Width / 2).Any(x => painted.GetPixel(x, y).ToArgb() != Color.Red.ToArgb());
        }

        [Fact]
        public void XtraExShowsItsImagesAndEachPressTogglesSelection()
        {
            // The button is never added to a form; DrawToBitmap paints it directly.
            using (ButtonXtraEx button = new ButtonXtraEx { Size = new Size(90, 36), ImageBtnDefault = Red, ImageBtnClick = Green, ImageBtnMouseClick = Blue, ButtonText = "GO", ForeColor = Color.Black })
            {
                Assert.Equal(Color.Red.ToArgb(), Argb(button, 2, 2));
                // Row 18 is the vertical middle of the 36-pixel height.
                Assert.True(HasText(button, 18));
                // On this class hover shows ImageBtnClick (lime); there is no separate hover
                // image.
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Lime.ToArgb(), Argb(button, 2, 2));
                // The first press selects; blue (ImageBtnMouseClick) only appears after the
                // mouse-up that follows.
                Ui.Raise(button, "OnMouseDown", Ui.Left());
                Assert.True(button.IsSelected);
                Ui.Raise(button, "OnMouseUp", Ui.Left());
                Assert.Equal(Color.Blue.ToArgb(), Argb(button, 2, 2));
                // A second press clears the selection again, so each press toggles it.
                Ui.Raise(button, "OnMouseDown", Ui.Left());
                Assert.False(button.IsSelected);
            }
        }

        [Fact]
        public void XtraSelectExUnderlinesInTheClickColourWhileHoveredOrSelected()
        {
            // This class takes Text rather than ButtonText; pixel (50,25) sits near the bottom of
            // the 30-pixel height, where the underline is checked.
            using (ButtonXtraSelectEx button = new ButtonXtraSelectEx { Size = new Size(100, 30), Text = "全部", ForeColorBtnDefault = Color.Black, ForeColorImageBtnClick = Color.Red })
            {
                Assert.NotEqual(Color.Red.ToArgb(), Argb(button, 50, 25));
                Assert.Equal(Color.Black, button.ForeColor);
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Red.ToArgb(), Argb(button, 50, 25));
                Assert.Equal(Color.Red, button.ForeColor);
                // After leaving, setting IsSelected alone brings the red underline back, so
                // selection and hover each produce it.
                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                button.IsSelected = true;
                Assert.Equal(Color.Red.ToArgb(), Argb(button, 50, 25));
            }
        }

        [Fact]
        public void TransExShowsItsImagesAndTheNoAuthorityImageWhileDisabled()
        {
            // Unlike ButtonXtraEx, this class has its own hover image, and mouse-down shows the
            // click image at once without a mouse-up.
            using (ButtonTransEx button = new ButtonTransEx { Size = new Size(120, 40), ImageBtnDefault = Red, ImageBtnHover = Green, ImageBtnClick = Blue, ImageNoAuthority = Gray, ButtonText = "确定", ButtonTextColor = Color.Black })
            {
                Assert.Equal(Color.Red.ToArgb(), Argb(button, 2, 2));
                Assert.True(HasText(button, 20));
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Assert.Equal(Color.Lime.ToArgb(), Argb(button, 2, 2));
                Ui.Raise(button, "OnMouseDown", Ui.Left());
                Assert.Equal(Color.Blue.ToArgb(), Argb(button, 2, 2));
                // Disabling replaces the pressed image with ImageNoAuthority.
                button.Enabled = false;
                Assert.Equal(Color.Gray.ToArgb(), Argb(button, 2, 2));
            }
        }

        [Fact]
        public void TransHighExTurnsTheCaptionBandOrangeOverADimmedImageOnHover()
        {
            using (ButtonTransHighEx button = new ButtonTransHighEx { Size = new Size(200, 250), ImageBtnDefault = Red, ImageNoAuthority = Gray, ButtonText = "临时车" })
            {
                // (190,225) lies near the right edge of the lower band of the 200x250 button;
                // before hover its red channel must be under 100 and green under 10, and the
                // colour is the failure message.
                Color band = Ui.Paint(button).GetPixel(190, 225);
                Assert.True(band.R < 100 && band.G < 10, band.ToString());
                Ui.Raise(button, "OnMouseEnter", EventArgs.Empty);
                Bitmap hovered = Ui.Paint(button);
                // Green above 60 at the same spot marks the band as orange on hover, while red
                // below 200 at (10,10) shows the red image has been dimmed.
                Assert.True(hovered.GetPixel(190, 225).G > 60, hovered.GetPixel(190, 225).ToString());
                Assert.True(hovered.GetPixel(10, 10).R < 200, hovered.GetPixel(10, 10).ToString());
                button.Enabled = false;
                Assert.Equal(Color.Gray.ToArgb(), Argb(button, 10, 10));
            }
        }

        [Fact]
        public void Phone7HoversSelectsAndShowsNoAuthority()
        {
            // This class swaps BackgroundImage itself and draws its caption in a child
            // LabelControl, so the test hosts it and reads the label.
            ButtonPhone7 button = new ButtonPhone7 { BackgroundImage = Red, BackgroundImageHover = Green, ButtonText = "开闸" };
            using (Form host = Ui.Host(button))
            {
                LabelControl caption = button.Controls.OfType<LabelControl>().Single();
                Ui.Raise(button, "OnMouseMove", Ui.Left());
                Assert.Same(Green, button.BackgroundImage);
                Assert.True(caption.Font.Bold);
                Font bold = caption.Font;
                Ui.Raise(button, "OnMouseMove", Ui.Left());
                // A second move keeps the same Font instance, so repeated moves do not create a
                // new font each time.
                Assert.Same(bold, caption.Font);
                Ui.Raise(button, "OnMouseLeave", EventArgs.Empty);
                Assert.Same(Red, button.BackgroundImage);
                Assert.False(caption.Font.Bold);
                button.IsSelected = true;
                // Selection clears the background image instead of swapping in another.
                Assert.Null(button.BackgroundImage);
                // Clearing HasAuthority both disables the button and replaces the caption text.
                button.HasAuthority = false;
                Assert.False(button.Enabled);
                Assert.Equal("无操作权限", caption.Text);
            }
        }
    }
}
