/*
 * A DevExpress SimpleButton subclass that paints itself as a selectable button. Its text switches
 * between a default and a highlight color, and a 3-pixel underline in the highlight color is drawn
 * while the button is selected, hovered or pressed. The mouse overrides store the pointer state in
 * mouseActionType and call Invalidate. OnPaint reads that state together with IsSelected on the
 * next repaint, and IsSelected takes precedence over the mouse state.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using System.Drawing.Drawing2D;
namespace Commons.Forms.UserControls
{
    public class ButtonXtraSelectEx : DevExpress.XtraEditors.SimpleButton
    {
        /// <summary>
        /// 是否已选中
        /// </summary>
        [Description("是否已选中")]
        public bool IsSelected
        {
            get { return isSelected; }
            // Refresh repaints at once, so the underline and text color follow the new selection
            // state right away.
            set { isSelected = value; Refresh(); }
        }
        private bool isSelected = false;

        /// <summary>
        /// 按钮默认显示的字体颜色
        /// </summary>
        [Description("按钮默认显示的字体颜色")]
        public virtual Color ForeColorBtnDefault
        {
            get { return foreColorDefault; }
            set
            {
                // No repaint is requested here, so a new color shows only after the next paint.
                foreColorDefault = value;
            }
        }

        /// <summary>
        /// 按钮Click显示的字体颜色
        /// </summary>
        [Description("按钮Click显示的字体颜色")]
        public virtual Color ForeColorImageBtnClick
        {
            get { return foreColorBtnClick; }
            set
            {
                foreColorBtnClick = value;
            }
        }

        protected Color foreColorDefault = Color.White;          // 普通状态时
        protected Color foreColorBtnClick = Color.White;             // 鼠标按键时


        enum MouseActionType
        {
            None,
            Hover,
            Click
        }


        /// <summary>
        /// Written only by the mouse overrides and read only by OnPaint.
        /// </summary>
        MouseActionType mouseActionType = MouseActionType.None;             // 鼠标动作状态

        private System.ComponentModel.IContainer components = null;

        public ButtonXtraSelectEx()
        {
            InitializeComponent();
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.DoubleBuffer, true); //双缓冲
            this.SetStyle(ControlStyles.ResizeRedraw, true); //调整大小时重绘
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true); //禁止擦除背景.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true); //先画到内存中图片，最后一次性显示.
            base.BorderStyle = BorderStyles.Office2003;
            this.Appearance.BackColor = Color.Transparent;
            this.Appearance.BackColor2 = Color.Transparent;
            this.Appearance.BorderColor = Color.Transparent;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // Set for the selected, hovered and pressed states, and left false for the plain
            // state.
            bool drawLongFlag = false;                      //重绘按钮样式
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias; //去除锯齿

            if (isSelected)
            {
                // ForeColor is assigned before base.OnPaint so the base class draws the caption in
                // the chosen color.
                ForeColor = foreColorBtnClick;
                drawLongFlag = true;
            }
            else
            {
                switch (mouseActionType)
                {
                    #region 按钮的默认状态
                    case MouseActionType.None:
                        {
                            ForeColor = foreColorDefault;
                        }
                        break;
                    #endregion

                    #region 当鼠标悬浮时
                    case MouseActionType.Hover:
                    case MouseActionType.Click:
                        {
                            ForeColor = foreColorBtnClick;
                            drawLongFlag = true;
                        }
                        break;
                    #endregion

                    #region 鼠标错误状态
                    default:
                        {
                            ForeColor = foreColorDefault;
                        }
                        break;
                    #endregion
                }
            }
            // The base paints first so the underline is drawn on top of the button face and
            // caption.
            base.OnPaint(e);
            // 根据需要是否获取焦点画长条
            if (drawLongFlag)
            {
                Pen p = new Pen(ForeColor, 3F);
                // The line is drawn in the current ForeColor, which is always the highlight color
                // when this runs. For example, with Height 30 and Width 100 the line runs from
                // (0,25) to (100,25), 3 pixels thick, across the full width near the bottom edge.
                g.DrawLine(p, 0, this.Height - 5, this.Width, this.Height - 5);
                p.Dispose();
            }
        }

        /// <summary>
        /// Stretches the image to the control's full width and height from the top-left corner. A
        /// null image draws nothing.
        /// </summary>
        public void DrawButtonImage(Graphics g, Image image)
        {
            if (image == null)
                return;
            // 按钮背景图片
            g.DrawImage(image, 0, 0, Width, Height);
        }

        #region 事件重写

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // Only the left button switches to the pressed state; other buttons leave the current
            // state as it is.
            if (mevent.Button == MouseButtons.Left)
            {
                mouseActionType = MouseActionType.Click;
                Invalidate();
            }
            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            // Resets on release of any button, even while the pointer is still over the control.
            // The underline therefore disappears until a later hover or enter event sets Hover
            // again, unless IsSelected is true.
            mouseActionType = MouseActionType.None;
            Invalidate();
            base.OnMouseUp(mevent);
        }

        protected override void OnMouseHover(EventArgs e)
        {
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
            // Leaving the control clears hover and pressed styling.
            mouseActionType = MouseActionType.None;
            Invalidate();
            base.OnMouseLeave(e);
        }
        protected override bool ShowFocusCues
        {
            get
            {
                // Suppresses the focus rectangle, so only the underline and text color show the
                // button's state.
                return false;
            }
        }
        #endregion

        #region 系统自带方法

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when disposing is true and the container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
