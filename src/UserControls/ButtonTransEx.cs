/*
 * Turns a PictureBox into an owner-drawn image button. Each paint stretches the image for the
 * current state over the whole control, then draws centred text or, when the button is disabled, a
 * no-authority overlay. The mouse overrides record the state (default, hover or pressed) and
 * invalidate, and the Paint handler maps that state to an image; IsSelected overrides the mouse
 * state with the hover image. The image setters ignore null, so a state with no image draws
 * nothing.
 */
namespace Commons.Forms.UserControls
{
    using DevExpress.Utils;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    public class ButtonTransEx : PictureBox
    {
        private IContainer components = null;
        protected Image imageBtnClick = null;
        protected Image imageBtnDefault = null;
        protected Image imageBtnHover = null;
        private Image imageNoAuthority = null;
        private bool isSelected = false;
        private Image currButtonImage;
        private MouseActionType mouseActionType;
        private string buttonText;
        private Font buttonTextFont;
        private Color buttonTextColor;

        public ButtonTransEx()
        {
            this.InitializeComponent();
            // Only this constructor sets the user-paint and double-buffer styles; the container
            // constructor leaves them at their defaults.
            base.SetStyle(ControlStyles.UserPaint, true);
            base.SetStyle(ControlStyles.DoubleBuffer, true);
            base.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            base.SetStyle(ControlStyles.ResizeRedraw, true);
            base.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
        }

        public ButtonTransEx(IContainer container)
        {
            container.Add(this);
            this.InitializeComponent();
        }

        private void ButtonTransEx_Paint(object sender, PaintEventArgs pe)
        {
            Graphics graphics = pe.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            // Reset on every paint, replacing the black set in InitializeComponent.
            this.BackColor = Color.Transparent;
            if (this.isSelected)
            {
                this.currButtonImage = this.imageBtnHover;
            }
            else
            {
                switch (this.mouseActionType)
                {
                    case MouseActionType.None:
                        this.currButtonImage = this.imageBtnDefault;
                        break;

                    case MouseActionType.Hover:
                        this.currButtonImage = this.imageBtnHover;
                        break;

                    case MouseActionType.Click:
                        this.currButtonImage = this.imageBtnClick;
                        break;

                    default:
                        this.currButtonImage = this.imageBtnDefault;
                        break;
                }
            }
            // The state image is drawn first so the text or overlay lands on top of it.
            this.DrawButtonImage(graphics, this.currButtonImage);
            this.DrawAuthText(graphics);
        }

        /// <summary>
        /// An enabled button gets its text centred; a disabled one gets only the no-authority image
        /// stretched over the whole control, with no text.
        /// </summary>
        public void DrawAuthText(Graphics g)
        {
            using (SolidBrush brush = new SolidBrush(this.buttonTextColor))
            {
                if (this.Enabled)
                {
                    if (!string.IsNullOrEmpty(this.buttonText))
                    {
                        SizeF textSize = g.MeasureString(this.buttonText, this.ButtonTextFont);
                        // Centres the measured text. For example, a 120x40 button with 60x20 text
                        // gives (60 - 30, 20 - 10) = (30, 10).
                        g.DrawString(this.buttonText, this.ButtonTextFont, brush, new PointF((this.Width * 0.5f) - (textSize.Width * 0.5f), (this.Height * 0.5f) - (textSize.Height * 0.5f)));
                    }
                }
                else if (this.imageNoAuthority != null)
                {
                    g.DrawImage(this.imageNoAuthority, 0, 0, this.Width, this.Height);
                }
            }
        }

        public void DrawButtonImage(Graphics g, Image image)
        {
            // A null image draws nothing, leaving the transparent background visible.
            if (image != null)
            {
                g.DrawImage(image, 0, 0, this.Width, this.Height);
            }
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
            ((ISupportInitialize) this).BeginInit();
            base.SuspendLayout();
            this.BackColor = Color.Black;
            this.Cursor = Cursors.Hand;
            this.SizeMode = PictureBoxSizeMode.StretchImage;
            base.Paint += new PaintEventHandler(this.ButtonTransEx_Paint);
            ((ISupportInitialize) this).EndInit();
            base.ResumeLayout(false);
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button shows the pressed image; other buttons keep the current state.
            if (mevent.Button == MouseButtons.Left)
            {
                this.mouseActionType = MouseActionType.Click;
                this.Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            this.mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            this.mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseHover(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            this.mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Releasing the button returns to the default image even with the pointer still
            // inside, until the next enter or hover event.
            this.mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseUp(mevent);
        }

        [Description("是否已选中")]
        public bool IsSelected
        {
            get
            {
                return this.isSelected;
            }
            set
            {
                this.isSelected = value;
                // Refresh repaints at once. The font and colour setters do not repaint, so their
                // changes show at the next paint.
                this.Refresh();
            }
        }

        [Description("按钮文字")]
        public string ButtonText
        {
            get
            {
                return this.buttonText;
            }
            set
            {
                this.buttonText = value;
                this.Refresh();
            }
        }

        [Description("按钮文字字体")]
        public Font ButtonTextFont
        {
            get
            {
                // The font is created on first read, so assigning null falls back to the default
                // font at the next read.
                if (this.buttonTextFont == null)
                {
                    this.buttonTextFont = new Font("微软雅黑", 13f);
                }
                return this.buttonTextFont;
            }
            set
            {
                this.buttonTextFont = value;
            }
        }

        [Description("按钮文字颜色")]
        public Color ButtonTextColor
        {
            get
            {
                return this.buttonTextColor;
            }
            set
            {
                this.buttonTextColor = value;
            }
        }

        [Description("按钮默认显示的图片")]
        public virtual Image ImageBtnDefault
        {
            get
            {
                return this.imageBtnDefault;
            }
            set
            {
                if (value != null)
                {
                    this.imageBtnDefault = value;
                    // Paint overwrites currButtonImage from the mouse state every time, so this
                    // assignment does not decide what is drawn.
                    this.currButtonImage = this.imageBtnDefault;
                }
            }
        }

        [Description("按钮Hover显示的图片")]
        public virtual Image ImageBtnHover
        {
            get
            {
                return this.imageBtnHover;
            }
            set
            {
                if (value != null)
                {
                    this.imageBtnHover = value;
                }
            }
        }

        [Description("按钮Click显示的图片")]
        public virtual Image ImageBtnClick
        {
            get
            {
                return this.imageBtnClick;
            }
            set
            {
                if (value != null)
                {
                    this.imageBtnClick = value;
                }
            }
        }

        [Description("暂无权限时显示的图片")]
        public Image ImageNoAuthority
        {
            get
            {
                return this.imageNoAuthority;
            }
            set
            {
                if (value != null)
                {
                    this.imageNoAuthority = value;
                }
            }
        }

        /// <summary>
        /// Click is set by OnMouseDown and cleared by OnMouseUp or OnMouseLeave; Hover is set on
        /// enter and hover.
        /// </summary>
        private enum MouseActionType
        {
            None,
            Hover,
            Click
        }

    }
}
