/*
 * Displays a single image file stretched to fill a fixed-size window. The constructor loads the
 * file through GetImage only if it exists, leaving an empty picture box otherwise. Dispose
 * releases the loaded image along with the form.
 */
namespace Commons.Forms
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmShowImage : BaseForm
    {
        private IContainer components = null;

        public frmShowImage(string path)
        {
            this.InitializeComponent();
            // A missing path leaves the window blank instead of throwing.
            if (File.Exists(path))
            {
                if (this.pictureBox1.Image != null)
                {
                    this.pictureBox1.Image.Dispose();
                }
                this.pictureBox1.Image = GetImage(path);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            // The form owns the image it loaded, so it disposes of it here with its other
            // components.
            if (disposing && (this.pictureBox1.Image != null))
            {
                this.pictureBox1.Image.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmShowImage_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the file read-only and copies it into memory, which the image keeps, so the file is
        /// closed at once. Returns null when the file does not exist.
        /// </summary>
        public Image GetImage(string path)
        {
            if (File.Exists(path))
            {
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    MemoryStream memory = new MemoryStream();
                    stream.CopyTo(memory);
                    Image image = Image.FromStream(memory);
                    stream.Close();
                    return image;
                }
            }
            return null;
        }

        private void InitializeComponent()
        {
            this.pictureBox1 = new PictureBox();
            ((ISupportInitialize) this.pictureBox1).BeginInit();
            base.SuspendLayout();
            this.pictureBox1.Dock = DockStyle.Fill;
            this.pictureBox1.Location = new Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new Size(635, 462);
            this.pictureBox1.SizeMode = PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            base.Appearance.BackColor = Color.FromArgb(235, 236, 239);
            base.Appearance.Options.UseBackColor = true;
            base.AutoScaleDimensions = new SizeF(7f, 14f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(635, 462);
            base.Controls.Add(this.pictureBox1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Name = "frmShowImage";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "显示车辆图片";
            base.Load += new EventHandler(this.frmShowImage_Load);
            ((ISupportInitialize) this.pictureBox1).EndInit();
            base.ResumeLayout(false);
        }

         PictureBox pictureBox1=null;
    }
}
