// Stand-in for DevExpress.LookAndFeel (DevExpress WinForms is served by no registry): the settings
// that Commons.Forms sets. WinForms has no skins, so they are kept and the controls paint as WinForms does.
namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle
    {
        Skin,
        Flat
    }

    public class UserLookAndFeel
    {
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; }
        public string SkinName { get; set; }
    }
}
