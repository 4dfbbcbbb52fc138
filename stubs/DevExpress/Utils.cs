// Stand-in for DevExpress.Utils (DevExpress WinForms is served by no registry): only the members
// that Commons.Forms calls. An appearance hands its colours and font on to the control it belongs to.
namespace DevExpress.Utils
{
    using System.Drawing;
    using System.Windows.Forms;

    public enum DefaultBoolean
    {
        Default,
        True
    }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
    }

    public class AppearanceObject
    {
        private readonly Control owner;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            this.Options = new AppearanceOptions();
        }

        public AppearanceOptions Options { get; private set; }

        public Color BackColor2 { get; set; }

        public Color BorderColor { get; set; }

        public Color BackColor
        {
            get { return this.owner.BackColor; }
            set { this.owner.BackColor = value; }
        }

        public Color ForeColor
        {
            get { return this.owner.ForeColor; }
            set { this.owner.ForeColor = value; }
        }

        public Font Font
        {
            get { return this.owner.Font; }
            set { this.owner.Font = value; }
        }
    }
}
