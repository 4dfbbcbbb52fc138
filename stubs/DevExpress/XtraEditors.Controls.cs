// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms is served by no registry): the
// enums and the editor button that Commons.Forms uses.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        UltraFlat,
        Office2003
    }

    public enum TextEditStyles
    {
        Standard,
        HideTextEditor
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch
    }

    public enum ButtonPredefines
    {
        Combo
    }

    /// <summary>
    /// A button of an editor; the WinForms combo box draws its own drop-down button.
    /// </summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            this.Kind = kind;
        }

        public ButtonPredefines Kind { get; private set; }
    }
}
