/*
 * Runs Program.ServisKur end to end. ArayuzleCalistir fills ServisEkleForm with ERP and all
 * companies, and notes the download form when it appears. The tests check the settings files and
 * registration written for each company, that nothing is installed when a same-named Windows
 * service belongs to another install, and how a missing service folder is downloaded. For the
 * download, a local HttpListener serves the package at an address written into the runner's app
 * config under ServisPaketAdresi. The constructor adds a bank settings file naming company 001
 * "Alfa".
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using DevExpress.XtraEditors;
using Newtonsoft.Json.Linq;
using QuantumServisControl.Formlar;
using QuantumServisControl.ServisKurulum;
using Xunit;
using static QuantumServisControl.Tests.Yardimci;

namespace QuantumServisControl.Tests
{
    public class ProgramTests : KlasorTesti
    {
        /// <summary>
        /// Set by the UI step when the download form shows up. It is read after the install returns
        /// to reach the form's private item list.
        /// </summary>
        private IndirmeYoneticiFormu _indirme;
        /// <summary>
        /// Makes the HTTP listener thread hold its response until the download form has been seen.
        /// </summary>
        private readonly ManualResetEventSlim _indirmeGoruldu = new ManualResetEventSlim();

        public ProgramTests()
        {
            Yaz("{ \"Sirketler\": [ { \"SirketKodu\": \"001\", \"SirketAdi\": \"Alfa\" } ] }", "QuantumBankaServisi", "Ayarlar", "QuantumBankService_001_Ayar.json");
        }

        /// <summary>Kurulum adımını çalıştırır: ERP seçilir, tüm şirketler işaretlenir, Kur'a basılır.</summary>
        private void ErpKur()
        {
            ArayuzleCalistir(Program.ServisKur, form =>
            {
                var ekle = form as ServisEkleForm;
                // The step runs on every timer tick, so the Result check keeps the form from being
                // filled and submitted again once Kur has produced a result. Index 1 is ERP.
                if (ekle != null && ekle.Result == null)
                {
                    Alan<ComboBoxEdit>(ekle, "cmbServisTipi").SelectedIndex = 1;
                    Alan<SimpleButton>(ekle, "btnTumunuSec").PerformClick();
                    Alan<SimpleButton>(ekle, "btnOk").PerformClick();
                }
                // Seen again on every tick while the form is open, and setting the event again has
                // no further effect.
                if (form is IndirmeYoneticiFormu)
                {
                    _indirme = (IndirmeYoneticiFormu)form;
                    _indirmeGoruldu.Set();
                }
            });
        }

        private static JObject Ayar(string servis)
        {
            var yol = KurulumKlasoru.AyarJsonYolu(servis);
            return File.Exists(yol) ? JObject.Parse(File.ReadAllText(yol)) : null;
        }

        [Fact]
        public void Kurulum_AyarDosyalariniOlusturur_ServisleriKaydeder()
        {
            // The All file lists 002 "Beta" and an unnamed 001. The test expects 001 to get "Alfa"
            // from the bank file.
            Yaz("{ \"Sirketler\": [ { \"SirketKodu\": \"002\", \"SirketAdi\": \"Beta\" }, { \"SirketKodu\": \"001\" } ] }", "QuantumErpServisi", "Ayarlar", "QuantumErpService_All_Ayar.json");

            ErpKur();

            // Each per-company file holds only its own company, the name "code-name" and four ERP
            // job flags. SMS is on and mail is off, since the form's defaults are left untouched.
            var ayar = Ayar("QuantumErpService_002");
            Assert.Equal("002", (string)ayar["Sirketler"].Single()["SirketKodu"]);
            Assert.Equal("002-Beta", (string)ayar["SirketAdi"]);
            // The sort key only pins Sirketler first and SirketAdi last. OrderBy is stable, so the
            // four flags keep their order from the file.
            Assert.Equal(new[] { "Sirketler", "ErpSmsBildirim", "ErpOzelHesapKapat", "ErpUrunAgaciMaliyet", "ErpMailServisi", "SirketAdi" },
                ayar.Properties().Select(p => p.Name).OrderBy(a => a == "Sirketler" ? 0 : a == "SirketAdi" ? 2 : 1));
            Assert.True((bool)ayar["ErpSmsBildirim"] && !(bool)ayar["ErpMailServisi"]);
            Assert.Equal("001-Alfa", (string)Ayar("QuantumErpService_001")["SirketAdi"]);

            var kayitli = JArray.Parse(File.ReadAllText(KurulumKlasoru.KayitDosyaYolu()));
            // The registration also lists the bank service found from its settings file and the
            // existing All service. The entries are sorted by name, so index 2 is 002.
            Assert.Equal(new[] { "QuantumBankService_001", "QuantumErpService_001", "QuantumErpService_002", "QuantumErpService_All" },
                kayitli.Select(k => (string)k["ServiceName"]));
            Assert.Equal("002", (string)kayitli[2]["SirketKodu"]);
        }

        [Fact]
        public void BaskaKurulumunServisAdi_HicbirSeyKurmaz()
        {
            // The service folder is already present, unlike in the download tests, so only the
            // name conflict is tested.
            Directory.CreateDirectory(Yol("QuantumErpServisi"));
            using (KurulumKlasoruTests.WindowsServisi("QuantumErpService_001", GeciciDosya("exe")))
                ErpKur();

            Assert.Null(Ayar("QuantumErpService_001"));
            // Passes when the registration file is missing or has no ERP entry.
            Assert.False(File.Exists(KurulumKlasoru.KayitDosyaYolu()) && File.ReadAllText(KurulumKlasoru.KayitDosyaYolu()).Contains("QuantumErpService"));
        }

        /// <summary>Loopback'te QuantumErpServisi.zip'i (yoksa 404) sunan dinleyiciyle kurar.</summary>
        private IndirmeYoneticiFormu.DownloadItem PaketSunucusuylaKur(byte[] zip)
        {
            // Port 0 makes the system pick a free port. The TcpListener is stopped at once so the
            // HttpListener can bind that port.
            var tcp = new TcpListener(IPAddress.Loopback, 0);
            tcp.Start();
            var adres = "http://127.0.0.1:" + ((IPEndPoint)tcp.LocalEndpoint).Port + "/";
            tcp.Stop();
            var cfg = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Any leftover value is removed first, so Add does not merge with it.
            cfg.AppSettings.Settings.Remove("ServisPaketAdresi");
            cfg.AppSettings.Settings.Add("ServisPaketAdresi", adres);
            cfg.Save();
            using (var dinleyici = new HttpListener())
            {
                dinleyici.Prefixes.Add(adres);
                dinleyici.Start();
                // Serves exactly one request on a background thread.
                Task.Run(() =>
                {
                    var istek = dinleyici.GetContext();
                    // Cevap, test indirme penceresini gördükten sonra verilir.
                    _indirmeGoruldu.Wait(10000);
                    // Any other path, or a null zip, is answered with 404.
                    if (zip != null && istek.Request.Url.AbsolutePath == "/QuantumErpServisi.zip")
                        istek.Response.OutputStream.Write(zip, 0, zip.Length);
                    else
                        istek.Response.StatusCode = 404;
                    istek.Response.Close();
                });
                try
                {
                    ErpKur();
                }
                finally
                {
                    // Runs even when the install throws, so later tests do not inherit the
                    // address.
                    cfg.AppSettings.Settings.Remove("ServisPaketAdresi");
                    cfg.Save();
                }
            }
            // The download form is expected to hold exactly one row.
            return Alan<BindingList<IndirmeYoneticiFormu.DownloadItem>>(_indirme, "_items").Single();
        }

        [Fact]
        public void EksikServisKlasoru_IndirilipAcilir()
        {
            var bellek = new MemoryStream();
            // leaveOpen keeps the MemoryStream usable. Disposing the archive before ToArray writes
            // the zip's central directory, so the bytes form a complete archive.
            using (var arsiv = new ZipArchive(bellek, ZipArchiveMode.Create, true))
            using (var yazici = new StreamWriter(arsiv.CreateEntry("QuantumErpServisi.exe").Open()))
                yazici.Write("servis");

            var satir = PaketSunucusuylaKur(bellek.ToArray());

            // The download row ends "Bitti" at 100. The exe is extracted with its content, the zip
            // is not left in the program root, and the service's settings are created.
            Assert.Equal("Bitti", satir.Status);
            Assert.Equal(100, satir.Progress);
            Assert.Equal("servis", File.ReadAllText(Yol("QuantumErpServisi", "QuantumErpServisi.exe")));
            Assert.False(File.Exists(Yol("QuantumErpServisi.zip")));
            Assert.NotNull(Ayar("QuantumErpService_001"));
        }

        [Fact]
        public void PaketBulunamazsa_HicbirSeyKurmaz()
        {
            var satir = PaketSunucusuylaKur(null);

            // A 404 leaves an error row, creates no service folder and writes no settings.
            Assert.StartsWith("Hata: ", satir.Status);
            Assert.False(Directory.Exists(Yol("QuantumErpServisi")));
            Assert.Null(Ayar("QuantumErpService_001"));
        }
    }
}
