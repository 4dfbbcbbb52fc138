/*
 * Shows a vehicle picture under a strip of caption labels, and shows selection and pointer state
 * through its own back color, cursor and fee hint. The designer wires the picture editor's mouse
 * events to the handlers here. Each handler records a MouseActionType and invalidates, and the
 * Paint handler turns that state plus IsSelected into the visible look. A left press on a selected
 * control raises ShowChargeInfoClick; otherwise it calls the NewMouseClick delegate.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace Commons.Forms
{
    public partial class CarImageEx : UserControl
    {
        private bool isSelected = false;
        public CarImageEx()
        {
            InitializeComponent();
        }



        #region 公用属性

        [Description("是否已选中")]
        public bool IsSelected {
            get { return isSelected; }
            // Refresh repaints at once instead of queuing a paint, so the selection look is shown
            // before the setter returns.
            set {
                isSelected = value;

                Refresh();
            }
        }


        int carImageID;
        public int CarImageID { get => carImageID; set => carImageID = value; }

        object objModel;
        public object ObjModel
        {
            get => objModel;
            set => objModel = value;
        }

        #endregion
        public event EventHandler ShowChargeInfoClick;

        private enum MouseActionType {
            None,
            Hover,
            Click
        }

        /// <summary>
        /// Written by the mouse handlers and read only by the Paint handler, which looks at it only
        /// when IsSelected is false.
        /// </summary>
        private MouseActionType mouseActionType = MouseActionType.None;
        /// <summary>
        /// 模拟双击事件 避免第一次单击盖住第二次 事件不触发
        /// </summary>
        public Action<Object> NewMouseClick = null;
        private Color ControlBackColor = Color.Transparent;

        #region 重写的事件处理函数

        private void CarImageEx_Paint(object sender, PaintEventArgs e)
        {
            // Selection overrides pointer state: a selected control always gets the blue (49, 140,
            // 200) color, the hand cursor and the visible fee hint, whatever the mouse did.
            if (IsSelected)
            {
                ControlBackColor = Color.FromArgb(49, 140, 200);
                Cursor = Cursors.Hand;
                lblMessage.Visible = true;
            }
            else
            {
                switch (mouseActionType)
                {
                    case MouseActionType.None:
                        ControlBackColor = Color.Transparent;
                        lblMessage.Visible = false;
                        Cursor = Cursors.Default;
                        break;
                    case MouseActionType.Hover:
                        ControlBackColor = Color.FromArgb(49, 140, 200);
                        lblMessage.Visible = false;
                        Cursor = Cursors.Default;
                        break;
                    // Click matches the selected look; Hover differs from it only by keeping the
                    // hint hidden and the default cursor.
                    case MouseActionType.Click:
                        ControlBackColor = Color.FromArgb(49, 140, 200);
                        lblMessage.Visible = true;
                        Cursor = Cursors.Hand;
                        break;
                    default:
                        ControlBackColor = Color.Transparent;
                        lblMessage.Visible = false;
                        Cursor = Cursors.Default;
                        break;
                }
            }

            BackColor = ControlBackColor;         
        }

        private void CarImageEx_MouseDown(object sender, MouseEventArgs e)
        {
            // Only the left button acts; presses of other buttons leave the state unchanged.
            if (e.Button==MouseButtons.Left)
            {
                // The charge event is raised only when the control is already selected and has a
                // subscriber. In every other case the NewMouseClick delegate, if set, receives
                // this control.
                if (IsSelected && ShowChargeInfoClick != null)
                    this.ShowChargeInfoClick(this, e);
                else if (NewMouseClick != null)
                    NewMouseClick(this);
                mouseActionType = MouseActionType.Click;
                Invalidate();
            }
        }

        private void CarImageEx_MouseEnter(object sender, EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            Invalidate();
        }

        private void CarImageEx_MouseHover(object sender, EventArgs e)
        {
            mouseActionType = MouseActionType.Hover;
            Invalidate();
        }

        private void CarImageEx_MouseLeave(object sender, EventArgs e)
        {
            mouseActionType = MouseActionType.None;
            Invalidate();
        }

        private void CarImageEx_MouseUp(object sender, MouseEventArgs e)
        {
            // Releasing any button returns the state to None, so the Click look lasts only while
            // the button is held, even though the pointer is still over the picture.
            mouseActionType = MouseActionType.None;
            Invalidate();
        }
        #endregion
    }


}
