/*
 * Draws a picture-box button: a stretched default image, then a caption band whose color follows
 * pointer state, then a second centered caption. When the control is disabled, a no-authority
 * image is drawn instead of that second caption. The mouse overrides store a MouseActionType and
 * invalidate. The Paint handler then calls DrawButtonImage and then DrawAuthText, so the authority
 * image, when drawn, covers everything before it. The IsSelected and ButtonText setters repaint at
 * once through Refresh, while the font, color and image setters wait for the next paint.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
namespace Commons.Forms.UserControls
{
    /// <summary>
    /// 自定义透明按钮控件
    /// </summary>
    public partial class ButtonTransHighEx : PictureBox
    {
        public ButtonTransHighEx() {
            InitializeComponent();
            // The parameterless constructor turns on user painting, double buffering and repaint
            // on resize; the container overload below does not.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }

        public ButtonTransHighEx(IContainer container) {
            // 支持使用 Windows.Forms 类撰写设计器
            container.Add(this);

            InitializeComponent();
        }
        #region 公用属性及字段

        /// <summary>
        /// 是否已选中
        /// </summary>
        [Description("是否已选中")]
        public bool IsSelected {
            set {
                isSelected = value;
                Refresh();
            }
            get { return isSelected; }
        }

        /// <summary>
        /// 按钮文字
        /// </summary>
        [Description("按钮文字")]
        public string ButtonText {
            set {
                buttonText = value;
                Refresh();
            }
            // Painting reads the buttonText field, not this getter, so the placeholder is only
            // what callers of the property see.
            get { return String.IsNullOrEmpty(buttonText) ? "未设置" : buttonText; }
        }

        /// <summary>
        /// 按钮文字字体
        /// </summary>
        [Description("按钮文字字体")]
        public Font ButtonTextFont {
            set {
                buttonTextFont = value;
            }
            get {
                // Created on first read and cached for later reads; setting null makes the next
                // read build the 13-point default again.
                if (buttonTextFont == null)
                    buttonTextFont = new Font("微软雅黑", 13);
                return buttonTextFont;
            }
        }


        /// <summary>
        /// 按钮文字颜色
        /// </summary>
        [Description("按钮文字颜色")]
        public Color ButtonTextColor {
            set {
                buttonTextColor = value;
            }
            get { return buttonTextColor; }
        }

        /// <summary>
        /// 按钮文字点击后的颜色
        /// </summary>
        [Description("按钮文字点击后的颜色")]
        public Color ButtonTextClickColor {
            set {
                buttonTextClickColor = value;
            }
            get { return buttonTextClickColor; }
        }


        /// <summary>
        /// 按钮默认显示的图片
        /// </summary>
        [Description("按钮默认显示的图片")]
        public Image ImageBtnDefault {
            set {
                // Null is ignored, so once assigned, an image cannot be cleared through this
                // property; the three image setters below work the same way.
                if (value != null) {
                    imageBtnDefault = value;
                    currButtonImage = imageBtnDefault;
                }
            }
            get { return imageBtnDefault; }
        }

        /// <summary>
        /// 按钮Hover显示的图片
        /// </summary>
        [Description("按钮Hover显示的图片")]
        public Image ImageBtnHover {
            set {
                if (value != null)
                    imageBtnHover = value;
            }
            get { return imageBtnHover; }
        }


        /// <summary>
        /// 按钮Click显示的图片
        /// </summary>
        [Description("按钮Click显示的图片")]
        public Image ImageBtnClick {
            set {
                if (value != null)
                    imageBtnClick = value;
            }
            get { return imageBtnClick; }
        }

        /// <summary>
        /// 暂无权限时显示的图片
        /// </summary>
        [Description("暂无权限时显示的图片")]
        public Image ImageNoAuthority {
            set {
                if (value != null)
                    imageNoAuthority = value;
            }
            get { return imageNoAuthority; }
        }

        #endregion 

        #region 窗体私有字段

        private bool isSelected = false;
        private Image imageBtnDefault = null;
        private Image imageBtnHover = null;
        private Image imageBtnClick = null;
        private Image imageNoAuthority = null;

        #endregion


        private enum MouseActionType {
            None,
            Hover,
            Click
        }

        private MouseActionType mouseActionType = MouseActionType.None;

        private Image currButtonImage;

        private string buttonText;

        private Font buttonTextFont;

        private Color buttonTextColor;

        private Color buttonTextClickColor;

        private void ButtonTransHighEx_Paint(object sender, PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
            // Reset to transparent on every paint, so a BackColor set by the designer or a caller
            // does not last past the first paint.
            this.BackColor = Color.Transparent;
            // Both branches choose imageBtnDefault, so pointer state does not change the picture;
            // it only changes the band drawn in DrawButtonImage.
            switch (mouseActionType)
            {
                case MouseActionType.None:
                    currButtonImage = imageBtnDefault;
                    break;
                default:
                    currButtonImage = imageBtnDefault;
                    break;
            }

            DrawButtonImage(g, currButtonImage);
            DrawAuthText(g);

        }

        public void DrawButtonImage(Graphics g, Image image)
        {
            // With no image, nothing is drawn here, not even the band or the caption.
            if (image == null)
                return;
            g.DrawImage(image, 0, 0, this.Width, this.Height);

            // Hover and Click darken the whole face with black at alpha 100, then draw an orange
            // band at alpha 230. The idle state gets only a black band at alpha 200.
            if (mouseActionType == MouseActionType.Hover || mouseActionType == MouseActionType.Click)
            {
                SolidBrush dimBrush = new SolidBrush(Color.FromArgb(100, 0, 0, 0));
                Rectangle dimRect = new Rectangle(0, 0, Width, Height);

                g.FillRectangle(dimBrush, dimRect);
                dimBrush.Dispose();

                SolidBrush backBrush = new SolidBrush(Color.FromArgb(230, 232, 120, 20));
                // The band starts 36 pixels from the left and 150 from the top, runs to the right
                // edge and is 80 pixels tall; on a 300 by 300 control it covers (36, 150) to (300,
                // 230). Its position does not scale, so on a control shorter than 150 pixels it
                // lies outside the face.
                Rectangle bandRect = new Rectangle(36, 150, this.Width - 36, 80);

                g.FillRectangle(backBrush, bandRect);
                backBrush.Dispose();
            }
            else
            {
                SolidBrush backBrush = new SolidBrush(Color.FromArgb(200, 0, 0, 0));
                Rectangle bandRect = new Rectangle(36, 150, this.Width - 36, 80);

                g.FillRectangle(backBrush, bandRect);
                backBrush.Dispose();
            }

            Font captionFont = new Font("微软雅黑", 28);
            SolidBrush captionBrush = new SolidBrush(Color.White);

            // Drawn in white 28-point type at a fixed point 12 pixels right of the band's left
            // edge and 15 pixels below its top.
            g.DrawString(buttonText, captionFont, captionBrush, new PointF(48, 165));
            captionFont.Dispose();
            captionBrush.Dispose();

        }

        public void DrawAuthText(Graphics g)
        {
            SolidBrush titleBrush = new SolidBrush(buttonTextColor);
            // When enabled, the caption is drawn a second time, centered, in ButtonTextFont and
            // ButtonTextColor. When disabled, the no-authority image is stretched over the whole
            // face instead.
            if (Enabled)
            {
                if (!String.IsNullOrEmpty(buttonText))
                {
                    SizeF titleSize = g.MeasureString(buttonText, ButtonTextFont);
                    // Centering subtracts half the measured text size from the control's midpoint:
                    // a 300 by 300 control with a 100 by 30 caption puts the text at (100, 135).
                    g.DrawString(buttonText, ButtonTextFont, titleBrush, new PointF(this.Width * 0.5f - titleSize.Width * 0.5f, this.Height * 0.5f - titleSize.Height * 0.5f));
                }
            }
            else
            {
                if (this.imageNoAuthority != null)
                    g.DrawImage(this.imageNoAuthority, 0, 0, this.Width, this.Height);
            }
            titleBrush.Dispose();
        }

        #region 重写的事件处理函数
        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button enters the Click state, but a release of any button in
            // OnMouseUp resets the state to None.
            if (mevent.Button == MouseButtons.Left) {
                mouseActionType = MouseActionType.Click;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            mouseActionType = MouseActionType.None;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            // Enter and Hover both set Hover, so the highlight shows as soon as the pointer
            // enters, without waiting for the hover delay.
            mouseActionType = MouseActionType.Hover;
            Invalidate();
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseActionType = MouseActionType.None;
            Invalidate();
            base.OnMouseLeave(e);
        }
        #endregion
    }
}
