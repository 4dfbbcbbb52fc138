// Stand-in for DevExpress.XtraEditors (DevExpress WinForms is served by no registry): only the
// members that Commons.Forms calls, each handing on to the WinForms control that does that work.
namespace DevExpress.XtraEditors
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public enum ImageLocation
    {
        Default,
        MiddleCenter
    }

    /// <summary>
    /// What a control takes its style from (a LayoutControl); kept, not applied.
    /// </summary>
    public interface IStyleController
    {
    }

    public class XtraForm : Form
    {
        public XtraForm()
        {
            this.Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public Image BackgroundImageStore
        {
            get { return this.BackgroundImage; }
            set { this.BackgroundImage = value; }
        }

        public ImageLayout BackgroundImageLayoutStore
        {
            get { return this.BackgroundImageLayout; }
            set { this.BackgroundImageLayout = value; }
        }
    }

    public class XtraUserControl : UserControl
    {
        public XtraUserControl()
        {
            this.Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    public class SimpleButton : Button
    {
        private ImageLocation imageLocation;

        public SimpleButton()
        {
            this.Appearance = new AppearanceObject(this);
            this.LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public BorderStyles ButtonStyle { get; set; }

        public BorderStyles BorderStyle { get; set; }

        public IStyleController StyleController { get; set; }

        public ImageLocation ImageLocation
        {
            get { return this.imageLocation; }
            set
            {
                this.imageLocation = value;
                this.ImageAlign = (value == ImageLocation.MiddleCenter) ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
            }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            // Like DevExpress's label: sized to its text, with no background of its own.
            this.AutoSize = true;
            this.BackColor = Color.Transparent;
            this.Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }

        public IStyleController StyleController { get; set; }
    }

    public class TextEdit : TextBox
    {
        public TextEdit()
        {
            this.Properties = new RepositoryItemTextEdit(this);
        }

        public RepositoryItemTextEdit Properties { get; private set; }

        public IStyleController StyleController { get; set; }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (this.EditValueChanged != null)
            {
                this.EditValueChanged(this, e);
            }
        }
    }

    /// <summary>
    /// SelectedIndexChanged is the combo box's own: raised when SelectedIndex becomes another value,
    /// by the user or by code; adding or clearing Items raises nothing.
    /// </summary>
    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            this.Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; private set; }

        public IStyleController StyleController { get; set; }
    }

    public class PictureEdit : PictureBox
    {
        public PictureEdit()
        {
            this.Properties = new RepositoryItemPictureEdit(this);
        }

        public RepositoryItemPictureEdit Properties { get; private set; }
    }

    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            this.Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public object EditValue
        {
            get { return this.Value; }
            set { this.Value = Math.Max(this.Minimum, Math.Min(this.Maximum, Convert.ToInt32(value))); }
        }
    }
}
