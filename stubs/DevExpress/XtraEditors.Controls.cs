// Stand-in for DevExpress.XtraEditors.Controls (DevExpress WinForms is served by no registry): the
// enums and collections that Commons.Forms uses.
namespace DevExpress.XtraEditors.Controls
{
    using System.Collections.Generic;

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

    public class EditorButtonCollection : List<EditorButton>
    {
    }

    /// <summary>
    /// The items of a ComboBoxEdit, changed without raising its SelectedIndexChanged.
    /// </summary>
    public class ComboBoxItemCollection
    {
        private readonly ComboBoxEdit owner;

        public ComboBoxItemCollection(ComboBoxEdit owner)
        {
            this.owner = owner;
        }

        public void Add(object item)
        {
            this.owner.ChangeItems(() => this.owner.Items.Add(item));
        }

        public void Clear()
        {
            this.owner.ChangeItems(() => this.owner.Items.Clear());
        }
    }
}
