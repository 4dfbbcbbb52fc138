/*
 * Paints a DevExpress SimpleButton itself, choosing one of three images from a selected flag and
 * the last mouse action. The image is stretched over the whole control, and then the text is drawn
 * centred on top. The mouse overrides only change a private mouse-state field and call Invalidate,
 * so the next OnPaint picks the new image. The IsSelected and ButtonText setters call Refresh so
 * the change shows at once. When a mouse-click image is set, pressing the button toggles the
 * selected state.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using DevExpress.XtraEditors;

using Commons;

namespace Commons.Forms.UserControls
{
    /// <summary>
    /// 说明：按钮组件（默认图片，点击后显示的图片，鼠标经过显示的图片）
    /// 时间：2012-12-13
    /// </summary>
    public class ButtonXtraEx : SimpleButton
    {
        /// <summary>
        /// Written only by the mouse overrides and read only by OnPaint; it starts as None, the
        /// enum's default value.
        /// </summary>
        private MouseActionType mouseActionType;

        private bool isSelected = false;
        [Description("是否已选中")]
        public bool IsSelected
        {
            get { return isSelected; }
            // Refresh repaints straight away, so code can toggle selection and see the result
            // without any mouse input.
            set { isSelected = value; Refresh(); }
        }

        protected Image imageBtnDefault = null;
        [Description("按钮默认显示的图片")]
        public virtual Image ImageBtnDefault
        {
            get { return imageBtnDefault; }
            // Null is ignored here and in the two image setters below, so once an image is set it
            // cannot be cleared through the property.
            set { if(value!=null) imageBtnDefault = value; }
        }

        /// <summary>
        /// OnPaint shows this image for Hover, and also for Click and the selected state when no
        /// mouse-click image is set.
        /// </summary>
        protected Image imageBtnClick = null;
        [Description("鼠标经过显示的图片")]
        public virtual Image ImageBtnClick
        {
            get { return imageBtnClick; }
            set { if (value != null)imageBtnClick = value; }
        }

        protected Image imageMouseClick = null;
        [Description("按钮Click显示的图片")]
        public virtual Image ImageBtnMouseClick
        {
            get { return imageMouseClick; }
            set { if (value != null)imageMouseClick = value; }
        }

        private string buttonText;
        [Description("按钮文字")]
        public string ButtonText
        {
            get { return buttonText;}
            set { buttonText = value;Refresh();}
        }

        private System.Drawing.Font buttonTextFont;
        [Description("按钮文字字体")]
        public System.Drawing.Font ButtonTextFont
        {
            get {
                // Built on first read with size 13; if null is assigned, a new default font is
                // created on the next read.
                if (buttonTextFont == null) buttonTextFont = new System.Drawing.Font("微软雅黑", 13F);
                return buttonTextFont; 
            }
            set { buttonTextFont = value;}
        }


        public ButtonXtraEx()
        {
            InitializeComponent();
            // UserPaint makes OnPaint draw the control, the buffering flags cut flicker, and
            // ResizeRedraw repaints on resize so the stretched image keeps up with the size.
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true);//使绘图更加平滑
            this.SetStyle(ControlStyles.ResizeRedraw, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);//增加图形刷新速度
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics graphics = e.Graphics;
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            this.BackColor = Color.Transparent;
            // Selection overrides the mouse state: a selected button keeps its click look even
            // while hovered or left alone.
            if (isSelected) 
            {
                if (ImageBtnMouseClick != null) this.Image = ImageBtnMouseClick; else this.Image = imageBtnClick; 
            }
            else
            {
                switch (mouseActionType)
                {
                    case MouseActionType.None:
                        this.Image = imageBtnDefault; break;
                    case MouseActionType.Hover:
                        this.Image = imageBtnClick; break;
                    case MouseActionType.Click:
                        if (ImageBtnMouseClick != null) this.Image = ImageBtnMouseClick; else this.Image = imageBtnClick;
                        break;
                    default:
                        this.Image = imageBtnDefault; break;
                }
            }
            // The chosen image is stored in Image and then drawn here by this class.
            DrawButtonImage(graphics, this.Image);
            DrawAuthText(graphics);
        }

        /// <summary>
        /// 绘制Button图片
        /// </summary>
        /// <param name="g"></param>
        public void DrawButtonImage(Graphics g,Image image)
        {
            if (image == null) return;
            // Stretched to the full client size, so the image's aspect ratio is not kept.
            g.DrawImage(image, 0, 0, this.Width, this.Height);
        }
        
        /// <summary>
        /// 绘制Button文字
        /// </summary>
        /// <param name="g"></param>
        public virtual void DrawAuthText(Graphics  g)
        {
            SolidBrush brush = new SolidBrush(this.ForeColor);
            // A non-empty ButtonText wins over Text; if both are empty, only the image is drawn.
            string text = string.IsNullOrEmpty(buttonText) ? this.Text : buttonText;
            if(!string.IsNullOrEmpty(text))
            {
                SizeF newSize = g.MeasureString(text, ButtonTextFont);
                // Centres by subtracting half the measured size from half the control size, e.g.
                // Width 100 and text width 40 give x = 50 - 20 = 30.
                g.DrawString(text, ButtonTextFont, brush, new PointF((this.Width * 0.5F) - (newSize.Width * 0.5F), (this.Height * 0.5F) - (newSize.Height * 0.5F)));
            }
            brush.Dispose();
        }

        #region 鼠标事件

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Toggling happens before the button check, so any mouse button flips the selection;
            // for a non-left button the change appears on a later repaint such as the one
            // OnMouseUp requests.
            if (ImageBtnMouseClick != null) isSelected = !isSelected;
            if (mevent.Button == MouseButtons.Left)
            {
                mouseActionType = MouseActionType.Click;
                this.Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Release resets to None rather than Hover, so the default image shows until the
            // pointer leaves and re-enters or hovers again.
            mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseHover(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Entering shows the hover image at once instead of waiting for the hover delay behind
            // OnMouseHover.
            mouseActionType = MouseActionType.Hover;
            this.Invalidate();
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            mouseActionType = MouseActionType.None;
            this.Invalidate();
            base.OnMouseLeave(e);
        }
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }
        #endregion
    
    
        /// <summary>
        /// Private mouse states that pick the image in OnPaint whenever the button is not selected.
        /// </summary>
        private enum MouseActionType
        {
            None,
            Hover,
            Click
        }
    }
}
