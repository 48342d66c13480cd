namespace QuantumServisControl.Formlar
{
    partial class IlkKurulumForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.panelHeader = new System.Windows.Forms.Panel();
            this.picLogo = new System.Windows.Forms.PictureBox();
            this.lblBaslik = new DevExpress.XtraEditors.LabelControl();
            this.lblAciklama = new DevExpress.XtraEditors.LabelControl();
            this.groupConnectionString = new DevExpress.XtraEditors.GroupControl();
            this.txtConnectionString = new DevExpress.XtraEditors.MemoEdit();
            this.groupSettings = new DevExpress.XtraEditors.GroupControl();
            this.txtSettingsOnizleme = new DevExpress.XtraEditors.MemoEdit();
            this.txtSettingsDosyasi = new DevExpress.XtraEditors.TextEdit();
            this.btnSettingsDosyasiSec = new DevExpress.XtraEditors.SimpleButton();
            this.lblSettingsDosyasi = new DevExpress.XtraEditors.LabelControl();
            this.groupLisans = new DevExpress.XtraEditors.GroupControl();
            this.txtLisansDosyasi = new DevExpress.XtraEditors.TextEdit();
            this.btnLisansDosyasiSec = new DevExpress.XtraEditors.SimpleButton();
            this.lblLisansDosyasi = new DevExpress.XtraEditors.LabelControl();
            this.btnKaydet = new DevExpress.XtraEditors.SimpleButton();
            this.btnIptal = new DevExpress.XtraEditors.SimpleButton();
            this.panelHeader.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupConnectionString)).BeginInit();
            this.groupConnectionString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectionString.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).BeginInit();
            this.groupSettings.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsOnizleme.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsDosyasi.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLisans)).BeginInit();
            this.groupLisans.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLisansDosyasi.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelHeader
            // 
            this.panelHeader.BackColor = System.Drawing.Color.FromArgb(15, 40, 75);
            this.panelHeader.Controls.Add(this.picLogo);
            this.panelHeader.Controls.Add(this.lblBaslik);
            this.panelHeader.Controls.Add(this.lblAciklama);
            this.panelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHeader.Location = new System.Drawing.Point(0, 0);
            this.panelHeader.Name = "panelHeader";
            this.panelHeader.Size = new System.Drawing.Size(991, 120);
            this.panelHeader.TabIndex = 0;
            // 
            // picLogo
            // 
            this.picLogo.Image = global::QuantumServisControl.Properties.Resources.Logo;
            this.picLogo.Location = new System.Drawing.Point(14, 25);
            this.picLogo.Name = "picLogo";
            this.picLogo.Size = new System.Drawing.Size(100, 83);
            this.picLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picLogo.TabIndex = 3;
            this.picLogo.TabStop = false;
            // 
            // lblBaslik
            // 
            this.lblBaslik.Appearance.Font = new System.Drawing.Font("Segoe UI", 24F, System.Drawing.FontStyle.Bold);
            this.lblBaslik.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblBaslik.Appearance.Options.UseFont = true;
            this.lblBaslik.Appearance.Options.UseForeColor = true;
            this.lblBaslik.Location = new System.Drawing.Point(161, 25);
            this.lblBaslik.Name = "lblBaslik";
            this.lblBaslik.Size = new System.Drawing.Size(451, 54);
            this.lblBaslik.TabIndex = 1;
            this.lblBaslik.Text = "Quantum Servis Kontrol";
            // 
            // lblAciklama
            // 
            this.lblAciklama.Appearance.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.lblAciklama.Appearance.ForeColor = System.Drawing.Color.FromArgb(230, 240, 255);
            this.lblAciklama.Appearance.Options.UseFont = true;
            this.lblAciklama.Appearance.Options.UseForeColor = true;
            this.lblAciklama.Location = new System.Drawing.Point(161, 85);
            this.lblAciklama.Name = "lblAciklama";
            this.lblAciklama.Size = new System.Drawing.Size(462, 23);
            this.lblAciklama.TabIndex = 2;
            this.lblAciklama.Text = "Hoş geldiniz! Başlamak için lütfen bağlantı bilgilerinizi giriniz.";
            // 
            // groupConnectionString
            // 
            this.groupConnectionString.Appearance.BackColor = System.Drawing.Color.White;
            this.groupConnectionString.Appearance.Options.UseBackColor = true;
            this.groupConnectionString.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupConnectionString.AppearanceCaption.ForeColor = System.Drawing.Color.FromArgb(33, 150, 243);
            this.groupConnectionString.AppearanceCaption.Options.UseFont = true;
            this.groupConnectionString.AppearanceCaption.Options.UseForeColor = true;
            this.groupConnectionString.Controls.Add(this.txtConnectionString);
            this.groupConnectionString.Location = new System.Drawing.Point(18, 160);
            this.groupConnectionString.Margin = new System.Windows.Forms.Padding(6);
            this.groupConnectionString.Name = "groupConnectionString";
            this.groupConnectionString.Size = new System.Drawing.Size(961, 276);
            this.groupConnectionString.TabIndex = 1;
            this.groupConnectionString.Text = "📊 Connection String (Entity Framework)";
            // 
            // txtConnectionString
            // 
            this.txtConnectionString.Location = new System.Drawing.Point(19, 41);
            this.txtConnectionString.Margin = new System.Windows.Forms.Padding(6);
            this.txtConnectionString.Name = "txtConnectionString";
            this.txtConnectionString.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.txtConnectionString.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtConnectionString.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            this.txtConnectionString.Properties.Appearance.Options.UseBackColor = true;
            this.txtConnectionString.Properties.Appearance.Options.UseFont = true;
            this.txtConnectionString.Properties.Appearance.Options.UseForeColor = true;
            this.txtConnectionString.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtConnectionString.Size = new System.Drawing.Size(934, 226);
            this.txtConnectionString.TabIndex = 0;
            // 
            // groupSettings
            // 
            this.groupSettings.Appearance.BackColor = System.Drawing.Color.White;
            this.groupSettings.Appearance.Options.UseBackColor = true;
            this.groupSettings.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupSettings.AppearanceCaption.ForeColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.groupSettings.AppearanceCaption.Options.UseFont = true;
            this.groupSettings.AppearanceCaption.Options.UseForeColor = true;
            this.groupSettings.Controls.Add(this.txtSettingsOnizleme);
            this.groupSettings.Controls.Add(this.txtSettingsDosyasi);
            this.groupSettings.Controls.Add(this.btnSettingsDosyasiSec);
            this.groupSettings.Controls.Add(this.lblSettingsDosyasi);
            this.groupSettings.Location = new System.Drawing.Point(25, 475);
            this.groupSettings.Margin = new System.Windows.Forms.Padding(4);
            this.groupSettings.Name = "groupSettings";
            this.groupSettings.Size = new System.Drawing.Size(946, 200);
            this.groupSettings.TabIndex = 2;
            this.groupSettings.Text = "📁 Settings Dosyası (settings.cfg)";
            // 
            // txtSettingsOnizleme
            // 
            this.txtSettingsOnizleme.Location = new System.Drawing.Point(12, 125);
            this.txtSettingsOnizleme.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingsOnizleme.Name = "txtSettingsOnizleme";
            this.txtSettingsOnizleme.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.txtSettingsOnizleme.Properties.Appearance.Font = new System.Drawing.Font("Consolas", 9F);
            this.txtSettingsOnizleme.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtSettingsOnizleme.Properties.Appearance.Options.UseBackColor = true;
            this.txtSettingsOnizleme.Properties.Appearance.Options.UseFont = true;
            this.txtSettingsOnizleme.Properties.Appearance.Options.UseForeColor = true;
            this.txtSettingsOnizleme.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.txtSettingsOnizleme.Properties.ReadOnly = true;
            this.txtSettingsOnizleme.Size = new System.Drawing.Size(906, 63);
            this.txtSettingsOnizleme.TabIndex = 3;
            // 
            // txtSettingsDosyasi
            // 
            this.txtSettingsDosyasi.Location = new System.Drawing.Point(102, 69);
            this.txtSettingsDosyasi.Margin = new System.Windows.Forms.Padding(4);
            this.txtSettingsDosyasi.Name = "txtSettingsDosyasi";
            this.txtSettingsDosyasi.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.txtSettingsDosyasi.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtSettingsDosyasi.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtSettingsDosyasi.Properties.Appearance.Options.UseBackColor = true;
            this.txtSettingsDosyasi.Properties.Appearance.Options.UseFont = true;
            this.txtSettingsDosyasi.Properties.Appearance.Options.UseForeColor = true;
            this.txtSettingsDosyasi.Properties.ReadOnly = true;
            this.txtSettingsDosyasi.Size = new System.Drawing.Size(646, 26);
            this.txtSettingsDosyasi.TabIndex = 1;
            // 
            // btnSettingsDosyasiSec
            // 
            this.btnSettingsDosyasiSec.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 152, 0);
            this.btnSettingsDosyasiSec.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnSettingsDosyasiSec.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnSettingsDosyasiSec.Appearance.Options.UseBackColor = true;
            this.btnSettingsDosyasiSec.Appearance.Options.UseFont = true;
            this.btnSettingsDosyasiSec.Appearance.Options.UseForeColor = true;
            this.btnSettingsDosyasiSec.Location = new System.Drawing.Point(756, 69);
            this.btnSettingsDosyasiSec.Margin = new System.Windows.Forms.Padding(4);
            this.btnSettingsDosyasiSec.Name = "btnSettingsDosyasiSec";
            this.btnSettingsDosyasiSec.Size = new System.Drawing.Size(162, 30);
            this.btnSettingsDosyasiSec.TabIndex = 2;
            this.btnSettingsDosyasiSec.Text = "📂 Dosya Seç";
            this.btnSettingsDosyasiSec.Click += new System.EventHandler(this.btnSettingsDosyasiSec_Click);
            // 
            // lblSettingsDosyasi
            // 
            this.lblSettingsDosyasi.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblSettingsDosyasi.Appearance.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblSettingsDosyasi.Appearance.Options.UseFont = true;
            this.lblSettingsDosyasi.Appearance.Options.UseForeColor = true;
            this.lblSettingsDosyasi.Location = new System.Drawing.Point(12, 75);
            this.lblSettingsDosyasi.Margin = new System.Windows.Forms.Padding(4);
            this.lblSettingsDosyasi.Name = "lblSettingsDosyasi";
            this.lblSettingsDosyasi.Size = new System.Drawing.Size(82, 20);
            this.lblSettingsDosyasi.TabIndex = 0;
            this.lblSettingsDosyasi.Text = "Dosya Yolu:";
            // 
            // groupLisans
            // 
            this.groupLisans.Appearance.BackColor = System.Drawing.Color.White;
            this.groupLisans.Appearance.Options.UseBackColor = true;
            this.groupLisans.AppearanceCaption.Font = new System.Drawing.Font("Segoe UI", 10F, System.Drawing.FontStyle.Bold);
            this.groupLisans.AppearanceCaption.ForeColor = System.Drawing.Color.FromArgb(156, 39, 176);
            this.groupLisans.AppearanceCaption.Options.UseFont = true;
            this.groupLisans.AppearanceCaption.Options.UseForeColor = true;
            this.groupLisans.Controls.Add(this.txtLisansDosyasi);
            this.groupLisans.Controls.Add(this.btnLisansDosyasiSec);
            this.groupLisans.Controls.Add(this.lblLisansDosyasi);
            this.groupLisans.Location = new System.Drawing.Point(25, 683);
            this.groupLisans.Margin = new System.Windows.Forms.Padding(4);
            this.groupLisans.Name = "groupLisans";
            this.groupLisans.Size = new System.Drawing.Size(946, 104);
            this.groupLisans.TabIndex = 5;
            this.groupLisans.Text = "🔐 Lisans Dosyası (SettingsLicanseNew.dll)";
            // 
            // txtLisansDosyasi
            // 
            this.txtLisansDosyasi.Location = new System.Drawing.Point(102, 52);
            this.txtLisansDosyasi.Margin = new System.Windows.Forms.Padding(4);
            this.txtLisansDosyasi.Name = "txtLisansDosyasi";
            this.txtLisansDosyasi.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
            this.txtLisansDosyasi.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.txtLisansDosyasi.Properties.Appearance.ForeColor = System.Drawing.Color.FromArgb(80, 80, 80);
            this.txtLisansDosyasi.Properties.Appearance.Options.UseBackColor = true;
            this.txtLisansDosyasi.Properties.Appearance.Options.UseFont = true;
            this.txtLisansDosyasi.Properties.Appearance.Options.UseForeColor = true;
            this.txtLisansDosyasi.Properties.ReadOnly = true;
            this.txtLisansDosyasi.Size = new System.Drawing.Size(646, 26);
            this.txtLisansDosyasi.TabIndex = 1;
            // 
            // btnLisansDosyasiSec
            // 
            this.btnLisansDosyasiSec.Appearance.BackColor = System.Drawing.Color.FromArgb(156, 39, 176);
            this.btnLisansDosyasiSec.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.btnLisansDosyasiSec.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnLisansDosyasiSec.Appearance.Options.UseBackColor = true;
            this.btnLisansDosyasiSec.Appearance.Options.UseFont = true;
            this.btnLisansDosyasiSec.Appearance.Options.UseForeColor = true;
            this.btnLisansDosyasiSec.Location = new System.Drawing.Point(756, 52);
            this.btnLisansDosyasiSec.Margin = new System.Windows.Forms.Padding(4);
            this.btnLisansDosyasiSec.Name = "btnLisansDosyasiSec";
            this.btnLisansDosyasiSec.Size = new System.Drawing.Size(162, 30);
            this.btnLisansDosyasiSec.TabIndex = 2;
            this.btnLisansDosyasiSec.Text = "📂 Dosya Seç";
            this.btnLisansDosyasiSec.Click += new System.EventHandler(this.btnLisansDosyasiSec_Click);
            // 
            // lblLisansDosyasi
            // 
            this.lblLisansDosyasi.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Bold);
            this.lblLisansDosyasi.Appearance.ForeColor = System.Drawing.Color.FromArgb(100, 100, 100);
            this.lblLisansDosyasi.Appearance.Options.UseFont = true;
            this.lblLisansDosyasi.Appearance.Options.UseForeColor = true;
            this.lblLisansDosyasi.Location = new System.Drawing.Point(12, 58);
            this.lblLisansDosyasi.Margin = new System.Windows.Forms.Padding(4);
            this.lblLisansDosyasi.Name = "lblLisansDosyasi";
            this.lblLisansDosyasi.Size = new System.Drawing.Size(82, 20);
            this.lblLisansDosyasi.TabIndex = 0;
            this.lblLisansDosyasi.Text = "Dosya Yolu:";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Appearance.BackColor = System.Drawing.Color.FromArgb(76, 175, 80);
            this.btnKaydet.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F, System.Drawing.FontStyle.Bold);
            this.btnKaydet.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnKaydet.Appearance.Options.UseBackColor = true;
            this.btnKaydet.Appearance.Options.UseFont = true;
            this.btnKaydet.Appearance.Options.UseForeColor = true;
            this.btnKaydet.Location = new System.Drawing.Point(656, 795);
            this.btnKaydet.Margin = new System.Windows.Forms.Padding(4);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(154, 42);
            this.btnKaydet.TabIndex = 3;
            this.btnKaydet.Text = "✓ Kaydet";
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // btnIptal
            // 
            this.btnIptal.Appearance.BackColor = System.Drawing.Color.FromArgb(158, 158, 158);
            this.btnIptal.Appearance.Font = new System.Drawing.Font("Segoe UI", 11F);
            this.btnIptal.Appearance.ForeColor = System.Drawing.Color.White;
            this.btnIptal.Appearance.Options.UseBackColor = true;
            this.btnIptal.Appearance.Options.UseFont = true;
            this.btnIptal.Appearance.Options.UseForeColor = true;
            this.btnIptal.Location = new System.Drawing.Point(818, 795);
            this.btnIptal.Margin = new System.Windows.Forms.Padding(4);
            this.btnIptal.Name = "btnIptal";
            this.btnIptal.Size = new System.Drawing.Size(153, 42);
            this.btnIptal.TabIndex = 4;
            this.btnIptal.Text = "✕ İptal";
            this.btnIptal.Click += new System.EventHandler(this.btnIptal_Click);
            // 
            // IlkKurulumForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(245, 245, 245);
            this.ClientSize = new System.Drawing.Size(991, 850);
            this.Controls.Add(this.btnIptal);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.groupLisans);
            this.Controls.Add(this.groupSettings);
            this.Controls.Add(this.groupConnectionString);
            this.Controls.Add(this.panelHeader);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IlkKurulumForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Quantum Servis Kontrol - İlk Kurulum";
            this.Load += new System.EventHandler(this.IlkKurulumForm_Load);
            this.panelHeader.ResumeLayout(false);
            this.panelHeader.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupConnectionString)).EndInit();
            this.groupConnectionString.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtConnectionString.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupSettings)).EndInit();
            this.groupSettings.ResumeLayout(false);
            this.groupSettings.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsOnizleme.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSettingsDosyasi.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupLisans)).EndInit();
            this.groupLisans.ResumeLayout(false);
            this.groupLisans.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtLisansDosyasi.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelHeader;
        private DevExpress.XtraEditors.LabelControl lblIcon;
        private DevExpress.XtraEditors.LabelControl lblBaslik;
        private DevExpress.XtraEditors.LabelControl lblAciklama;
        private DevExpress.XtraEditors.GroupControl groupConnectionString;
        private DevExpress.XtraEditors.MemoEdit txtConnectionString;
        private DevExpress.XtraEditors.GroupControl groupSettings;
        private DevExpress.XtraEditors.LabelControl lblSettingsDosyasi;
        private DevExpress.XtraEditors.TextEdit txtSettingsDosyasi;
        private DevExpress.XtraEditors.SimpleButton btnSettingsDosyasiSec;
        private DevExpress.XtraEditors.GroupControl groupLisans;
        private DevExpress.XtraEditors.LabelControl lblLisansDosyasi;
        private DevExpress.XtraEditors.TextEdit txtLisansDosyasi;
        private DevExpress.XtraEditors.SimpleButton btnLisansDosyasiSec;
        private DevExpress.XtraEditors.SimpleButton btnKaydet;
        private DevExpress.XtraEditors.SimpleButton btnIptal;
        private System.Windows.Forms.PictureBox picLogo;
        private DevExpress.XtraEditors.MemoEdit txtSettingsOnizleme;
    }
}
