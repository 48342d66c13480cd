/*
 * Tests KurulumKlasoru on a program folder that KlasorTesti clears before and after each test. The
 * first test checks discovery, which merges settings files from the service folders with the
 * registration file, and rewrites that file. The second checks which Windows services count as
 * conflicts; their registry keys are written under HKLM Services and removed when a Silici is
 * disposed. The third checks settings path mapping and company-name writes on one settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using QuantumServisControl.ServisKurulum;
using Xunit;
using static QuantumServisControl.Tests.Yardimci;

namespace QuantumServisControl.Tests
{
    public class KurulumKlasoruTests : KlasorTesti
    {
        /// <summary>
        /// The service name is appended straight after this text, so the trailing backslash is
        /// needed.
        /// </summary>
        internal const string ServislerAnahtari = @"SYSTEM\CurrentControlSet\Services\";

        /// <summary>Mono'nun kayıt defterine ImagePath'i verilen bir Windows servisi yazar.</summary>
        internal static IDisposable WindowsServisi(string ad, string imagePath)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(ServislerAnahtari + ad))
                key.SetValue("ImagePath", imagePath);
            // DeleteSubKeyTree with false does not throw when the key is already gone.
            return new Silici(() => Registry.LocalMachine.DeleteSubKeyTree(ServislerAnahtari + ad, false));
        }

        /// <summary>
        /// Wraps a cleanup action so that a using block runs it on exit, even when an assertion
        /// fails inside.
        /// </summary>
        internal sealed class Silici : IDisposable
        {
            private readonly Action _sil;
            internal Silici(Action sil) { _sil = sil; }
            public void Dispose() { _sil(); }
        }

        [Fact]
        public void YukleVeKesfet_AyarDosyalariniVeKayitlariBirlestirir()
        {
            // Service names come from the file names without "_Ayar.json", and each folder maps to
            // one prefix (QuantumBankaServisi holds QuantumBankService_ files). The broken JSON
            // file still yields service 009, with its code taken from the name.
            // BaskaDosya_Ayar.json has no known prefix, and it is absent from the expected list.
            Yaz("{ \"SirketAdi\": \" Banka A \" }", "QuantumBankaServisi", "Ayarlar", "QuantumBankService_006_Bankalar_Ayar.json");
            Yaz("{ \"Sirketler\": [ { \"SirketKodu\": \"001\" }, { \"SirketKodu\": \"002\" }, { \"SirketKodu\": \"001\" } ] }", "QuantumErpServisi", "Ayarlar", "quantumErpService_Merkez_Ayar.json");
            Yaz("{ \"Sirketler\": [ { \"SirketKodu\": \"001\" } ] }", "QuantumErpServisi", "Ayarlar", "QuantumErpService_All_Ayar.json");
            Yaz("{ bozuk", "QuantumEticaretServisi", "Ayarlar", "QuantumEticaretService_009_Ayar.json");
            Yaz("{}", "QuantumErpServisi", "Ayarlar", "BaskaDosya_Ayar.json");
            Directory.CreateDirectory(Yol("QuantumUpdateManager"));
            // Registered entries only fill gaps. 006 keeps the code from its name and the trimmed
            // name "Banka A" from its settings over "999"/"Eski". Merkez takes its name from here.
            // 777 has no settings file and is dropped.
            Yaz("[ { \"ServiceName\": \"QuantumBankService_006_Bankalar\", \"SirketKodu\": \"999\", \"SirketAdi\": \"Eski\" },"
                + " { \"ServiceName\": \"quantumErpService_Merkez\", \"SirketAdi\": \"Merkez AŞ\" },"
                + " { \"ServiceName\": \"QuantumErpService_777\", \"SirketAdi\": \"Silinmiş\" } ]",
                "Ayarlar", KurulumKlasoru.KayitDosyaAdi);

            var liste = KurulumKlasoru.YukleVeKesfet();

            // Each entry is ServiceName|TumSirketler|SirketKodu|SirketAdi. Codes are deduplicated
            // and joined with "_" (001,002,001 gives 001_002). All and a bare folder with no
            // settings give TumSirketler True. The order is alphabetical without regard to case,
            // so "quantumErp..." sits between the upper-case Erp and Eticaret names.
            var beklenen = new[]
            {
                "QuantumBankService_006_Bankalar|False|006|Banka A",
                "QuantumErpService_All|True||",
                "quantumErpService_Merkez|False|001_002|Merkez AŞ",
                "QuantumEticaretService_009|False|009|",
                "QuantumUpdateManager|True||"
            };
            Assert.Equal(beklenen, liste.Select(k => k.ServiceName + "|" + k.TumSirketler + "|" + k.SirketKodu + "|" + k.SirketAdi));
            // The registration file is rewritten with the same services in the same order.
            var kayitli = JArray.Parse(File.ReadAllText(KurulumKlasoru.KayitDosyaYolu()));
            Assert.Equal(liste.Select(k => k.ServiceName), kayitli.Select(k => (string)k["ServiceName"]));

            // Bozuk kayıt dosyası atlanır, liste ayar dosyalarından yeniden yazılır.
            File.WriteAllText(KurulumKlasoru.KayitDosyaYolu(), "[ bozuk");
            // A broken registration file still yields the five entries from the settings files.
            Assert.Equal(5, KurulumKlasoru.YukleVeKesfet().Count);
            Assert.Equal(5, JArray.Parse(File.ReadAllText(KurulumKlasoru.KayitDosyaYolu())).Count);
        }

        [Fact]
        public void Cakisma_YalnizcaBaskaKurulumunVarOlanExesiSayilir()
        {
            // A real file outside the program folder stands for another install's executable; the
            // text "exe" is only its content.
            var baskaExe = GeciciDosya("exe");
            var buKurulum = Yol("QuantumErpServisi", "QuantumErpServisi.exe");
            // T1 points to this install's exe, quoted and with arguments, and still counts as this
            // install's even though that exe does not exist. T3 points to a path that does not
            // exist.
            using (WindowsServisi("QuantumErpService_T1", "\"" + buKurulum + "\" -servis"))
            using (WindowsServisi("QuantumErpService_T2", baskaExe))
            using (WindowsServisi("QuantumErpService_T3", "/yok/servis.exe"))
            {
                Assert.True(KurulumKlasoru.WindowsServisiBuKurulumaAit("QuantumErpService_T1"));
                Assert.False(KurulumKlasoru.WindowsServisiBuKurulumaAit("QuantumErpService_T2"));

                List<string> cakisanlar;
                // Names are trimmed and compared without regard to case, so both T2 spellings give
                // one entry. Unknown services and blank names are skipped. T3's missing exe is not
                // a conflict, and T1 belongs to this install.
                Assert.True(KurulumKlasoru.BaskaKurulumCakismasi(
                    new[] { "QuantumErpService_T1", " QuantumErpService_T2 ", "quantumerpservice_t2", "QuantumErpService_T3", "QuantumErpService_Yok", " " },
                    out cakisanlar));
                Assert.Equal(new[] { "QuantumErpService_T2" }, cakisanlar);
                Assert.Contains("QuantumErpService_T2", KurulumKlasoru.CakismaMesaji(cakisanlar));
                Assert.False(KurulumKlasoru.BaskaKurulumCakismasi(new[] { "QuantumErpService_T1", "QuantumErpService_T3" }, out cakisanlar));
            }

            // A quoted path keeps its spaces up to the closing quote. An unquoted one is trimmed
            // and cut at the first space.
            Assert.Equal("/a b/s.exe", KurulumKlasoru.ExtractExePath("\"/a b/s.exe\" -k x"));
            Assert.Equal("/a/s.exe", KurulumKlasoru.ExtractExePath(" /a/s.exe -k"));
        }

        [Fact]
        public void AyarJson_YoluSirketAdiVeSilme()
        {
            // The name is trimmed before mapping. The prefix picks the folder, and "_Ayar.json" is
            // appended.
            Assert.Equal(Yol("QuantumErpServisi", "Ayarlar", "QuantumErpService_001_Ayar.json"), KurulumKlasoru.AyarJsonYolu(" QuantumErpService_001 "));
            Assert.Equal(Yol("QuantumBankaServisi", "Ayarlar", "QuantumBankService_006_Ayar.json"), KurulumKlasoru.AyarJsonYolu("QuantumBankService_006"));
            Assert.Equal(Yol("QuantumEticaretServisi", "Ayarlar", "QuantumEticaretService_All_Ayar.json"), KurulumKlasoru.AyarJsonYolu("QuantumEticaretService_All"));
            // QuantumUpdateManager has no settings path.
            Assert.Null(KurulumKlasoru.AyarJsonYolu("QuantumUpdateManager"));

            // When the settings file does not exist, it is not created.
            KurulumKlasoru.SirketAdiniAyarJsonaYaz("QuantumErpService_001", "Alfa");
            Assert.False(File.Exists(KurulumKlasoru.AyarJsonYolu("QuantumErpService_001")));

            var yol = Yaz("{ \"Sirketler\": [ { \"SirketKodu\": \"001\" } ] }", "QuantumErpServisi", "Ayarlar", "QuantumErpService_001_Ayar.json");
            // The name is trimmed and the other properties are kept.
            KurulumKlasoru.SirketAdiniAyarJsonaYaz("QuantumErpService_001", "  001-Alfa ");
            var json = JObject.Parse(File.ReadAllText(yol));
            Assert.Equal("001-Alfa", (string)json["SirketAdi"]);
            Assert.Equal("001", (string)json["Sirketler"][0]["SirketKodu"]);

            // A blank name removes SirketAdi entirely instead of writing an empty value.
            KurulumKlasoru.SirketAdiniAyarJsonaYaz("QuantumErpService_001", " ");
            json = JObject.Parse(File.ReadAllText(yol));
            Assert.Null(json["SirketAdi"]);
            Assert.NotNull(json["Sirketler"]);

            KurulumKlasoru.AyarJsonSil("QuantumErpService_001");
            Assert.False(File.Exists(yol));
        }
    }
}
