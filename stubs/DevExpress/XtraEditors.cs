// Stand-in for the DevExpress WinForms controls, written for this project on System.Windows.Forms:
// the form, message box, panels, labels, buttons, editors and progress bar that the forms use.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// This stub adds nothing to Form, so forms get no skinned title bar or border as they would
    /// with the real XtraForm.
    /// </summary>
    public class XtraForm : Form
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            // This stub shows the plain Windows MessageBox with the arguments unchanged, whereas
            // DevExpress shows its own skinned message form.
            return MessageBox.Show(owner, text, caption, buttons, icon);
        }
    }

    /// <summary>
    /// Yazı tipi ve renkler atandıkları anda hedef kontrole geçer; hedefi olmayan (grid'in
    /// editörü gibi) nesne değerleri yalnızca saklar.
    /// </summary>
    public sealed class AppearanceObject
    {
        private readonly Control _hedef;
        private Font _font;
        private Color _foreColor;
        private Color _backColor;

        internal AppearanceObject(Control hedef)
        {
            _hedef = hedef;
        }

        public AppearanceOptions Options { get; } = new AppearanceOptions();

        public Font Font
        {
            get { return _font; }
            set
            {
                _font = value;
                Options.UseFont = true;
                if (_hedef != null) _hedef.Font = value;
            }
        }

        public Color ForeColor
        {
            get { return _foreColor; }
            set
            {
                _foreColor = value;
                Options.UseForeColor = true;
                if (_hedef != null) _hedef.ForeColor = value;
            }
        }

        public Color BackColor
        {
            get { return _backColor; }
            set
            {
                _backColor = value;
                Options.UseBackColor = true;
                if (_hedef != null) _hedef.BackColor = value;
            }
        }
    }

    public sealed class AppearanceOptions
    {
        public bool UseFont { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBackColor { get; set; }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles _kenar;

        public PanelControl()
        {
            Appearance = new AppearanceObject(this);
            BorderStyle = BorderStyles.Default;
        }

        public AppearanceObject Appearance { get; }

        public new BorderStyles BorderStyle
        {
            get { return _kenar; }
            set
            {
                _kenar = value;
                base.BorderStyle = Kenarlik.Cevir(value);
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }

    /// <summary>Başlık GroupBox'ın kendi yazı tipi ve rengiyle çizilir.</summary>
    public class GroupControl : GroupBox, ISupportInitialize
    {
        public GroupControl()
        {
            Appearance = new AppearanceObject(this);
            // Here AppearanceCaption targets the whole GroupBox, so a caption font or colour also
            // changes the box and, through ambient properties, its child controls; in DevExpress
            // it styles only the caption.
            AppearanceCaption = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }

        public AppearanceObject AppearanceCaption { get; }

        public void BeginInit() { }

        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; }
    }

    public enum ImageAlignToText
    {
        None,
        RightCenter
    }

    public sealed class SimpleButtonImageOptions
    {
        private readonly Button _dugme;
        private ImageAlignToText _hiza;

        internal SimpleButtonImageOptions(Button dugme)
        {
            _dugme = dugme;
        }

        public ImageAlignToText ImageToTextAlignment
        {
            get { return _hiza; }
            set
            {
                _hiza = value;
                _dugme.TextImageRelation = value == ImageAlignToText.RightCenter
                    ? TextImageRelation.TextBeforeImage
                    : TextImageRelation.Overlay;
            }
        }
    }

    public class SimpleButton : Button
    {
        private BorderStyles _stil;

        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
            ImageOptions = new SimpleButtonImageOptions(this);
        }

        public AppearanceObject Appearance { get; }

        public SimpleButtonImageOptions ImageOptions { get; }

        public BorderStyles ButtonStyle
        {
            get { return _stil; }
            set
            {
                _stil = value;
                FlatStyle = value == BorderStyles.Default ? FlatStyle.Standard : FlatStyle.Flat;
            }
        }
    }

    public class TextEdit : TextBox
    {
        // Metin boşken Properties.NullText'i gösteren soluk etiket.
        private readonly Label _bosMetin = new Label { Dock = DockStyle.Fill, ForeColor = Color.Gray, Visible = false };

        public TextEdit()
        {
            Properties = new RepositoryItemTextEdit(this);
            _bosMetin.Click += delegate { Focus(); };
            Controls.Add(_bosMetin);
        }

        public RepositoryItemTextEdit Properties { get; }

        internal void BosMetniGuncelle()
        {
            _bosMetin.Text = Properties.NullText;
            _bosMetin.Visible = TextLength == 0 && !Focused && !string.IsNullOrEmpty(Properties.NullText);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            BosMetniGuncelle();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            BosMetniGuncelle();
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            BosMetniGuncelle();
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Multiline = true;
            AcceptsReturn = true;
            ScrollBars = ScrollBars.Vertical;
        }
    }

    public class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            Properties = new RepositoryItemCheckEdit(this);
        }

        public RepositoryItemCheckEdit Properties { get; }
    }

    public class ComboBoxEdit : ComboBox
    {
        public ComboBoxEdit()
        {
            Properties = new RepositoryItemComboBox(this);
        }

        public RepositoryItemComboBox Properties { get; }
    }

    /// <summary>Basılı kalan düğme; üzerinde durumuna göre OnText ya da OffText yazar.</summary>
    public class ToggleSwitch : CheckBox
    {
        public ToggleSwitch()
        {
            Appearance = System.Windows.Forms.Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            Properties = new RepositoryItemToggleSwitch(this);
            MetniGuncelle();
        }

        public event EventHandler Toggled;

        public RepositoryItemToggleSwitch Properties { get; }

        public bool IsOn
        {
            get { return Checked; }
            set { Checked = value; }
        }

        internal void MetniGuncelle()
        {
            Text = IsOn ? Properties.OnText : Properties.OffText;
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            MetniGuncelle();
            Toggled?.Invoke(this, EventArgs.Empty);
        }
    }

    public class ProgressBarControl : Control
    {
        private int _position;

        public ProgressBarControl()
        {
            DoubleBuffered = true;
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; }

        public int Position
        {
            get { return _position; }
            set
            {
                _position = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Ciz(e.Graphics, ClientRectangle, Properties, _position, Font);
        }

        /// <summary>Çerçeve, değere göre dolan çubuk ve ShowTitle ise ortada değer ya da yüzde.</summary>
        internal static void Ciz(Graphics g, Rectangle alan, RepositoryItemProgressBar ayar, int deger, Font font)
        {
            int aralik = Math.Max(1, ayar.Maximum - ayar.Minimum);
            int d = Math.Max(ayar.Minimum, Math.Min(ayar.Maximum, deger));
            double oran = (d - ayar.Minimum) / (double)aralik;
            g.FillRectangle(Brushes.White, alan);
            using (var dolgu = new SolidBrush(Color.FromArgb(76, 175, 80)))
                g.FillRectangle(dolgu, alan.X, alan.Y, (int)(alan.Width * oran), alan.Height);
            g.DrawRectangle(Pens.Gray, alan.X, alan.Y, alan.Width - 1, alan.Height - 1);
            if (ayar.ShowTitle)
            {
                string baslik = ayar.PercentView ? (int)Math.Round(oran * 100) + "%" : d.ToString();
                TextRenderer.DrawText(g, baslik, font, alan, Color.Black,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }
}
