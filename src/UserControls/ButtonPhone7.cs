/*
 * Acts as an image button with an icon and a caption. Its background switches between a default
 * image, a hover image and none when selected, and the caption turns bold under the pointer. The
 * default image is captured from BackgroundImage on Load, so IsSelected and MouseLeave can restore
 * it later. The icon and label forward their clicks, moves and leaves to the control's own
 * handlers, so the whole surface behaves as one button.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Commons.Forms.UserControls {
    /// <summary>
    /// 仿站点控制器界面上控件
    /// </summary>
    public partial class ButtonPhone7 : XtraUserControl {
        public ButtonPhone7() {
            InitializeComponent();
            // These styles make the control paint itself through a double-buffered path and
            // repaint on every resize.
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.DoubleBuffer, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
        }
        #region 公共属性

        /// <summary>
        /// 是否已选中
        /// </summary>
        [Description("是否已选中")]
        public bool IsSelected {
            set {
                isSelected = value;
                // backgroundImageDefault stays null until Load runs, so setting IsSelected before
                // the control is loaded changes only the flag, not the background.
                if (backgroundImageDefault != null) {
                    // Selected clears the background; unselected restores the image captured on
                    // Load.
                    BackgroundImage = isSelected ? null : backgroundImageDefault;
                }
            }

            get { return isSelected; }
        }

        /// <summary>
        /// 鼠标在按钮上时的按钮背景图
        /// </summary>
        [Description("鼠标在按钮上时的按钮背景图")]
        public Image BackgroundImageHover {
            set { backgroundImageHover = value; }
            get { return backgroundImageHover; }
        }

        /// <summary>
        /// 按钮小图标
        /// </summary>
        [Description("按钮小图标")]
        public Image ButtonIcon {
            set {
                buttonIcon = value;
                picIcon.BackgroundImage = buttonIcon;
            }
            get { return buttonIcon; }
        }

        /// <summary>
        /// 按钮文本标题
        /// </summary>
        [Description("按钮文本标题")]
        public string ButtonText {
            set {
                buttonText = value;
                lblBtnText.Text = buttonText;
            }
            get { return buttonText; }
        }

        /// <summary>
        /// 是否有权限
        /// </summary>
        [Description("是否有权限")]
        public bool HasAuthority {
            set {
                hasAuthority = value;
                // Losing authority disables the control and overwrites ButtonText with the
                // no-permission caption. Granting it again re-enables the control and recolors the
                // label, but the caption stays until ButtonText is set anew.
                if (!hasAuthority)  //没权限时的处理
                {
                    Enabled = false;
                    ButtonText = "无操作权限";
                    lblBtnText.ForeColor = Color.Gray;
                }
                else {
                    Enabled = true;
                    lblBtnText.ForeColor = Color.White;
                }
            }
            get { return hasAuthority; }
        }
        #endregion

        #region 窗体私有字段

        private bool isSelected = false;
        private bool hasAuthority = true;
        private Image backgroundImageDefault;
        private Image backgroundImageHover;
        private Image buttonIcon;
        private string buttonText;

        #endregion

        #region 窗体事件处理
        private void ButtonPhone7_Load(object sender, EventArgs e) {
            // Snapshots the background set by the designer or a caller as the image to return to
            // after hover and selection.
            backgroundImageDefault = BackgroundImage;
        }

        private void picIcon_MouseMove(object sender, MouseEventArgs e) {
            ButtonPhone7_MouseMove(sender, e);
        }

        private void picIcon_MouseLeave(object sender, EventArgs e) {
            ButtonPhone7_MouseLeave(sender, e);
        }

        private void lblBtnText_MouseMove(object sender, MouseEventArgs e) {
            ButtonPhone7_MouseMove(sender, e);
        }

        private void lblBtnText_MouseLeave(object sender, EventArgs e) {
            ButtonPhone7_MouseLeave(sender, e);
        }

        /// <summary>
        /// Icon and label forward their moves here, so the hover look holds while the pointer is
        /// over a child control. The bold Font is made only when the caption is not bold yet.
        /// </summary>
        private void ButtonPhone7_MouseMove(object sender, MouseEventArgs e) {
            // Applied even when no hover image is set, which leaves the background empty while the
            // pointer is over the control.
            BackgroundImage = backgroundImageHover;
            if (!lblBtnText.Font.Bold) {
                lblBtnText.Font = new Font(lblBtnText.Font.FontFamily, lblBtnText.Font.Size, FontStyle.Bold);
            }
        }

        private void ButtonPhone7_MouseLeave(object sender, EventArgs e) {
            // A selected control keeps its hover image and bold caption after the pointer leaves.
            // Only unselected controls go back to the default image and a regular font.
            if (!isSelected) {
                BackgroundImage = backgroundImageDefault;
                lblBtnText.Font = new Font(lblBtnText.Font.FontFamily, lblBtnText.Font.Size, FontStyle.Regular);
            }
        }

        private void lblBtnText_Click(object sender, EventArgs e) {
            // Re-raises the click as the control's own Click, so subscribers to this control also
            // see clicks on the label and the icon.
            OnClick(e);
        }

        private void picIcon_Click(object sender, EventArgs e) {
            OnClick(e);
        }
    }
    #endregion
}
