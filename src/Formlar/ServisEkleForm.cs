/*
 * Implements a modal WinForms dialog (DevExpress) that collects one service installation request:
 * a service type, a scope, a set of companies, per-type option flags and one editable service name
 * per line. The constructor fills `_rows` with the company entries, and one checkbox card per row
 * writes its state back to `Secili`. Every change to type, scope or selection regenerates the name
 * memo from the sorted, de-duplicated selection. Only when OK is pressed does `TryBuildResult`
 * reparse the memo, validate it against that same selection and store a `ServisKurulumSecimi` in
 * `Result`. If validation fails, the dialog stays open.
 */
using DevExpress.XtraEditors;
using QuantumServisControl;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace QuantumServisControl.Formlar
{
    public class ServisEkleForm : XtraForm
    {
        /// <summary>
        /// Callback the Yenile button uses to fetch a fresh company list. When it is null,
        /// `RefreshSirketler` does nothing.
        /// </summary>
        private readonly Func<List<ServisKurulumSecimi.SirketSecimi>> _sirketKaynak;
        /// <summary>
        /// Holds the ERP option checkboxes. It is created at runtime inside `panelParametreler` and
        /// shown only when the ERP type is selected.
        /// </summary>
        private PanelControl _panelErpParametreler;
        /// <summary>
        /// Holds the e-commerce option checkboxes and warehouse code boxes. It is shown only when
        /// the e-commerce type is selected.
        /// </summary>
        private PanelControl _panelEticaretParametreler;
        private CheckEdit chkErpSmsBildirim;
        private CheckEdit chkErpOzelHesapKapat;
        private CheckEdit chkErpUrunAgaciMaliyet;
        private CheckEdit chkErpMailServisi;
        private CheckEdit chkEticaretStokGonderimi;
        private CheckEdit chkEticaretTicimaxStokGonderimi;
        private CheckEdit chkEticaretSiparisCekme;
        private CheckEdit chkEticaretUrunCekme;
        private CheckEdit chkEticaretFaturaAktarim;
        private CheckEdit chkEticaretUrunAktarma;
        private CheckEdit chkEticaretIadeCekme;
        /// <summary>
        /// Toggles all seven e-commerce job checkboxes at once. It sits directly in
        /// `panelParametreler`, not in the e-commerce sub-panel, so `UpdateUiByTur` and
        /// `LayoutContent` handle its visibility and position separately.
        /// </summary>
        private DevExpress.XtraEditors.SimpleButton _btnEticaretTumIsler;
        private DevExpress.XtraEditors.LabelControl lblEticaretSiparisAmbar;
        private DevExpress.XtraEditors.TextEdit txtEticaretSiparisAmbarKodu;
        private DevExpress.XtraEditors.LabelControl lblEticaretIadeAmbar;
        private DevExpress.XtraEditors.TextEdit txtEticaretIadeAmbarKodu;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelHeader;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblSubtitle;
        private DevExpress.XtraEditors.PanelControl panelServisTipi;
        private DevExpress.XtraEditors.LabelControl lblServisTipi;
        private DevExpress.XtraEditors.ComboBoxEdit cmbServisTipi;
        private DevExpress.XtraEditors.PanelControl panelKapsam;
        private DevExpress.XtraEditors.LabelControl lblKapsam;
        private DevExpress.XtraEditors.ToggleSwitch tsTekServisAll;
        private DevExpress.XtraEditors.LabelControl lblKapsamAciklama;
        private DevExpress.XtraEditors.PanelControl panelSirketler;
        private DevExpress.XtraEditors.LabelControl lblSirketler;
        private DevExpress.XtraEditors.PanelControl panelSirketButtons;
        private DevExpress.XtraEditors.SimpleButton btnTumunuSec;
        private DevExpress.XtraEditors.SimpleButton btnTemizle;
        private DevExpress.XtraEditors.SimpleButton btnYenile;
        private System.Windows.Forms.FlowLayoutPanel flowSirketler;
        private DevExpress.XtraEditors.PanelControl panelParametreler;
        private DevExpress.XtraEditors.LabelControl lblParametreler;
        private DevExpress.XtraEditors.PanelControl panelOnizleme;
        private DevExpress.XtraEditors.LabelControl lblOnizleme;
        private DevExpress.XtraEditors.LabelControl lblOnizlemeNotu;
        private DevExpress.XtraEditors.MemoEdit memoPreview;
        private DevExpress.XtraEditors.PanelControl panelButtons;
        private DevExpress.XtraEditors.SimpleButton btnOk;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        /// <summary>
        /// Set only by a successful OK click. It stays null when the dialog is cancelled or when
        /// validation keeps it open.
        /// </summary>
        internal ServisKurulumSecimi Result { get; private set; }

        /// <summary>
        /// Working list of companies behind the cards. `LoadSirketler` adds the caller's own
        /// objects, so changes to `Secili` here are made on those same instances.
        /// </summary>
        private readonly List<ServisKurulumSecimi.SirketSecimi> _rows = new List<ServisKurulumSecimi.SirketSecimi>();
        /// <summary>
        /// Maps each company code, compared case-sensitively, to its card checkbox so that
        /// `SetAllSelected` can tick every box. `RebuildSirketCheckboxes` clears and refills it.
        /// </summary>
        private readonly Dictionary<string, CheckEdit> _sirketCheckBoxes =
            new Dictionary<string, CheckEdit>();

        /// <summary>
        /// `seciliSirketKodu` pre-selects the matching company, compared ordinally and ignoring
        /// case. Other rows keep whatever `Secili` value they arrive with.
        /// </summary>
        internal ServisEkleForm(List<ServisKurulumSecimi.SirketSecimi> sirketler, Func<List<ServisKurulumSecimi.SirketSecimi>> sirketKaynak, string seciliSirketKodu)
        {
            _sirketKaynak = sirketKaynak;
            Font = new Font("Segoe UI", 9F);
            InitializeComponent();
            ApplyModernStyles();
            CreateErpParameterControls();
            CreateEticaretParameterControls();
            // Set before `WireEvents`, so the combo's change handler does not run here; the
            // explicit `UpdateUiByTur` and `UpdatePreview` calls below do that first pass. Index 0
            // is the Banka type.
            cmbServisTipi.SelectedIndex = 0;
            LoadSirketler(sirketler, seciliSirketKodu);
            WireEvents();
            UpdateUiByTur();
            UpdatePreview();
            // Runs last, once the parameter panel visibility and the company cards exist, because
            // both affect the computed layout.
            LayoutContent();
        }

        /// <summary>
        /// Colours the dialog and company buttons. The button appearance flags must be enabled, or
        /// the chosen colours and fonts are ignored by the skin.
        /// </summary>
        private void ApplyModernStyles()
        {
            // Buton stilleri geliştirme
            StylePrimaryButton(btnOk, System.Drawing.Color.FromArgb(76, 175, 80));
            StyleSecondaryButton(btnCancel, System.Drawing.Color.FromArgb(158, 158, 158));
            StyleActionButton(btnTumunuSec, System.Drawing.Color.FromArgb(33, 150, 243));
            StyleActionButton(btnTemizle, System.Drawing.Color.FromArgb(255, 152, 0));
            StyleActionButton(btnYenile, System.Drawing.Color.FromArgb(156, 39, 176));
        }

        /// <summary>
        /// Shares the same settings as `StyleSecondaryButton` and differs from `StyleActionButton`
        /// only in the larger bold font.
        /// </summary>
        private static void StylePrimaryButton(SimpleButton button, System.Drawing.Color color)
        {
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            button.Appearance.BackColor = color;
            button.Appearance.ForeColor = System.Drawing.Color.White;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.Options.UseFont = true;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        }

        private static void StyleSecondaryButton(SimpleButton button, System.Drawing.Color color)
        {
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            button.Appearance.BackColor = color;
            button.Appearance.ForeColor = System.Drawing.Color.White;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.Options.UseFont = true;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        }

        private static void StyleActionButton(SimpleButton button, System.Drawing.Color color)
        {
            button.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular);
            button.Appearance.BackColor = color;
            button.Appearance.ForeColor = System.Drawing.Color.White;
            button.Appearance.Options.UseBackColor = true;
            button.Appearance.Options.UseForeColor = true;
            button.Appearance.Options.UseFont = true;
            button.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Flat;
        }

        /// <summary>
        /// Every handler that changes what the memo should list ends by calling `UpdatePreview`,
        /// which keeps the generated names in step with the current selection.
        /// </summary>
        private void WireEvents()
        {
            // A type change can show or hide the parameter panel, which moves the other panels,
            // and it changes the name prefix. That is why both the UI and the preview are
            // refreshed.
            cmbServisTipi.SelectedIndexChanged += delegate
            {
                UpdateUiByTur();
                UpdatePreview();
            };
            tsTekServisAll.Toggled += delegate { UpdatePreview(); };
            btnYenile.Click += delegate { RefreshSirketler(); };
            btnTumunuSec.Click += delegate { SetAllSelected(true); };
            btnTemizle.Click += delegate { SetAllSelected(false); };
            // Panels are placed by hand rather than anchored, so they are repositioned on every
            // resize and once more when the form is first shown.
            Resize += delegate { LayoutContent(); };
            Shown += delegate { LayoutContent(); };
            // `btnOk` carries `DialogResult.OK`, which would close the form. When validation
            // fails, `DialogResult` is reset to None so the user can correct the input without
            // losing it.
            btnOk.Click += delegate
            {
                ServisKurulumSecimi built;
                string error;
                if (!TryBuildResult(out built, out error))
                {
                    XtraMessageBox.Show(this, error, "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    DialogResult = DialogResult.None;
                    return;
                }

                Result = built;
            };
        }

        /// <summary>
        /// Re-fetches companies from `_sirketKaynak` but keeps the user's current ticks. A fetched
        /// row is selected exactly when its code was selected before, compared ignoring case; any
        /// `Secili` value the source supplied is overwritten. Example: if 001 was ticked and the
        /// source returns 001, 002 and 003, only 001 is ticked afterwards.
        /// </summary>
        private void RefreshSirketler()
        {
            if (_sirketKaynak == null)
            {
                return;
            }

            try
            {
                // A null result is treated as an empty list, which removes every card.
                List<ServisKurulumSecimi.SirketSecimi> yeniListe = _sirketKaynak() ?? new List<ServisKurulumSecimi.SirketSecimi>();
                // Snapshot taken before `_rows` is cleared, because the previous selection is lost
                // after the clear.
                HashSet<string> mevcutSecili = new HashSet<string>(_rows.Where(r => r.Secili).Select(r => r.SirketKodu), StringComparer.OrdinalIgnoreCase);

                _rows.Clear();
                foreach (ServisKurulumSecimi.SirketSecimi row in yeniListe)
                {
                    // Rows without a code are dropped. Their code could not key the checkbox map
                    // or produce a service name.
                    if (row == null || string.IsNullOrWhiteSpace(row.SirketKodu))
                    {
                        continue;
                    }

                    // Mevcut seçimi koruma
                    row.Secili = mevcutSecili.Contains(row.SirketKodu);
                    _rows.Add(row);
                }

                RebuildSirketCheckboxes();
                UpdatePreview();
            }
            catch (Exception ex)
            {
                XtraMessageBox.Show(this, "Şirketler yenilenemedi: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Updates the rows first, then the boxes. Each box change also fires its own
        /// `CheckedChanged` handler, which writes `Secili` again and refreshes the preview, so the
        /// final call only covers the case where no cards exist.
        /// </summary>
        private void SetAllSelected(bool selected)
        {
            foreach (ServisKurulumSecimi.SirketSecimi row in _rows)
            {
                row.Secili = selected;
            }

            foreach (CheckEdit cb in _sirketCheckBoxes.Values)
            {
                cb.Checked = selected;
            }

            UpdatePreview();
        }

        /// <summary>
        /// Index 1 is ERP and index 2 is e-commerce, following the item order set in
        /// `InitializeComponent`. Banka (index 0) has no options, so the whole parameter panel is
        /// hidden for it.
        /// </summary>
        private void UpdateUiByTur()
        {
            int idx = cmbServisTipi.SelectedIndex;
            bool erp = idx == 1;
            bool eticaret = idx == 2;

            // The company panel and the scope toggle are shown for every type.
            panelSirketler.Visible = true;
            tsTekServisAll.Visible = true;

            if (_panelErpParametreler != null)
            {
                _panelErpParametreler.Visible = erp;
            }

            if (_panelEticaretParametreler != null)
            {
                _panelEticaretParametreler.Visible = eticaret;
            }

            if (_btnEticaretTumIsler != null)
            {
                _btnEticaretTumIsler.Visible = eticaret;
            }

            panelParametreler.Visible = erp || eticaret;

            LayoutContent();
        }

        /// <summary>
        /// Stacks the panels from the bottom up: the preview panel sits above the button bar, the
        /// parameter panel (when visible) sits above the preview, and the company panel fills the
        /// space down from the scope panel. Example at the initial 1000x760 client size, with width
        /// `ana` = 960: the button bar starts at 700, so the preview panel takes 580 to 690. With
        /// parameters visible they take 458 to 570, and the company panel runs from 245 with height
        /// 448 - 245 = 203. Without parameters its height is 570 - 245 = 325.
        /// </summary>
        private void LayoutContent()
        {
            // Ana panel genişliği
            int ana = Math.Max(700, ClientSize.Width - 40);

            // Servis tipi paneli - tam genişlik
            panelServisTipi.Width = ana;
            cmbServisTipi.Width = Math.Max(200, ana - 20);

            // Kapsam paneli - tam genişlik
            panelKapsam.Width = ana;

            // Butonların üstü - en alta yakın
            int butonlarUst = panelButtons.Top - 10;

            // Önizleme paneli - en alta ve yüksek
            int onizlemeH = 110;
            // The preview panel keeps a fixed height of 110. Only its width follows the form.
            panelOnizleme.SetBounds(20, butonlarUst - onizlemeH, ana, onizlemeH);
            memoPreview.Width = Math.Max(200, ana - 20);
            memoPreview.Height = 65;
            lblOnizlemeNotu.Width = Math.Max(200, ana - 170);

            // Parametreler paneli - Önizleme'nin üzerinde, daha belirgin
            int parametrelerUst = panelOnizleme.Top - 10;
            if (panelParametreler.Visible)
            {
                int parametrelerH = 112;
                // The fixed height of 112 fits the label and the two checkbox rows of the
                // e-commerce panel, which starts at y 34 with a height of 72.
                panelParametreler.SetBounds(20, parametrelerUst - parametrelerH, ana, parametrelerH);
                parametrelerUst = panelParametreler.Top - 10;
                if (_btnEticaretTumIsler != null)
                {
                    // Keeps the Tümü button 10 pixels from the right edge. With a 960-wide panel
                    // and an 80-wide button, its left edge is 870.
                    _btnEticaretTumIsler.Left = Math.Max(200, panelParametreler.Width - 10 - _btnEticaretTumIsler.Width);
                }

                if (_panelEticaretParametreler != null)
                {
                    _panelEticaretParametreler.Width = Math.Max(200, panelParametreler.ClientSize.Width - 4);
                }
                if (_panelErpParametreler != null)
                {
                    _panelErpParametreler.Width = Math.Max(200, panelParametreler.ClientSize.Width - 4);
                }
            }

            // Şirket seçimi paneli - kalan alanı kapla
            int sirketlerUst = panelKapsam.Bottom + 10;
            // The height never goes below 100. On a short form the company panel can then overlap
            // the panels placed below it.
            panelSirketler.SetBounds(20, sirketlerUst, ana, Math.Max(100, parametrelerUst - sirketlerUst));

            // Modern buton yerleşimi
            btnCancel.Left = Math.Max(btnOk.Width + 30, panelButtons.ClientSize.Width - 20 - btnCancel.Width);
            // The OK button always sits 10 pixels left of Cancel. At width 1000, Cancel's left
            // edge is max(140, 1000 - 20 - 110) = 870, and OK's is 870 - 10 - 110 = 750, matching
            // their starting positions.
            btnOk.Left = btnCancel.Left - 10 - btnOk.Width;

            ResizeSirketKartlari();
        }

        /// <summary>
        /// Recomputes the card width after a resize, using the same formula as
        /// `RebuildSirketCheckboxes`. The two must be changed together, or cards will jump in width
        /// after a refresh.
        /// </summary>
        private void ResizeSirketKartlari()
        {
            if (flowSirketler.Controls.Count == 0)
            {
                return;
            }

            int w = Math.Max(280, flowSirketler.ClientSize.Width - 24);
            // Columns are about 300 pixels wide, clamped to between 2 and 5. Example: a usable
            // width of 930 gives 930 / 300 = 3 columns, so colW = 930 / 3 - 12 = 298, and the
            // checkbox inside each card gets 282.
            int colCount = Math.Max(2, Math.Min(5, w / 300));
            int colW = Math.Max(260, (w / colCount) - 12);

            foreach (Control child in flowSirketler.Controls)
            {
                child.Width = colW;
                if (child.Controls.Count > 0)
                {
                    // Each card holds exactly one control, its checkbox, which
                    // `RebuildSirketCheckboxes` places at index 0.
                    child.Controls[0].Width = colW - 16;
                }
            }
        }

        /// <summary>
        /// Drops null or code-less rows and marks the pre-selected code. It does not call
        /// `UpdatePreview`; the constructor does that afterwards.
        /// </summary>
        private void LoadSirketler(List<ServisKurulumSecimi.SirketSecimi> sirketler, string seciliSirketKodu)
        {
            _rows.Clear();
            if (sirketler != null)
            {
                foreach (ServisKurulumSecimi.SirketSecimi s in sirketler)
                {
                    if (s == null || string.IsNullOrWhiteSpace(s.SirketKodu))
                    {
                        continue;
                    }
                    if (!string.IsNullOrWhiteSpace(seciliSirketKodu) &&
                        string.Equals(s.SirketKodu, seciliSirketKodu, StringComparison.OrdinalIgnoreCase))
                    {
                        s.Secili = true;
                    }
                    _rows.Add(s);
                }
            }

            RebuildSirketCheckboxes();
        }

        private void RebuildSirketCheckboxes()
        {
            flowSirketler.SuspendLayout();
            // Old cards are disposed with their checkboxes' own fonts, so a refresh leaves no
            // window handles or GDI objects behind.
            foreach (Control eski in flowSirketler.Controls.Cast<Control>().ToList())
            {
                // The fonts are collected before `Dispose`, while the card's children are still
                // reachable.
                List<Font> fontlar = eski.Controls.OfType<CheckEdit>().Select(c => c.Font).ToList();
                eski.Dispose();
                fontlar.ForEach(f => f.Dispose());
            }
            flowSirketler.Controls.Clear();
            _sirketCheckBoxes.Clear();

            // Cards are ordered by the default culture-aware string comparison. The preview lines
            // follow `SeciliSirketlerSirali`, which sorts ordinally ignoring case, so card order
            // and line order can differ for some codes.
            foreach (ServisKurulumSecimi.SirketSecimi sirket in _rows.OrderBy(x => x.SirketKodu))
            {
                int w = Math.Max(280, flowSirketler.ClientSize.Width - 24);
                int colCount = Math.Max(2, Math.Min(5, w / 300));
                int colW = Math.Max(260, (w / colCount) - 12);

                // The height of 34 with a 4-pixel margin fits the checkbox at y 6. The width comes
                // from the column formula above.
                PanelControl host = new PanelControl { BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple, Width = colW, Height = 34, Margin = new Padding(4) };
                host.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
                host.Appearance.Options.UseBackColor = true;

                // `Tag` links the checkbox back to its row, so the change handler can write
                // `Secili` without looking anything up.
                CheckEdit chk = new CheckEdit
                {
                    Text = sirket.SirketKodu + " - " + sirket.SirketAdi,
                    Checked = sirket.Secili,
                    Font = new Font("Segoe UI", 9F),
                    Location = new Point(6, 6),
                    Width = colW - 16,
                    Tag = sirket
                };
                // Keeps `Secili` equal to the box state and regenerates the names on every tick or
                // untick.
                chk.CheckedChanged += delegate(object s, EventArgs e)
                {
                    CheckEdit box = (CheckEdit)s;
                    ((ServisKurulumSecimi.SirketSecimi)box.Tag).Secili = box.Checked;
                    UpdatePreview();
                };

                host.Controls.Add(chk);
                flowSirketler.Controls.Add(host);
                // The code is used exactly as stored. A duplicate code replaces the earlier entry
                // in the map.
                _sirketCheckBoxes[sirket.SirketKodu] = chk;
            }

            flowSirketler.ResumeLayout();
        }

        /// <summary>
        /// Rewrites the memo from scratch on each call, so any names the user typed are replaced
        /// whenever the type, scope or selection changes. Names should therefore be edited last,
        /// just before pressing OK.
        /// </summary>
        private void UpdatePreview()
        {
            try
            {
                if (cmbServisTipi.SelectedIndex < 0)
                {
                    memoPreview.Text = string.Empty;
                    if (lblOnizlemeNotu != null)
                    {
                        lblOnizlemeNotu.Text = "Lütfen bir servis tipi seçin.";
                    }
                    return;
                }

                ServisKurulumTuru tur = GetSeciliTur();
                // The toggle's on state means a single service for all companies. The off state
                // means one service per company.
                ServisKurulumKapsami kapsam = tsTekServisAll.IsOn ? ServisKurulumKapsami.TekServisAll : ServisKurulumKapsami.SirketBazliServisler;
                string prefix = PrefixFor(tur);

                List<ServisKurulumSecimi.SirketSecimi> secili = SeciliSirketlerSirali();
                List<string> lines;
                if (kapsam == ServisKurulumKapsami.TekServisAll)
                {
                    // In All mode there is always exactly one line, whatever is selected. Example
                    // for ERP: the ERP prefix followed by "_All".
                    lines = new List<string> { prefix + "_All" };
                }
                else
                {
                    // Example for ERP with 001 and 002 ticked: two lines, the ERP prefix followed
                    // by "_001" and by "_002", in the order `TryBuildResult` later pairs with the
                    // companies.
                    lines = secili.Select(x => prefix + "_" + x.SirketKodu.Trim()).ToList();
                }

                memoPreview.Text = string.Join(Environment.NewLine, lines);

                if (lblOnizlemeNotu != null)
                {
                    if (kapsam == ServisKurulumKapsami.TekServisAll)
                    {
                        // In All mode the note lists the ticked codes. An empty selection means
                        // every listed company is covered, which matches the fallback in
                        // `TryBuildResult`.
                        List<string> kodlar = secili.Select(x => x.SirketKodu.Trim()).ToList();
                        lblOnizlemeNotu.Text = kodlar.Count > 0
                            ? "Kapsam: " + string.Join(", ", kodlar) + " — servis adını buradan değiştirebilirsiniz."
                            : "Tüm şirketler — servis adını buradan değiştirebilirsiniz (ör. QuantumErpService_All_Dalvedor).";
                    }
                    else
                    {
                        lblOnizlemeNotu.Text = "Aynı şirket kodu farklı sistemlerde olabilir. Servis adını buradan değiştirin (ör. QuantumErpService_001_Dalvedor).";
                    }
                }
            }
            catch
            {
                // Any failure while building the preview leaves the memo empty rather than showing
                // an error. `TryBuildResult` then reports that no name was entered.
                memoPreview.Text = string.Empty;
            }
        }

        /// <summary>
        /// Any index other than 0 or 1 maps to e-commerce, including -1. Callers therefore check
        /// for a negative index before calling this.
        /// </summary>
        private ServisKurulumTuru GetSeciliTur()
        {
            switch (cmbServisTipi.SelectedIndex)
            {
                case 1: return ServisKurulumTuru.Erp;
                case 0: return ServisKurulumTuru.Banka;
                default: return ServisKurulumTuru.Eticaret;
            }
        }

        /// <summary>
        /// Every generated or typed name must start with this prefix plus "_", as
        /// `ServisAdiGecerliMi` checks.
        /// </summary>
        private static string PrefixFor(ServisKurulumTuru tur)
        {
            switch (tur)
            {
                case ServisKurulumTuru.Erp: return "QuantumErpService";
                case ServisKurulumTuru.Banka: return "QuantumBankService";
                default: return "QuantumEticaretService";
            }
        }

        /// <summary>
        /// Returns the ticked rows with codes, one per trimmed code ignoring case (the first row in
        /// `_rows` order wins), sorted ordinally ignoring case. Example: ticked "002", "001" and
        /// "001 " give [001, 002]. Both the preview lines and the row-by-row pairing in
        /// `TryBuildResult` use this order, which keeps names and companies aligned.
        /// </summary>
        private List<ServisKurulumSecimi.SirketSecimi> SeciliSirketlerSirali()
        {
            return _rows
                .Where(x => x != null && x.Secili && !string.IsNullOrWhiteSpace(x.SirketKodu))
                .GroupBy(x => x.SirketKodu.Trim(), StringComparer.OrdinalIgnoreCase)
                .Select(g => g.First())
                .OrderBy(x => x.SirketKodu, StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>
        /// Splits on CR or LF, trims each line, drops blanks and removes duplicates ignoring case.
        /// Example: "A", "", "a" and "B" become [A, B]. A repeated name therefore shrinks the count
        /// and fails the line-count check in `TryBuildResult`.
        /// </summary>
        private List<string> ParsePreviewServisAdlari()
        {
            string[] parts = (memoPreview.Text ?? string.Empty)
                .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return parts
                .Select(x => x.Trim())
                .Where(x => x.Length > 0)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .ToList();
        }

        /// <summary>Kurulum listesinde gösterilen şirket metni (KOD-Ünvan).</summary>
        private static string FormatSirketGosterim(ServisKurulumSecimi.SirketSecimi sirket)
        {
            // Examples: code 001 with name "Merkez" gives "001-Merkez". A name already starting
            // with "001-" or "001 -" is returned as is. An empty name, or one equal to the code,
            // gives "001". An empty code returns the name alone.
            string kod = (sirket?.SirketKodu ?? string.Empty).Trim();
            string unvan = (sirket?.SirketAdi ?? string.Empty).Trim();
            if (string.IsNullOrWhiteSpace(kod))
            {
                return unvan;
            }

            if (string.IsNullOrWhiteSpace(unvan) || string.Equals(unvan, kod, StringComparison.OrdinalIgnoreCase))
            {
                return kod;
            }

            if (unvan.StartsWith(kod + "-", StringComparison.OrdinalIgnoreCase) ||
                unvan.StartsWith(kod + " -", StringComparison.OrdinalIgnoreCase))
            {
                return unvan;
            }

            return kod + "-" + unvan;
        }

        /// <summary>
        /// Checks run in order, and the first failure supplies the message: empty, longer than 80
        /// characters, missing the prefix plus "_" (ignoring case), then the character pattern. The
        /// pattern allows only ASCII letters, digits, underscore and hyphen, starting with a
        /// letter. Spaces and non-ASCII letters such as Turkish characters are rejected.
        /// </summary>
        private static bool ServisAdiGecerliMi(string ad, string prefix, out string hata)
        {
            hata = null;
            if (string.IsNullOrWhiteSpace(ad))
            {
                hata = "Servis adı boş olamaz.";
                return false;
            }

            if (ad.Length > 80)
            {
                hata = "Servis adı 80 karakteri geçemez: " + ad;
                return false;
            }

            if (!ad.StartsWith(prefix + "_", StringComparison.OrdinalIgnoreCase))
            {
                hata = "Servis adı '" + prefix + "_' ile başlamalı: " + ad;
                return false;
            }

            if (!Regex.IsMatch(ad, @"^[A-Za-z][A-Za-z0-9_-]*$"))
            {
                hata = "Servis adında yalnızca harf, rakam, alt çizgi ve tire kullanılabilir (boşluk yok): " + ad;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Checks the selection first, then the memo names: their count must equal the selection
        /// size in per-company mode and be exactly one in All mode, and every name must be valid.
        /// Only then does it build the result. Names pair with companies purely by position, which
        /// is why the preview is generated in `SeciliSirketlerSirali` order.
        /// </summary>
        private bool TryBuildResult(out ServisKurulumSecimi result, out string error)
        {
            result = null;
            error = null;

            if (cmbServisTipi.SelectedIndex < 0)
            {
                error = "Lütfen bir servis tipi seçin.";
                return false;
            }

            ServisKurulumTuru tur = GetSeciliTur();
            ServisKurulumKapsami kapsam = tsTekServisAll.IsOn ? ServisKurulumKapsami.TekServisAll : ServisKurulumKapsami.SirketBazliServisler;
            string prefix = PrefixFor(tur);

            List<ServisKurulumSecimi.SirketSecimi> secili = SeciliSirketlerSirali();
            if (secili.Count == 0 && kapsam == ServisKurulumKapsami.SirketBazliServisler)
            {
                error = "En az bir şirket seçin.";
                return false;
            }

            // In All mode with nothing ticked, every row with a code is covered, duplicates
            // included. Otherwise only the de-duplicated selection is used.
            List<ServisKurulumSecimi.SirketSecimi> kurulumSirketleri =
                kapsam == ServisKurulumKapsami.TekServisAll && secili.Count == 0
                    ? _rows.Where(x => x != null && !string.IsNullOrWhiteSpace(x.SirketKodu)).ToList()
                    : secili;

            List<string> servisAdlari = ParsePreviewServisAdlari();
            if (servisAdlari.Count == 0)
            {
                error = "Servis adı girin. Aynı şirket kodu için örn. QuantumErpService_001_Dalvedor kullanabilirsiniz.";
                return false;
            }

            // Example: three ticked companies with two memo lines fails here with counts 2 and 3.
            if (kapsam == ServisKurulumKapsami.SirketBazliServisler && servisAdlari.Count != secili.Count)
            {
                error = string.Format("Servis adı satır sayısı ({0}) ile seçilen şirket sayısı ({1}) uyuşmuyor.",
                    servisAdlari.Count, secili.Count);
                return false;
            }

            if (kapsam == ServisKurulumKapsami.TekServisAll && servisAdlari.Count != 1)
            {
                error = "Tek servis (All) için tek bir servis adı girin.";
                return false;
            }

            foreach (string ad in servisAdlari)
            {
                string valErr;
                if (!ServisAdiGecerliMi(ad, prefix, out valErr))
                {
                    error = valErr;
                    return false;
                }
            }

            List<ServisKurulumSatiri> satirlar = new List<ServisKurulumSatiri>();
            if (kapsam == ServisKurulumKapsami.TekServisAll)
            {
                // One row for the whole group. Its code list is de-duplicated ignoring case, even
                // when `kurulumSirketleri` holds duplicates.
                satirlar.Add(new ServisKurulumSatiri
                {
                    ServisAdi = servisAdlari[0],
                    TumSirketler = true,
                    SirketKodlari = kurulumSirketleri.Select(x => x.SirketKodu.Trim()).Distinct(StringComparer.OrdinalIgnoreCase).ToList(),
                    SirketAdi = "Tüm Şirketler"
                });
            }
            else
            {
                // Row i takes memo line i. After the count check above, both lists have the same
                // length.
                for (int i = 0; i < secili.Count; i++)
                {
                    satirlar.Add(new ServisKurulumSatiri
                    {
                        ServisAdi = servisAdlari[i],
                        TumSirketler = false,
                        SirketKodlari = new List<string> { secili[i].SirketKodu.Trim() },
                        SirketAdi = FormatSirketGosterim(secili[i])
                    });
                }
            }

            // All option flags are captured whichever type is selected. Where a control is
            // missing, the fallback matches the control's initial state: every option defaults to
            // on except the mail service. Blank warehouse codes become "0".
            result = new ServisKurulumSecimi
            {
                Tur = tur,
                Kapsam = kapsam,
                Sirketler = kurulumSirketleri,
                KurulumSatirlari = satirlar,
                ErpSmsBildirim = chkErpSmsBildirim?.Checked ?? true,
                ErpOzelHesapKapat = chkErpOzelHesapKapat?.Checked ?? true,
                ErpUrunAgaciMaliyet = chkErpUrunAgaciMaliyet?.Checked ?? true,
                ErpMailServisi = chkErpMailServisi?.Checked ?? false,
                EticaretStokGonderimi = chkEticaretStokGonderimi?.Checked ?? true,
                EticaretTicimaxStokGonderimi = chkEticaretTicimaxStokGonderimi?.Checked ?? true,
                EticaretSiparisCekme = chkEticaretSiparisCekme?.Checked ?? true,
                EticaretSiparisAmbarKodu = string.IsNullOrWhiteSpace(txtEticaretSiparisAmbarKodu?.Text) ? "0" : txtEticaretSiparisAmbarKodu.Text.Trim(),
                EticaretIadeAmbarKodu = string.IsNullOrWhiteSpace(txtEticaretIadeAmbarKodu?.Text) ? "0" : txtEticaretIadeAmbarKodu.Text.Trim(),
                EticaretUrunCekme = chkEticaretUrunCekme?.Checked ?? true,
                EticaretFaturaAktarim = chkEticaretFaturaAktarim?.Checked ?? true,
                EticaretUrunAktarma = chkEticaretUrunAktarma?.Checked ?? true,
                EticaretIadeCekme = chkEticaretIadeCekme?.Checked ?? true
            };

            return true;
        }

        private void btnOk_Click(object sender, EventArgs e) { }

        /// <summary>
        /// Builds four ERP option boxes in one row, inside a borderless panel placed at y 34 so it
        /// sits under the "Parametreler" label. The panel starts hidden until `UpdateUiByTur` shows
        /// it.
        /// </summary>
        private void CreateErpParameterControls()
        {
            _panelErpParametreler = new PanelControl
            {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Location = new Point(2, 34),
                Size = new Size(956, 40),
                Visible = false
            };
            panelParametreler.Controls.Add(_panelErpParametreler);

            chkErpSmsBildirim = MakeParamCheck("SMS Bildirim", true, new Point(8, 8), 180);
            chkErpOzelHesapKapat = MakeParamCheck("Özel Hesap Kapatma", true, new Point(200, 8), 200);
            chkErpUrunAgaciMaliyet = MakeParamCheck("Ürün Ağacı Maliyet", true, new Point(412, 8), 200);
            chkErpMailServisi = MakeParamCheck("Mail Servisi", false, new Point(624, 8), 160);

            _panelErpParametreler.Controls.AddRange(new Control[]
            {
                chkErpSmsBildirim, chkErpOzelHesapKapat, chkErpUrunAgaciMaliyet, chkErpMailServisi
            });
        }

        private void CreateEticaretParameterControls()
        {
            _btnEticaretTumIsler = new DevExpress.XtraEditors.SimpleButton
            {
                Text = @"Tümü",
                Location = new Point(860, 6),
                Size = new Size(80, 24),
                Visible = false
            };
            StyleActionButton(_btnEticaretTumIsler, System.Drawing.Color.FromArgb(33, 150, 243));
            // Acts as a toggle keyed on the stock checkbox alone. If that box is ticked, all seven
            // job boxes are cleared; otherwise all are ticked. The two warehouse code boxes are
            // not touched.
            _btnEticaretTumIsler.Click += delegate
            {
                bool yeniDurum = !(chkEticaretStokGonderimi?.Checked ?? true);
                SetEticaretIsler(yeniDurum);
            };
            panelParametreler.Controls.Add(_btnEticaretTumIsler);

            _panelEticaretParametreler = new PanelControl
            {
                BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder,
                Location = new Point(2, 34),
                Size = new Size(956, 72),
                Visible = false
            };
            // Occupies the same position as the ERP panel. Only one of the two is visible at a
            // time.
            panelParametreler.Controls.Add(_panelEticaretParametreler);

            // Column x positions for the two checkbox rows, at y 6 and y 38. The warehouse labels
            // and boxes fill the rest of the second row from x 540.
            const int kolon1 = 8;
            const int kolon2 = 196;
            const int kolon3 = 364;
            const int kolon4 = 532;

            chkEticaretStokGonderimi = MakeParamCheck("Stok (pazaryeri)", true, new Point(kolon1, 6), 180);
            chkEticaretTicimaxStokGonderimi = MakeParamCheck("Ticimax stok", true, new Point(kolon2, 6), 160);
            chkEticaretSiparisCekme = MakeParamCheck("Sipariş çekme", true, new Point(kolon3, 6), 160);
            chkEticaretIadeCekme = MakeParamCheck("İade çekme", true, new Point(kolon4, 6), 150);
            chkEticaretUrunCekme = MakeParamCheck("Ürün çekme", true, new Point(kolon1, 38), 180);
            chkEticaretFaturaAktarim = MakeParamCheck("Fatura aktarım", true, new Point(kolon2, 38), 160);
            chkEticaretUrunAktarma = MakeParamCheck("Ürün aktarma", true, new Point(kolon3, 38), 160);

            lblEticaretSiparisAmbar = new DevExpress.XtraEditors.LabelControl
            {
                Text = "Sipariş ambar:",
                Location = new Point(540, 42),
                Font = new Font("Segoe UI", 9F)
            };
            txtEticaretSiparisAmbarKodu = new DevExpress.XtraEditors.TextEdit
            {
                Location = new Point(638, 38),
                Width = 70,
                Font = new Font("Segoe UI", 9F),
                Text = "0"
            };
            // The null text of "0" matches the fallback `TryBuildResult` uses for a blank code.
            txtEticaretSiparisAmbarKodu.Properties.NullText = "0";

            lblEticaretIadeAmbar = new DevExpress.XtraEditors.LabelControl
            {
                Text = "İade ambar:",
                Location = new Point(722, 42),
                Font = new Font("Segoe UI", 9F)
            };
            txtEticaretIadeAmbarKodu = new DevExpress.XtraEditors.TextEdit
            {
                Location = new Point(802, 38),
                Width = 70,
                Font = new Font("Segoe UI", 9F),
                Text = "0"
            };
            txtEticaretIadeAmbarKodu.Properties.NullText = "0";

            _panelEticaretParametreler.Controls.AddRange(new Control[]
            {
                chkEticaretStokGonderimi, chkEticaretTicimaxStokGonderimi, chkEticaretSiparisCekme, chkEticaretIadeCekme,
                chkEticaretUrunCekme, chkEticaretFaturaAktarim, chkEticaretUrunAktarma,
                lblEticaretSiparisAmbar, txtEticaretSiparisAmbarKodu, lblEticaretIadeAmbar, txtEticaretIadeAmbarKodu
            });
            // Works together with `AutoScroll` = false from `InitializeComponent`, so the
            // fixed-height parameter panel never shows scrollbars even though the sub-panels are
            // 956 pixels wide.
            panelParametreler.AutoScrollMinSize = Size.Empty;
        }

        /// <summary>
        /// Each box is null-checked separately, so this can run before or without the e-commerce
        /// controls. Changing a box here does not refresh the preview, because these options do not
        /// affect the names.
        /// </summary>
        private void SetEticaretIsler(bool acik)
        {
            if (chkEticaretStokGonderimi != null)
            {
                chkEticaretStokGonderimi.Checked = acik;
            }

            if (chkEticaretTicimaxStokGonderimi != null)
            {
                chkEticaretTicimaxStokGonderimi.Checked = acik;
            }

            if (chkEticaretSiparisCekme != null)
            {
                chkEticaretSiparisCekme.Checked = acik;
            }

            if (chkEticaretIadeCekme != null)
            {
                chkEticaretIadeCekme.Checked = acik;
            }

            if (chkEticaretUrunCekme != null)
            {
                chkEticaretUrunCekme.Checked = acik;
            }

            if (chkEticaretFaturaAktarim != null)
            {
                chkEticaretFaturaAktarim.Checked = acik;
            }

            if (chkEticaretUrunAktarma != null)
            {
                chkEticaretUrunAktarma.Checked = acik;
            }
        }

        /// <summary>
        /// Sets the font both on the control and on its appearance, with `UseFont` enabled so the
        /// skin honours it. `Caption` is set to the same text as `Text`.
        /// </summary>
        private static CheckEdit MakeParamCheck(string text, bool secili, Point location, int width)
        {
            CheckEdit chk = new CheckEdit
            {
                Text = text,
                Location = location,
                Width = width,
                Checked = secili,
                Font = new Font("Segoe UI", 9F)
            };
            chk.Properties.Appearance.Font = new Font("Segoe UI", 9F);
            chk.Properties.Appearance.Options.UseFont = true;
            chk.Properties.Caption = text;
            return chk;
        }

        /// <summary>
        /// Disposes `components` when present, then lets the base form dispose its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the fixed controls with their starting positions, most of which `LayoutContent`
        /// later overwrites. The combo's item order defines the type indexes that `GetSeciliTur`
        /// and `UpdateUiByTur` rely on. `btnOk` returns OK and `btnCancel` returns Cancel, and the
        /// parameter panel starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            panelHeader = new DevExpress.XtraEditors.PanelControl();
            lblSubtitle = new DevExpress.XtraEditors.LabelControl();
            lblTitle = new DevExpress.XtraEditors.LabelControl();
            panelServisTipi = new DevExpress.XtraEditors.PanelControl();
            cmbServisTipi = new DevExpress.XtraEditors.ComboBoxEdit();
            lblServisTipi = new DevExpress.XtraEditors.LabelControl();
            panelKapsam = new DevExpress.XtraEditors.PanelControl();
            lblKapsamAciklama = new DevExpress.XtraEditors.LabelControl();
            tsTekServisAll = new DevExpress.XtraEditors.ToggleSwitch();
            lblKapsam = new DevExpress.XtraEditors.LabelControl();
            panelSirketler = new DevExpress.XtraEditors.PanelControl();
            flowSirketler = new System.Windows.Forms.FlowLayoutPanel();
            panelSirketButtons = new DevExpress.XtraEditors.PanelControl();
            btnYenile = new DevExpress.XtraEditors.SimpleButton();
            btnTemizle = new DevExpress.XtraEditors.SimpleButton();
            btnTumunuSec = new DevExpress.XtraEditors.SimpleButton();
            lblSirketler = new DevExpress.XtraEditors.LabelControl();
            panelParametreler = new DevExpress.XtraEditors.PanelControl();
            lblParametreler = new DevExpress.XtraEditors.LabelControl();
            panelOnizleme = new DevExpress.XtraEditors.PanelControl();
            memoPreview = new DevExpress.XtraEditors.MemoEdit();
            lblOnizlemeNotu = new DevExpress.XtraEditors.LabelControl();
            lblOnizleme = new DevExpress.XtraEditors.LabelControl();
            panelButtons = new DevExpress.XtraEditors.PanelControl();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            btnOk = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(panelHeader)).BeginInit();
            panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelServisTipi)).BeginInit();
            panelServisTipi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbServisTipi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelKapsam)).BeginInit();
            panelKapsam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(tsTekServisAll.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelSirketler)).BeginInit();
            panelSirketler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelSirketButtons)).BeginInit();
            panelSirketButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelParametreler)).BeginInit();
            panelParametreler.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(panelOnizleme)).BeginInit();
            panelOnizleme.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(memoPreview.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelButtons)).BeginInit();
            panelButtons.SuspendLayout();
            SuspendLayout();
            // 
            // panelHeader
            // 
            panelHeader.Appearance.BackColor = System.Drawing.Color.FromArgb(15, 40, 75);
            panelHeader.Appearance.Options.UseBackColor = true;
            panelHeader.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelHeader.Controls.Add(lblSubtitle);
            panelHeader.Controls.Add(lblTitle);
            panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            panelHeader.Location = new System.Drawing.Point(0, 0);
            panelHeader.Name = "panelHeader";
            panelHeader.Size = new System.Drawing.Size(1000, 80);
            panelHeader.TabIndex = 0;
            // 
            // lblSubtitle
            // 
            lblSubtitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            lblSubtitle.Appearance.ForeColor = System.Drawing.Color.FromArgb(220, 220, 220);
            lblSubtitle.Appearance.Options.UseFont = true;
            lblSubtitle.Appearance.Options.UseForeColor = true;
            lblSubtitle.Location = new System.Drawing.Point(25, 50);
            lblSubtitle.Name = "lblSubtitle";
            lblSubtitle.Size = new System.Drawing.Size(353, 23);
            lblSubtitle.TabIndex = 1;
            lblSubtitle.Text = "Yeni bir Windows servisi ekleyin ve yapılandırın";
            // 
            // lblTitle
            // 
            lblTitle.Appearance.Font = new System.Drawing.Font("Segoe UI", 18F, System.Drawing.FontStyle.Bold);
            lblTitle.Appearance.ForeColor = System.Drawing.Color.White;
            lblTitle.Appearance.Options.UseFont = true;
            lblTitle.Appearance.Options.UseForeColor = true;
            lblTitle.Location = new System.Drawing.Point(25, 15);
            lblTitle.Name = "lblTitle";
            lblTitle.Size = new System.Drawing.Size(212, 41);
            lblTitle.TabIndex = 0;
            lblTitle.Text = "Servis Kurulum";
            // 
            // panelServisTipi
            // 
            panelServisTipi.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelServisTipi.Controls.Add(cmbServisTipi);
            panelServisTipi.Controls.Add(lblServisTipi);
            panelServisTipi.Location = new System.Drawing.Point(20, 95);
            panelServisTipi.Name = "panelServisTipi";
            panelServisTipi.Size = new System.Drawing.Size(960, 60);
            panelServisTipi.TabIndex = 1;
            // 
            // cmbServisTipi
            // 
            cmbServisTipi.Location = new System.Drawing.Point(10, 32);
            cmbServisTipi.Name = "cmbServisTipi";
            cmbServisTipi.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            cmbServisTipi.Properties.Appearance.Options.UseFont = true;
            cmbServisTipi.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cmbServisTipi.Properties.Items.AddRange(new object[] { "Banka Servisi", "ERP Servisi", "E-ticaret Servisi" });
            cmbServisTipi.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cmbServisTipi.Size = new System.Drawing.Size(940, 30);
            cmbServisTipi.TabIndex = 1;
            // 
            // lblServisTipi
            // 
            lblServisTipi.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblServisTipi.Appearance.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            lblServisTipi.Appearance.Options.UseFont = true;
            lblServisTipi.Appearance.Options.UseForeColor = true;
            lblServisTipi.Location = new System.Drawing.Point(10, 8);
            lblServisTipi.Name = "lblServisTipi";
            lblServisTipi.Size = new System.Drawing.Size(87, 25);
            lblServisTipi.TabIndex = 0;
            lblServisTipi.Text = "Servis Tipi";
            // 
            // panelKapsam
            // 
            panelKapsam.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelKapsam.Controls.Add(lblKapsamAciklama);
            panelKapsam.Controls.Add(tsTekServisAll);
            panelKapsam.Controls.Add(lblKapsam);
            panelKapsam.Location = new System.Drawing.Point(20, 165);
            panelKapsam.Name = "panelKapsam";
            panelKapsam.Size = new System.Drawing.Size(960, 70);
            panelKapsam.TabIndex = 2;
            // 
            // lblKapsamAciklama
            // 
            lblKapsamAciklama.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Italic);
            lblKapsamAciklama.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblKapsamAciklama.Appearance.Options.UseFont = true;
            lblKapsamAciklama.Appearance.Options.UseForeColor = true;
            lblKapsamAciklama.Location = new System.Drawing.Point(220, 40);
            lblKapsamAciklama.Name = "lblKapsamAciklama";
            lblKapsamAciklama.Size = new System.Drawing.Size(489, 20);
            lblKapsamAciklama.TabIndex = 2;
            lblKapsamAciklama.Text = "Tek servis tüm şirketleri kapsar, şirket bazlı her şirket için ayrı servis oluşturur";
            // 
            // tsTekServisAll
            // 
            tsTekServisAll.Location = new System.Drawing.Point(10, 35);
            tsTekServisAll.Name = "tsTekServisAll";
            tsTekServisAll.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            tsTekServisAll.Properties.Appearance.Options.UseFont = true;
            tsTekServisAll.Properties.OffText = "Şirket Bazlı";
            tsTekServisAll.Properties.OnText = "Tek Servis (All)";
            tsTekServisAll.Size = new System.Drawing.Size(200, 27);
            tsTekServisAll.TabIndex = 1;
            // 
            // lblKapsam
            // 
            lblKapsam.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblKapsam.Appearance.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            lblKapsam.Appearance.Options.UseFont = true;
            lblKapsam.Appearance.Options.UseForeColor = true;
            lblKapsam.Location = new System.Drawing.Point(10, 8);
            lblKapsam.Name = "lblKapsam";
            lblKapsam.Size = new System.Drawing.Size(67, 25);
            lblKapsam.TabIndex = 0;
            lblKapsam.Text = "Kapsam";
            // 
            // panelSirketler
            // 
            panelSirketler.Controls.Add(flowSirketler);
            panelSirketler.Controls.Add(panelSirketButtons);
            panelSirketler.Controls.Add(lblSirketler);
            panelSirketler.Location = new System.Drawing.Point(20, 245);
            panelSirketler.Name = "panelSirketler";
            panelSirketler.Size = new System.Drawing.Size(960, 190);
            panelSirketler.TabIndex = 3;
            // 
            // flowSirketler
            // 
            flowSirketler.AutoScroll = true;
            flowSirketler.BackColor = System.Drawing.Color.White;
            flowSirketler.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            flowSirketler.Dock = System.Windows.Forms.DockStyle.Fill;
            flowSirketler.Location = new System.Drawing.Point(2, 42);
            flowSirketler.Name = "flowSirketler";
            flowSirketler.Padding = new System.Windows.Forms.Padding(10);
            flowSirketler.Size = new System.Drawing.Size(956, 146);
            flowSirketler.TabIndex = 2;
            // 
            // panelSirketButtons
            // 
            panelSirketButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelSirketButtons.Controls.Add(btnYenile);
            panelSirketButtons.Controls.Add(btnTemizle);
            panelSirketButtons.Controls.Add(btnTumunuSec);
            panelSirketButtons.Dock = System.Windows.Forms.DockStyle.Top;
            panelSirketButtons.Location = new System.Drawing.Point(2, 2);
            panelSirketButtons.Name = "panelSirketButtons";
            panelSirketButtons.Size = new System.Drawing.Size(956, 40);
            panelSirketButtons.TabIndex = 1;
            // 
            // btnYenile
            // 
            btnYenile.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnYenile.Appearance.Options.UseFont = true;
            btnYenile.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnYenile.Location = new System.Drawing.Point(262, 5);
            btnYenile.Name = "btnYenile";
            btnYenile.Size = new System.Drawing.Size(120, 30);
            btnYenile.TabIndex = 2;
            btnYenile.Text = "Yenile";
            // 
            // btnTemizle
            // 
            btnTemizle.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnTemizle.Appearance.Options.UseFont = true;
            btnTemizle.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnTemizle.Location = new System.Drawing.Point(135, 5);
            btnTemizle.Name = "btnTemizle";
            btnTemizle.Size = new System.Drawing.Size(120, 30);
            btnTemizle.TabIndex = 1;
            btnTemizle.Text = "Temizle";
            // 
            // btnTumunuSec
            // 
            btnTumunuSec.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            btnTumunuSec.Appearance.Options.UseFont = true;
            btnTumunuSec.ImageOptions.ImageToTextAlignment = DevExpress.XtraEditors.ImageAlignToText.RightCenter;
            btnTumunuSec.Location = new System.Drawing.Point(8, 5);
            btnTumunuSec.Name = "btnTumunuSec";
            btnTumunuSec.Size = new System.Drawing.Size(120, 30);
            btnTumunuSec.TabIndex = 0;
            btnTumunuSec.Text = "Tümünü Seç";
            // 
            // lblSirketler
            // 
            lblSirketler.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblSirketler.Appearance.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            lblSirketler.Appearance.Options.UseFont = true;
            lblSirketler.Appearance.Options.UseForeColor = true;
            lblSirketler.Location = new System.Drawing.Point(10, 10);
            lblSirketler.Name = "lblSirketler";
            lblSirketler.Size = new System.Drawing.Size(109, 25);
            lblSirketler.TabIndex = 0;
            lblSirketler.Text = "Şirket Seçimi";
            // 
            // panelParametreler
            // 
            panelParametreler.Appearance.BackColor = System.Drawing.Color.White;
            panelParametreler.Appearance.Options.UseBackColor = true;
            panelParametreler.AutoScroll = false;
            panelParametreler.Controls.Add(lblParametreler);
            panelParametreler.Location = new System.Drawing.Point(20, 445);
            panelParametreler.Name = "panelParametreler";
            panelParametreler.Size = new System.Drawing.Size(960, 112);
            panelParametreler.TabIndex = 4;
            panelParametreler.Visible = false;
            // 
            // lblParametreler
            // 
            lblParametreler.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblParametreler.Appearance.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            lblParametreler.Appearance.Options.UseFont = true;
            lblParametreler.Appearance.Options.UseForeColor = true;
            lblParametreler.Location = new System.Drawing.Point(10, 10);
            lblParametreler.Name = "lblParametreler";
            lblParametreler.Size = new System.Drawing.Size(110, 25);
            lblParametreler.TabIndex = 0;
            lblParametreler.Text = "Parametreler";
            // 
            // panelOnizleme
            // 
            panelOnizleme.Controls.Add(memoPreview);
            panelOnizleme.Controls.Add(lblOnizlemeNotu);
            panelOnizleme.Controls.Add(lblOnizleme);
            panelOnizleme.Location = new System.Drawing.Point(20, 567);
            panelOnizleme.Name = "panelOnizleme";
            panelOnizleme.Size = new System.Drawing.Size(960, 110);
            panelOnizleme.TabIndex = 5;
            // 
            // memoPreview
            // 
            memoPreview.Location = new System.Drawing.Point(10, 35);
            memoPreview.Name = "memoPreview";
            memoPreview.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            memoPreview.Properties.Appearance.Options.UseFont = true;
            memoPreview.Properties.NullText = "Örn: QuantumErpService_001_Dalvedor";
            memoPreview.Size = new System.Drawing.Size(940, 65);
            memoPreview.TabIndex = 1;
            // 
            // lblOnizlemeNotu
            // 
            lblOnizlemeNotu.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Italic);
            lblOnizlemeNotu.Appearance.ForeColor = System.Drawing.Color.Gray;
            lblOnizlemeNotu.Appearance.Options.UseFont = true;
            lblOnizlemeNotu.Appearance.Options.UseForeColor = true;
            lblOnizlemeNotu.Location = new System.Drawing.Point(150, 14);
            lblOnizlemeNotu.Name = "lblOnizlemeNotu";
            lblOnizlemeNotu.Size = new System.Drawing.Size(720, 16);
            lblOnizlemeNotu.TabIndex = 2;
            lblOnizlemeNotu.Text = "Aynı şirket kodu farklı sistemlerde olabilir. Servis adını buradan değiştirin (ör. QuantumErpService_001_Dalvedor).";
            // 
            // lblOnizleme
            // 
            lblOnizleme.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            lblOnizleme.Appearance.ForeColor = System.Drawing.Color.FromArgb(63, 81, 181);
            lblOnizleme.Appearance.Options.UseFont = true;
            lblOnizleme.Appearance.Options.UseForeColor = true;
            lblOnizleme.Location = new System.Drawing.Point(10, 10);
            lblOnizleme.Name = "lblOnizleme";
            lblOnizleme.Size = new System.Drawing.Size(135, 25);
            lblOnizleme.TabIndex = 0;
            lblOnizleme.Text = "Servis Adı";
            // 
            // panelButtons
            // 
            panelButtons.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            panelButtons.Controls.Add(btnCancel);
            panelButtons.Controls.Add(btnOk);
            panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            panelButtons.Location = new System.Drawing.Point(0, 700);
            panelButtons.Name = "panelButtons";
            panelButtons.Size = new System.Drawing.Size(1000, 60);
            panelButtons.TabIndex = 6;
            // 
            // btnCancel
            // 
            btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnCancel.Appearance.Options.UseFont = true;
            btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnCancel.Location = new System.Drawing.Point(870, 15);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new System.Drawing.Size(110, 35);
            btnCancel.TabIndex = 1;
            btnCancel.Text = "İptal";
            // 
            // btnOk
            // 
            btnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            btnOk.Appearance.Options.UseFont = true;
            btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            btnOk.Location = new System.Drawing.Point(750, 15);
            btnOk.Name = "btnOk";
            btnOk.Size = new System.Drawing.Size(110, 35);
            btnOk.TabIndex = 0;
            btnOk.Text = "Kur";
            btnOk.Click += btnOk_Click;
            // 
            // ServisEkleForm
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(1000, 760);
            Controls.Add(panelButtons);
            Controls.Add(panelOnizleme);
            Controls.Add(panelParametreler);
            Controls.Add(panelSirketler);
            Controls.Add(panelKapsam);
            Controls.Add(panelServisTipi);
            Controls.Add(panelHeader);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            MaximizeBox = true;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(980, 640);
            Name = "ServisEkleForm";
            SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Servis Kurulum";
            ((System.ComponentModel.ISupportInitialize)(panelHeader)).EndInit();
            panelHeader.ResumeLayout(false);
            panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelServisTipi)).EndInit();
            panelServisTipi.ResumeLayout(false);
            panelServisTipi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(cmbServisTipi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelKapsam)).EndInit();
            panelKapsam.ResumeLayout(false);
            panelKapsam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(tsTekServisAll.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelSirketler)).EndInit();
            panelSirketler.ResumeLayout(false);
            panelSirketler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelSirketButtons)).EndInit();
            panelSirketButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(panelParametreler)).EndInit();
            panelParametreler.ResumeLayout(false);
            panelParametreler.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(panelOnizleme)).EndInit();
            panelOnizleme.ResumeLayout(false);
            panelOnizleme.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(memoPreview.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelButtons)).EndInit();
            panelButtons.ResumeLayout(false);
            ResumeLayout(false);

        }
    }
}
