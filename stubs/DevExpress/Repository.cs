// Stand-in for the DevExpress WinForms controls, written for this project on System.Windows.Forms:
// the editors' settings objects (Properties), which pass each value on to their editor.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : ISupportInitialize
    {
        internal RepositoryItem(Control sahip)
        {
            Sahip = sahip;
            Appearance = new AppearanceObject(sahip);
        }

        internal Control Sahip { get; }

        public AppearanceObject Appearance { get; }

        // Değerler atandıkları anda uygulandığından toplu başlatmada ertelenen iş yoktur.
        public void BeginInit() { }

        public void EndInit() { }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        private readonly TextEdit _editor;
        private BorderStyles _kenar;
        private string _nullText;

        internal RepositoryItemTextEdit(TextEdit editor) : base(editor)
        {
            _editor = editor;
        }

        public bool ReadOnly
        {
            get { return _editor.ReadOnly; }
            set { _editor.ReadOnly = value; }
        }

        public BorderStyles BorderStyle
        {
            get { return _kenar; }
            set
            {
                _kenar = value;
                _editor.BorderStyle = Kenarlik.Cevir(value);
            }
        }

        /// <summary>Editör boş ve odakta değilken soluk gösterilen metin.</summary>
        public string NullText
        {
            get { return _nullText; }
            set
            {
                _nullText = value;
                _editor.BosMetniGuncelle();
            }
        }
    }

    public class RepositoryItemComboBox : RepositoryItem
    {
        private readonly ComboBoxEdit _editor;
        private TextEditStyles _stil;

        internal RepositoryItemComboBox(ComboBoxEdit editor) : base(editor)
        {
            _editor = editor;
        }

        public ComboBox.ObjectCollection Items
        {
            get { return _editor.Items; }
        }

        /// <summary>
        /// Buttons added here are only kept in this list and nothing in this stub draws them,
        /// whereas DevExpress shows each editor button on the combo box.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();

        public TextEditStyles TextEditStyle
        {
            get { return _stil; }
            set
            {
                _stil = value;
                _editor.DropDownStyle = value == TextEditStyles.DisableTextEditor
                    ? ComboBoxStyle.DropDownList
                    : ComboBoxStyle.DropDown;
            }
        }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        internal RepositoryItemCheckEdit(CheckEdit editor) : base(editor) { }

        public string Caption
        {
            get { return Sahip.Text; }
            set { Sahip.Text = value; }
        }
    }

    public class RepositoryItemToggleSwitch : RepositoryItem
    {
        private readonly ToggleSwitch _editor;
        private string _onText = "On";
        private string _offText = "Off";

        internal RepositoryItemToggleSwitch(ToggleSwitch editor) : base(editor)
        {
            _editor = editor;
        }

        public string OnText
        {
            get { return _onText; }
            set
            {
                _onText = value;
                _editor.MetniGuncelle();
            }
        }

        public string OffText
        {
            get { return _offText; }
            set
            {
                _offText = value;
                _editor.MetniGuncelle();
            }
        }
    }

    /// <summary>İlerleme çubuğu ayarları; hem ProgressBarControl hem grid sütunu kullanır.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        private int _minimum;
        private int _maximum = 100;
        private bool _showTitle;

        public RepositoryItemProgressBar() : this(null) { }

        internal RepositoryItemProgressBar(Control sahip) : base(sahip) { }

        public int Minimum
        {
            get { return _minimum; }
            set { _minimum = value; Sahip?.Invalidate(); }
        }

        public int Maximum
        {
            get { return _maximum; }
            set { _maximum = value; Sahip?.Invalidate(); }
        }

        /// <summary>Çubuğun üstüne değeri (PercentView ise yüzdeyi) yazar.</summary>
        public bool ShowTitle
        {
            get { return _showTitle; }
            set { _showTitle = value; Sahip?.Invalidate(); }
        }

        public bool PercentView { get; set; }
    }
}
