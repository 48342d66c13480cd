/*
 * Collects an Entity Framework connection string and two user-chosen files during first setup,
 * then stores them in an "Ayarlar" folder beside the executable. The Load handler fills the
 * connection box with sample text, and the two browse buttons put chosen paths into read-only
 * boxes, with the settings file also previewed. Saving checks all three inputs, normalizes the
 * connection string, writes it to connectionstring.xml through AppConfigConnectionStringKaydet and
 * CreateConnectionStringXml, then copies both files under fixed names. Each step logs to a daily
 * file under "Logs" with password values masked, and the dialog returns OK only after every step
 * succeeds.
 */
using DevExpress.XtraEditors;
using System;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace QuantumServisControl.Formlar
{
    public partial class IlkKurulumForm : Form
    {
        public IlkKurulumForm()
        {
            InitializeComponent();
        }

        private void IlkKurulumForm_Load(object sender, EventArgs e)
        {
            // The sample is real text, not a hint. btnKaydet_Click rejects any input that still
            // contains its opening phrase, so the user must replace it rather than append to it.
            txtConnectionString.Text = "Connection string'i buraya yapıştırın...\n\nÖrnek:\nmetadata=res://*/ErpEntityModel.csdl|res://*/ErpEntityModel.ssdl|res://*/ErpEntityModel.msl;provider=System.Data.SqlClient;provider connection string=\"data source=localhost;initial catalog=Erp_Entitiy;persist security info=True;user id=sa;password=1;MultipleActiveResultSets=True;App=EntityFramework\"";
        }

        private void btnSettingsDosyasiSec_Click(object sender, EventArgs e)
        {
            // settings.cfg dosyası seç
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                // The .cfg entry is listed first, so it is the default filter. Any chosen file is
                // later copied as settings.cfg, whatever its own name.
                ofd.Filter = "Config Dosyaları (*.cfg)|*.cfg|Tüm Dosyalar (*.*)|*.*";
                ofd.Title = "Settings.cfg Dosyası Seç";
                
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // The path is set before the read, so it stays selected even when the preview
                    // fails. The same read error may then come back from File.Copy on save.
                    txtSettingsDosyasi.Text = ofd.FileName;
                    
                    // Dosya içeriğini önizle
                    try
                    {
                        string icerik = File.ReadAllText(ofd.FileName);
                        txtSettingsOnizleme.Text = icerik;
                    }
                    catch (Exception ex)
                    {
                        // On failure the preview box is not touched, so it keeps whatever text it
                        // held before.
                        MessageBox.Show("Dosya okunamadı: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }
        }

        private void btnLisansDosyasiSec_Click(object sender, EventArgs e)
        {
            // SettingsLicanseNew.dll dosyası seç
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Filter = "DLL Dosyaları (*.dll)|*.dll|Tüm Dosyalar (*.*)|*.*";
                ofd.Title = "SettingsLicanseNew.dll Dosyası Seç";
                
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    // Only the path is recorded. The file is neither opened nor checked here, so
                    // the first time anyone finds out whether it exists is when File.Copy runs on
                    // save.
                    txtLisansDosyasi.Text = ofd.FileName;
                }
            }
        }

        /// <summary>
        /// Checks run in a fixed order: connection string, then settings path, then license path.
        /// The first failure shows one warning and returns, so nothing is written unless all three
        /// pass.
        /// </summary>
        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Validasyon
            if (string.IsNullOrWhiteSpace(txtConnectionString.Text) || 
                txtConnectionString.Text.Contains("Connection string'i buraya"))
            {
                MessageBox.Show("Lütfen connection string'i giriniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtSettingsDosyasi.Text))
            {
                MessageBox.Show("Lütfen settings.cfg dosyasını seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            if (string.IsNullOrWhiteSpace(txtLisansDosyasi.Text))
            {
                MessageBox.Show("Lütfen SettingsLicanseNew.dll dosyasını seçiniz!", "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            try
            {
                // Connection string'i kaydet
                string entityConnectionString = NormalizeEntityConnectionString(txtConnectionString.Text);
                // The connection file is written before either copy. If a copy fails after this,
                // connectionstring.xml is already in place even though the dialog stays open.
                AppConfigConnectionStringKaydet(entityConnectionString);

                // Ayarlar klasörünü oluştur
                string ayarlarKlasoru = Path.Combine(Application.StartupPath, "Ayarlar");
                Directory.CreateDirectory(ayarlarKlasoru);

                // Settings dosyasını kopyala
                string hedefSettingsYolu = Path.Combine(ayarlarKlasoru, "settings.cfg");
                // Passing true lets a repeated setup overwrite the earlier copy instead of failing
                // because the file already exists.
                File.Copy(txtSettingsDosyasi.Text, hedefSettingsYolu, true);

                // Lisans DLL dosyasını kopyala
                string hedefLisansYolu = Path.Combine(ayarlarKlasoru, "SettingsLicanseNew.dll");
                File.Copy(txtLisansDosyasi.Text, hedefLisansYolu, true);

                MessageBox.Show("Kurulum başarıyla tamamlandı!", "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
                
                // Setting DialogResult before Close lets a caller using ShowDialog see OK. The
                // catch path below leaves the form open so the user can correct the input and
                // retry.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Kurulum sırasında hata oluştu: " + ex.Message, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Appends one timestamped line to a file named with the current yyyy-MM-dd, so every call
        /// on the same day shares one file. The empty catch means a logging failure never
        /// interrupts setup.
        /// </summary>
        private void LogConnectionStringIslem(string mesaj)
        {
            try
            {
                string logKlasoru = System.IO.Path.Combine(Application.StartupPath, "Logs");
                System.IO.Directory.CreateDirectory(logKlasoru);
                string logDosyasi = System.IO.Path.Combine(logKlasoru, $"IlkKurulum_{DateTime.Now:yyyy-MM-dd}.log");
                
                string logMesaj = $"[{DateTime.Now:yyyy-MM-dd HH:mm:ss}] {mesaj}{Environment.NewLine}";
                System.IO.File.AppendAllText(logDosyasi, logMesaj);
            }
            catch
            {
                // Log yazılamadı
            }
        }

        private static string SifreyiGizle(string metin)
        {
            if (string.IsNullOrEmpty(metin))
            {
                return metin;
            }

            // The pattern matches "password" or "pwd" in any case, with optional spaces around
            // "=", and replaces the value up to a semicolon, double quote or ampersand. For
            // example, "user id=x;Password = abc;Timeout=5" becomes "user
            // id=x;Password=***;Timeout=5": $1 keeps the keyword's original case, and the spaces
            // are dropped.
            return Regex.Replace(metin, @"(password|pwd)\s*=\s*[^;""&]*", "$1=***", RegexOptions.IgnoreCase);
        }

        private void AppConfigConnectionStringKaydet(string connectionString)
        {
            try
            {
                LogConnectionStringIslem("=== İLK KURULUM CONNECTION STRING KAYDETME BAŞLADI ===");
                // The null-conditional makes a null input log a length of 0 instead of throwing.
                LogConnectionStringIslem($"Girilen connection string uzunluğu: {connectionString?.Length ?? 0}");
                LogConnectionStringIslem("Girilen connection string içeriği:\n" + SifreyiGizle(connectionString));
                
                // Ham veri kaydet
                try
                {
                    string logKlasoru = System.IO.Path.Combine(Application.StartupPath, "Logs");
                    System.IO.Directory.CreateDirectory(logKlasoru);
                    // The name carries the time down to the second, so each save writes a new
                    // file, though two saves within the same second share one. This block has its
                    // own try, so a failure here is only logged and the XML is still written.
                    string rawVerilerDosyasi = System.IO.Path.Combine(logKlasoru, $"RawInput_{DateTime.Now:yyyy-MM-dd_HH-mm-ss}.txt");
                    System.IO.File.WriteAllText(rawVerilerDosyasi, SifreyiGizle(connectionString));
                    LogConnectionStringIslem($"Ham veri dosyaya kaydedildi: {rawVerilerDosyasi}");
                }
                catch (Exception ex)
                {
                    LogConnectionStringIslem($"Ham veri kaydetme hatası: {ex.Message}");
                }
                
                string ayarlarKlasoru = System.IO.Path.Combine(Application.StartupPath, "Ayarlar");
                System.IO.Directory.CreateDirectory(ayarlarKlasoru);
                
                LogConnectionStringIslem($"Ayarlar klasörü: {ayarlarKlasoru}");

                string connectionStringXmlPath = System.IO.Path.Combine(ayarlarKlasoru, "connectionstring.xml");
                LogConnectionStringIslem($"connectionstring.xml dosyası oluşturuluyor: {connectionStringXmlPath}");
                
                // Genel connectionstring.xml dosyası oluştur
                CreateConnectionStringXml(connectionStringXmlPath, connectionString);
                
                LogConnectionStringIslem($"✓ connectionstring.xml dosyası başarıyla oluşturuldu: {connectionStringXmlPath}");
                LogConnectionStringIslem($"İLK KURULUM TAMAMLANDI - Servisler bu connectionstring.xml'den connection string'leri okuyacak");
                LogConnectionStringIslem("=== İLK KURULUM CONNECTION STRING KAYDETME TAMAMLANDI ===");
            }
            catch (Exception ex)
            {
                LogConnectionStringIslem($"HATA: connectionstring.xml dosyası oluşturulurken hata: {ex.Message}");
                LogConnectionStringIslem($"HATA Stack Trace: {ex.StackTrace}");
                // The new exception carries only the message, with no inner exception, so the
                // stack trace survives only in the log line above. btnKaydet_Click catches it and
                // shows the message.
                throw new Exception("connectionstring.xml dosyası oluşturulurken hata: " + ex.Message);
            }
        }

        private void CreateConnectionStringXml(string connectionStringXmlPath, string connectionString)
        {
            try
            {
                // The branch below tests the trimmed input for a leading "<connectionStrings>"
                // with exact case and no attributes on the tag. A tag with attributes or different
                // casing falls into the wrapping branch and is stored as one attribute value.
                LogConnectionStringIslem("--- connectionstring.xml oluşturma başladı ---");
                
                // Form'dan gelen connection string'i direkt dosya olarak yaz
                // Format otomatik tespit ediliyor: XML ise XML olarak, single ise XML'e wrap ederek
                
                if (connectionString.Trim().StartsWith("<connectionStrings>"))
                {
                    // XML formatında zaten connection string'ler var, direkt kaydet
                    LogConnectionStringIslem("XML formatında connection string kaydediliyor...");
                    // Pre-formatted XML is written as given, without being parsed, so its
                    // well-formedness is not checked here.
                    System.IO.File.WriteAllText(connectionStringXmlPath, connectionString.Trim(), System.Text.Encoding.UTF8);
                    LogConnectionStringIslem("XML formatında connection string kaydedildi");
                }
                else
                {
                    // Tek bir connection string var, XML'e wrap et
                    LogConnectionStringIslem("Tek connection string XML formatında kaydediliyor...");
                    
                    // XML dokümanı oluştur
                    System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
                    
                    // XML deklarasyonu
                    System.Xml.XmlDeclaration xmlDeclaration = doc.CreateXmlDeclaration("1.0", "utf-8", null);
                    doc.AppendChild(xmlDeclaration);
                    
                    // Root element
                    System.Xml.XmlElement root = doc.CreateElement("connectionStrings");
                    doc.AppendChild(root);
                    
                    // Erp_EntitiyEntities için connection string
                    System.Xml.XmlElement addElement = doc.CreateElement("add");
                    // The wrapping branch always produces a single entry with this fixed name and
                    // the EntityClient provider, whatever the input contained.
                    addElement.SetAttribute("name", "Erp_EntitiyEntities");
                    // On save, the quotes around the provider connection string are written
                    // escaped as &quot;. Stopping the mask at '&' keeps that escape intact when
                    // the read-back content is logged.
                    addElement.SetAttribute("connectionString", connectionString);
                    addElement.SetAttribute("providerName", "System.Data.EntityClient");
                    root.AppendChild(addElement);
                    
                    // Dosyaya kaydet
                    doc.Save(connectionStringXmlPath);
                    LogConnectionStringIslem($"Tek connection string XML formatında kaydedildi: Erp_EntitiyEntities");
                }
                
                // XML dosyasını kontrol et
                string kaydedilenIcerik = System.IO.File.ReadAllText(connectionStringXmlPath);
                // The file is read back so that the log shows what is actually on disk, including
                // any escaping that XmlDocument applied while saving.
                LogConnectionStringIslem($"Kaydedilen dosya boyutu: {kaydedilenIcerik.Length} karakter");
                LogConnectionStringIslem($"Kaydedilen içerik:\n{SifreyiGizle(kaydedilenIcerik)}");
                LogConnectionStringIslem("--- connectionstring.xml oluşturma tamamlandı ---");
            }
            catch (Exception ex)
            {
                LogConnectionStringIslem($"✗ connectionstring.xml oluşturma hatası: {ex.Message}");
                LogConnectionStringIslem($"✗ Hata stack trace: {ex.StackTrace}");
                // A bare throw keeps the original stack. AppConfigConnectionStringKaydet then logs
                // the failure again and rewraps it, so one failure produces log entries at both
                // levels.
                throw;
            }
        }

        private void btnIptal_Click(object sender, EventArgs e)
        {
            // Cancel closes the form without writing anything.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Checks run in order: blank input gives an empty string; XML or input starting with
        /// "metadata=" (any case) comes back trimmed; anything containing "Data Source", "data
        /// source" or "Server" (case-sensitive, so "DATA SOURCE" is not matched) is wrapped;
        /// anything else comes back trimmed. For example, "Server=.;Database=X" becomes the
        /// metadata prefix followed by provider connection string="Server=.;Database=X".
        /// </summary>
        private static string NormalizeEntityConnectionString(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return string.Empty;
            }

            // Eğer XML formatındaysa (<connectionStrings> ile başlıyorsa) direkt dön
            if (input.Trim().StartsWith("<connectionStrings>"))
            {
                return input.Trim();
            }

            string trimmed = input.Trim();

            // Eğer zaten metadata ile başlıyorsa aynısını dön
            if (trimmed.StartsWith("metadata=", StringComparison.OrdinalIgnoreCase))
            {
                return trimmed;
            }

            // Eğer sadece SQL connection string ise EF connection string'e dönüştür
            if (trimmed.Contains("Data Source") || trimmed.Contains("Server") || trimmed.Contains("data source"))
            {
                return "metadata=res://*/ErpEntityModel.csdl|res://*/ErpEntityModel.ssdl|res://*/ErpEntityModel.msl;provider=System.Data.SqlClient;provider connection string=\"" + trimmed + "\"";
            }

            return trimmed;
        }
    }
}
