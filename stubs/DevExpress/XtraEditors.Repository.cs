// Stand-in for DevExpress.XtraEditors.Repository (DevExpress WinForms is served by no registry):
// an editor's Properties, handing each setting on to the WinForms control that it belongs to.
namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Controls;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;

    public class RepositoryItem : ISupportInitialize
    {
        /// <summary>
        /// The delay, in milliseconds, of every editor's EditValueChanged; kept, as the stand-in's
        /// editors raise it at once.
        /// </summary>
        public static int EditValueChangedFiringDelay = 0;

        private readonly Control owner;

        public RepositoryItem(Control owner)
        {
            this.owner = owner;
            this.Appearance = new AppearanceObject(owner);
            this.LookAndFeel = new UserLookAndFeel();
        }

        public AppearanceObject Appearance { get; private set; }

        public UserLookAndFeel LookAndFeel { get; private set; }

        public void BeginInit()
        {
            this.owner.SuspendLayout();
        }

        public void EndInit()
        {
            this.owner.ResumeLayout(false);
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextBox owner;

        public RepositoryItemTextEdit(TextBox owner) : base(owner)
        {
            this.owner = owner;
        }

        public bool AutoHeight
        {
            get { return this.owner.AutoSize; }
            set { this.owner.AutoSize = value; }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxEdit owner;
        private TextEditStyles textEditStyle;

        public RepositoryItemComboBox(ComboBoxEdit owner) : base(owner)
        {
            this.owner = owner;
            this.Buttons = new List<EditorButton>();
        }

        public ComboBox.ObjectCollection Items
        {
            get { return this.owner.Items; }
        }

        public List<EditorButton> Buttons { get; private set; }

        public TextEditStyles TextEditStyle
        {
            get { return this.textEditStyle; }
            set
            {
                this.textEditStyle = value;
                this.owner.DropDownStyle = (value == TextEditStyles.HideTextEditor) ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown;
            }
        }

        public void BeginUpdate()
        {
            this.owner.BeginUpdate();
        }

        public void EndUpdate()
        {
            this.owner.EndUpdate();
        }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        private readonly PictureBox owner;
        private PictureSizeMode sizeMode;

        public RepositoryItemPictureEdit(PictureBox owner) : base(owner)
        {
            this.owner = owner;
        }

        public PictureSizeMode SizeMode
        {
            get { return this.sizeMode; }
            set
            {
                this.sizeMode = value;
                this.owner.SizeMode = (value == PictureSizeMode.Stretch) ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
            }
        }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        private readonly ProgressBar owner;

        public RepositoryItemProgressBar(ProgressBar owner) : base(owner)
        {
            this.owner = owner;
        }

        public int Maximum
        {
            get { return this.owner.Maximum; }
            set { this.owner.Maximum = value; }
        }
    }
}
