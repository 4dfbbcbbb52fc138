/*
 * Shows a small, borderless, centred wait window with a loading image; black is both the back
 * colour and the transparency key, so those areas are see-through. CloseForm has the AsyncCallback
 * shape and closes the form through Invoke, so it can be called from a worker thread.
 */
namespace Commons.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class FmWaitTrans : BaseForm
    {
        public string Msg = string.Empty;
        private IContainer components = null;

        public FmWaitTrans()
        {
            this.InitializeComponent();
        }

        public void CloseForm(IAsyncResult ar)
        {
            base.Invoke(new dlClose(() => {
                base.Close();
            }));
        }

        private void FmWait_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.BackColor = Color.Transparent;
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Image = Properties.Resources.loadingTrans;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(180, 80);
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            base.Appearance.BackColor = Color.Black;
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.BackgroundImageLayoutStore = ImageLayout.Tile;
            base.BackgroundImageStore = Properties.Resources.loadingTrans_broud;
            base.ClientSize = new Size(180, 80);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "FmWaitTrans";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "FmWait";
            base.TransparencyKey = Color.Black;
            base.Load += new EventHandler(this.FmWait_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

         PictureBox pictureBox1=null;
        private delegate void dlClose();
    }
}
