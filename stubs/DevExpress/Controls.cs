// Stand-in for the DevExpress WinForms controls, written for this project on System.Windows.Forms:
// the enums and the editor button that the forms set.
namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder,
        Simple,
        Flat
    }

    public enum ButtonPredefines
    {
        Combo
    }

    /// <summary>Standard metin yazılabilir; DisableTextEditor açılır listeden seçtirir.</summary>
    public enum TextEditStyles
    {
        Standard,
        DisableTextEditor
    }

    /// <summary>Editörün düğmesi; ComboBox'ın kendi açılır oku Combo düğmesini karşılar.</summary>
    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    internal static class Kenarlik
    {
        /// <summary>NoBorder kenarlıksız, diğerleri tek çizgi kenarlık çizer.</summary>
        internal static System.Windows.Forms.BorderStyle Cevir(BorderStyles stil)
        {
            return stil == BorderStyles.NoBorder
                ? System.Windows.Forms.BorderStyle.None
                : System.Windows.Forms.BorderStyle.FixedSingle;
        }
    }
}
