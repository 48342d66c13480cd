/*
 * Starts the service setup tool: if the connection-string file under Ayarlar is missing,
 * IlkKurulumForm must close with OK or the program exits, and then ServisKur runs once. ServisKur
 * moves the old record file over when needed, lets the user pick services in ServisEkleForm, and
 * stops if a name clashes with another install. It calls ServisPaketiniIndir to download and
 * unpack the service package when the package folder is absent. For each picked service it then
 * writes a settings JSON with the company codes and the options that carry the chosen type's
 * prefix, records the company name, reloads KurulumKlasoru and lists the installed names.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuantumServisControl.Formlar;
using QuantumServisControl.ServisKurulum;

namespace QuantumServisControl
{
    internal static class Program
    {
        /// <summary>
        /// Windows Forms dialogs, and the COM components they may use, need a single-threaded
        /// apartment on the UI thread.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            // Both calls must come before any form is created; SetCompatibleTextRenderingDefault
            // throws once a window exists.
            Application.SetCompatibleTextRenderingDefault(false);

            // İlk kurulum yapılmamışsa (Ayarlar\connectionstring.xml yoksa) önce ilk kurulum formu
            // açılır; tamamlanmazsa program kapanır.
            if (!File.Exists(Path.Combine(Application.StartupPath, "Ayarlar", "connectionstring.xml")))
            {
                using (var ilkKurulum = new IlkKurulumForm())
                {
                    // Any result other than OK, including closing the window, ends Main without
                    // running ServisKur.
                    if (ilkKurulum.ShowDialog() != DialogResult.OK)
                        return;
                }
            }

            ServisKur();
        }

        /// <summary>
        /// Kayıtları yükler, servis kurulum penceresini açar; onaylanan servislerin ayar dosyalarını
        /// oluşturup kayıt listesine ekler. Windows servisinin kaydı bu programın işi değildir.
        /// </summary>
        internal static void ServisKur()
        {
            // Eski sürümler kayıt listesini AppData'da tutuyordu; yeni yerde yoksa oradan taşınır.
            var eskiKayit = KurulumKlasoru.EskiAppDataKayitYolu();
            // The old file is copied, not moved, so it stays in place. The copy runs only when the
            // new file is absent, so an existing new file is never overwritten.
            if (!File.Exists(KurulumKlasoru.KayitDosyaYolu()) && File.Exists(eskiKayit))
                File.Copy(eskiKayit, KurulumKlasoru.KayitDosyaYolu());
            KurulumKlasoru.YukleVeKesfet();

            ServisKurulumSecimi secim;
            // The form gets the current company list and also the method itself, so it can call
            // AyarJsonSirketleri again later.
            using (var form = new ServisEkleForm(KurulumKlasoru.AyarJsonSirketleri(), KurulumKlasoru.AyarJsonSirketleri, null))
            {
                // Cancel or a null Result leaves every file untouched.
                if (form.ShowDialog() != DialogResult.OK || form.Result == null)
                    return;
                secim = form.Result;
            }

            // Names keep the selection order; the service folder below comes from the first name
            // only.
            var adlar = secim.KurulumSatirlari.Select(x => x.ServisAdi).ToList();
            List<string> cakisanlar;
            // A single conflicting name stops the whole run before anything is downloaded or
            // written.
            if (KurulumKlasoru.BaskaKurulumCakismasi(adlar, out cakisanlar))
            {
                MessageBox.Show(KurulumKlasoru.CakismaMesaji(cakisanlar), "Uyarı", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Adlar seçilen tipin önekini taşıdığından ayar yolları o tipin servis klasöründedir.
            var servisKlasoru = Path.GetDirectoryName(Path.GetDirectoryName(KurulumKlasoru.AyarJsonYolu(adlar[0])));
            // The folder is two levels above the first service's settings file: for
            // K\T\S\ayar.json it is K\T. If that folder is not there afterwards, no settings are
            // written.
            if (!ServisPaketiniIndir(servisKlasoru))
                return;

            foreach (var satir in secim.KurulumSatirlari)
            {
                var ayarYolu = KurulumKlasoru.AyarJsonYolu(satir.ServisAdi);
                // An existing settings file is left as it is, so installing again does not reset
                // its options; the company name below is still written to it.
                if (!File.Exists(ayarYolu))
                {
                    Directory.CreateDirectory(Path.GetDirectoryName(ayarYolu));
                    // Each company code becomes its own object: codes 01 and 02 give
                    // [{"SirketKodu":"01"},{"SirketKodu":"02"}].
                    var ayar = new JObject
                    {
                        ["Sirketler"] = new JArray(satir.SirketKodlari.Select(k => new JObject { ["SirketKodu"] = k }))
                    };
                    // Seçenekler seçimdeki adlarıyla yazılır: ERP için Erp…, e-ticaret için Eticaret…
                    // özellikleri; banka servisinin seçeneği yoktur.
                    foreach (var ozellik in typeof(ServisKurulumSecimi).GetProperties(BindingFlags.Instance | BindingFlags.NonPublic)
                        .Where(p => p.Name.StartsWith(secim.Tur.ToString(), StringComparison.Ordinal)))
                        ayar[ozellik.Name] = JToken.FromObject(ozellik.GetValue(secim));
                    // Options are the non-public instance properties whose names start with Tur's
                    // name (ordinal, case-sensitive); each value is serialized with
                    // JToken.FromObject.
                    File.WriteAllText(ayarYolu, ayar.ToString(Formatting.Indented));
                }
                // Runs for every row, whether its file was just created or was already there.
                KurulumKlasoru.SirketAdiniAyarJsonaYaz(satir.ServisAdi, satir.SirketAdi);
            }

            KurulumKlasoru.YukleVeKesfet();
            MessageBox.Show("Kurulan servisler:" + Environment.NewLine + string.Join(Environment.NewLine, adlar),
                "Başarılı", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Servis klasörü yoksa ve ServisPaketAdresi ayarlıysa &lt;adres&gt;/&lt;klasör&gt;.zip indirme
        /// yöneticisinde indirilip klasöre açılır. Kurulum sürebilecekse true döner.
        /// </summary>
        private static bool ServisPaketiniIndir(string servisKlasoru)
        {
            // Ayar her seferinde dosyadan okunur, program açıkken yapılan değişiklik de geçerlidir.
            var adres = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None)
                .AppSettings.Settings["ServisPaketAdresi"]?.Value;
            // An existing folder means the package is already unpacked. An empty ServisPaketAdresi
            // skips the download and lets the install go on even without the folder.
            if (Directory.Exists(servisKlasoru) || string.IsNullOrWhiteSpace(adres))
                return true;

            var zipAdi = Path.GetFileName(servisKlasoru) + ".zip";
            var zipYolu = Path.Combine(KurulumKlasoru.Kok(), zipAdi);
            // Spaces and trailing slashes are cut from the address first, so 'A/ ' with folder Erp
            // gives 'A/Erp.zip'. The zip is saved under Kok(), not in the service folder.
            var url = adres.Trim().TrimEnd('/') + "/" + zipAdi;
            using (var form = new IndirmeYoneticiFormu(null))
            {
                // The work starts in Shown so the dialog is already visible and its message loop
                // keeps running during the await. ShowDialog below returns only after form.Close
                // at the end of this handler.
                form.Shown += async delegate
                {
                    var item = form.AddItem(zipAdi, url);
                    item.Stopwatch.Start();
                    form.SetHeader(zipAdi + " indiriliyor...");
                    try
                    {
                        // Cancelling the form's token calls CancelAsync, which ends the awaited
                        // download with an exception that the catch below handles.
                        using (var istemci = new WebClient())
                        using (form.Cts.Token.Register(istemci.CancelAsync))
                        {
                            istemci.DownloadProgressChanged += (s, e) =>
                            {
                                // TotalBytesToReceive is -1 when the server sends no length; null
                                // is passed instead so the total counts as unknown.
                                long? toplam = e.TotalBytesToReceive > 0 ? e.TotalBytesToReceive : (long?)null;
                                form.UpdateItemProgress(item, e.BytesReceived, toplam, "İndiriliyor");
                                form.UpdateOverall(e.BytesReceived, toplam);
                            };
                            await istemci.DownloadFileTaskAsync(url, zipYolu);
                        }
                        form.SetHeader(zipAdi + " açılıyor...");
                        // ExtractToDirectory creates servisKlasoru, which did not exist when the
                        // method began.
                        ZipFile.ExtractToDirectory(zipYolu, servisKlasoru);
                        form.MarkDone(item, true);
                    }
                    catch (Exception ex)
                    {
                        // After a cancellation the message is a fixed text rather than the
                        // exception's text.
                        var hata = form.Cts.IsCancellationRequested ? "İndirme iptal edildi." : ex.Message;
                        form.MarkDone(item, false, hata);
                        // A partly unpacked folder is removed, so the final check returns false
                        // and a later run downloads again instead of treating the folder as
                        // complete.
                        if (Directory.Exists(servisKlasoru))
                            Directory.Delete(servisKlasoru, true);
                        form.SetHeader(zipAdi + " indirilemedi.");
                        XtraMessageBox.Show(form, "Servis paketi indirilemedi, kurulum yapılmadı: " + hata, "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    // Runs after both success and failure; File.Delete does nothing if the zip was
                    // never created.
                    File.Delete(zipYolu);
                    form.Close();
                };
                form.ShowDialog();
            }
            // Success means only that the folder exists once the dialog has closed.
            return Directory.Exists(servisKlasoru);
        }
    }
}
