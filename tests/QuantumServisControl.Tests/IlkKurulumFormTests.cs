/*
 * xUnit tests that drive IlkKurulumForm as a user would. Fields are found by control name and
 * filled in, Kaydet is clicked through ArayuzleCalistir, and then the files under Ayarlar and Logs
 * are checked. The tests cover wrapping a plain connection string into an Entity Framework one,
 * copying the settings and licence files, and masking the password in logs. They also check that
 * nothing is written when input is missing and that XML or metadata input is kept unchanged.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using DevExpress.XtraEditors;
using QuantumServisControl.Formlar;
using Xunit;
using static QuantumServisControl.Tests.Yardimci;

namespace QuantumServisControl.Tests
{
    public class IlkKurulumFormTests : KlasorTesti
    {
        private readonly string _settings;
        private readonly string _lisans;

        public IlkKurulumFormTests()
        {
            // These are the sources for the settings and licence fields; their contents are
            // compared after the copy.
            _settings = GeciciDosya("sunucu=1");
            _lisans = GeciciDosya("lisans");
        }

        /// <summary>Kullanıcı gibi doldurup Kaydet'e basar; formu döner.</summary>
        private IlkKurulumForm Kaydet(string baglanti, string settings, string lisans)
        {
            var form = new IlkKurulumForm();
            // Show rather than ShowDialog, so the test keeps control and can fill in the fields.
            form.Show();
            // Null leaves the memo with its initial text.
            if (baglanti != null)
                Alan<MemoEdit>(form, "txtConnectionString").Text = baglanti;
            Alan<TextEdit>(form, "txtSettingsDosyasi").Text = settings;
            Alan<TextEdit>(form, "txtLisansDosyasi").Text = lisans;
            ArayuzleCalistir(() => Alan<SimpleButton>(form, "btnKaydet").PerformClick());
            return form;
        }

        private static XElement KayitliBaglanti()
        {
            return XDocument.Load(Yol("Ayarlar", "connectionstring.xml")).Root.Element("add");
        }

        [Fact]
        public void Kaydet_BaglantiyiSarar_DosyalariKopyalar_SifreyiGizler()
        {
            var form = Kaydet("Data Source=.;Initial Catalog=Erp;User Id=sa;Password=gizli123", _settings, _lisans);

            Assert.Equal(DialogResult.OK, form.DialogResult);
            var add = KayitliBaglanti();
            Assert.Equal("Erp_EntitiyEntities", (string)add.Attribute("name"));
            Assert.Equal("System.Data.EntityClient", (string)add.Attribute("providerName"));
            // A plain ADO.NET string is wrapped with the ErpEntityModel csdl/ssdl/msl metadata and
            // the SqlClient provider, and the original string is put in quotes.
            Assert.Equal("metadata=res://*/ErpEntityModel.csdl|res://*/ErpEntityModel.ssdl|res://*/ErpEntityModel.msl;provider=System.Data.SqlClient;provider connection string=\"Data Source=.;Initial Catalog=Erp;User Id=sa;Password=gizli123\"",
                (string)add.Attribute("connectionString"));
            Assert.Equal("sunucu=1", File.ReadAllText(Yol("Ayarlar", "settings.cfg")));
            // The licence file is copied under the fixed name SettingsLicanseNew.dll.
            Assert.Equal("lisans", File.ReadAllText(Yol("Ayarlar", "SettingsLicanseNew.dll")));
            var loglar = Directory.GetFiles(Yol("Logs")).Select(File.ReadAllText).ToList();
            // At least one log holds the masked password and none holds the real one.
            Assert.Contains(loglar, l => l.Contains("Password=***"));
            Assert.DoesNotContain(loglar, l => l.Contains("gizli123"));
        }

        [Fact]
        public void EksikBilgi_HicbirSeyYazmaz_IptalKapatir()
        {
            // Yer tutucu metin olduğu gibi kalır.
            Kaydet(null, _settings, _lisans).Dispose();
            // Each call leaves out one input; the asserts below show that none of the three cases
            // writes anything, not even a log.
            Kaydet("Server=.;Database=X", "", _lisans).Dispose();
            Kaydet("Server=.;Database=X", _settings, "").Dispose();
            Assert.False(Directory.Exists(Yol("Ayarlar")));
            Assert.False(Directory.Exists(Yol("Logs")));

            var form = new IlkKurulumForm();
            form.Show();
            Alan<SimpleButton>(form, "btnIptal").PerformClick();
            // Cancel gives DialogResult.Cancel, and afterwards the form is no longer visible.
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            Assert.False(form.Visible);
        }

        [Fact]
        public void XmlVeMetadataGirdisi_OlduguGibiYazilir()
        {
            const string xml = "<connectionStrings><add name=\"A\" connectionString=\"x\" /></connectionStrings>";
            // Spaces around XML input are trimmed and the XML is stored as given; TrimStart
            // removes a byte order mark the file may begin with.
            Kaydet("  " + xml + "  ", _settings, _lisans);
            Assert.Equal(xml, File.ReadAllText(Yol("Ayarlar", "connectionstring.xml")).TrimStart('\uFEFF'));

            const string metadata = "metadata=res://*/M.csdl;provider=System.Data.SqlClient;provider connection string=\"Server=.\"";
            // Input that already starts with metadata= becomes the connectionString attribute
            // without being wrapped again.
            Kaydet(metadata, _settings, _lisans);
            Assert.Equal(metadata, (string)KayitliBaglanti().Attribute("connectionString"));
        }
    }
}
