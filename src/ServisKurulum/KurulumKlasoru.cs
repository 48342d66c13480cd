/*
 * Finds the install root from the application's base directory and links three things under it:
 * Windows service registrations, each service's settings JSON file, and one shared registry file.
 * YukleVeKesfet builds the service list in stages. It collects records from the settings files in
 * the service folders, merges in registry-file entries that are still backed by a discovered
 * record or an existing settings file, adds the update-manager entry when its folder exists, fills
 * in missing company names, sorts the list and rewrites the registry file through Kaydet. The
 * registration checks read a service's ImagePath under HKLM Services, pull out the executable path
 * and compare it with the root to decide whether a name belongs to this install or to another
 * folder. AyarJsonYolu maps a service name to its settings file and is shared by the read, write
 * and delete helpers. Most file and registry failures are swallowed and come back as null, false
 * or an empty list.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Json;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Win32;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using QuantumServisControl.Formlar;

namespace QuantumServisControl.ServisKurulum
{
    /// <summary>
    /// Yönetici çalışma klasörü = BaseDirectory (dosyalar kardeş servis klasörlerinde).
    /// </summary>
    internal static class KurulumKlasoru
    {
        /// <summary>
        /// KayitDosyaYolu places this file in the root's Ayarlar folder; EskiAppDataKayitYolu
        /// places it under the per-user application data path.
        /// </summary>
        internal const string KayitDosyaAdi = "registered-services.json";

        /// <summary>Kurulum kök klasörü.</summary>
        internal static string Kok()
        {
            // Trailing separators are trimmed so that YolBuKurulumaAit can append exactly one
            // separator when it does its prefix test; a base of C:\X\ becomes C:\X.
            return Path.GetFullPath(
                (AppDomain.CurrentDomain.BaseDirectory
                 ?? Application.StartupPath
                 ?? string.Empty)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar));
        }

        internal static string AyarlarKlasoru()
        {
            var path = Path.Combine(Kok(), "Ayarlar");
            // CreateDirectory does nothing when the folder already exists. Because of this call,
            // every KayitDosyaYolu call makes sure the folder is there before Kaydet runs
            // File.Create.
            Directory.CreateDirectory(path);
            return path;
        }

        internal static string KayitDosyaYolu()
        {
            return Path.Combine(AyarlarKlasoru(), KayitDosyaAdi);
        }

        internal static string EskiAppDataKayitYolu()
        {
            // Application.UserAppDataPath can throw while it builds or creates the path, so any
            // failure is reported as null.
            try
            {
                return Path.Combine(Application.UserAppDataPath, KayitDosyaAdi);
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// These folders are scanned by AyarJsonDosyalari. The first three match the folder mapping
        /// in AyarJsonYolu; the fourth is also checked by YukleVeKesfet for the update-manager
        /// entry.
        /// </summary>
        private static readonly string[] ServisKlasorleri = new[]
        {
            "QuantumErpServisi",
            "QuantumBankaServisi",
            "QuantumEticaretServisi",
            "QuantumUpdateManager"
        };

        /// <summary>Kurulum klasörü içindeki servis exe yolu mu?</summary>
        internal static bool YolBuKurulumaAit(string yol)
        {
            if (string.IsNullOrWhiteSpace(yol))
                return false;
            try
            {
                // Surrounding whitespace and quotes are removed and environment variables are
                // expanded before normalizing, so a path such as "%ProgramFiles%\a\s.exe" in
                // quotes compares like a plain full path.
                var tam = Path.GetFullPath(
                    Environment.ExpandEnvironmentVariables(yol.Trim().Trim('"')));
                var kok = Kok();
                // The separator is appended to the root so that root C:\App does not match
                // C:\App2\s.exe; the equality check also accepts the root itself.
                return tam.StartsWith(kok + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase)
                       || string.Equals(tam, kok, StringComparison.OrdinalIgnoreCase);
            }
            catch
            {
                // Invalid path characters and similar errors from GetFullPath end up here and
                // count as not belonging to this install.
                return false;
            }
        }

        /// <summary>Windows'taki servis ImagePath (HKLM Services).</summary>
        internal static string WindowsImagePath(string serviceName)
        {
            if (string.IsNullOrWhiteSpace(serviceName))
                return null;
            try
            {
                // A missing key gives a null key, and the null-conditional chain turns that into
                // null; access errors are caught below and also give null.
                using (var key = Registry.LocalMachine.OpenSubKey(
                    @"SYSTEM\CurrentControlSet\Services\" + serviceName.Trim()))
                {
                    return key?.GetValue("ImagePath")?.ToString();
                }
            }
            catch
            {
                return null;
            }
        }

        internal static string ExtractExePath(string imagePath)
        {
            if (string.IsNullOrWhiteSpace(imagePath))
                return null;
            // Variables such as %SystemRoot% are expanded first, so all later checks see a literal
            // path.
            var t = Environment.ExpandEnvironmentVariables(imagePath).Trim();
            if (t.StartsWith("\"", StringComparison.Ordinal))
            {
                // For a quoted path, the text between the first pair of quotes is returned: "C:\a
                // b\s.exe" -x in quotes gives C:\a b\s.exe.
                var end = t.IndexOf('"', 1);
                if (end > 1)
                    return t.Substring(1, end - 1);
                // There is no closing quote (end is -1) or the quotes are empty (end is 1), so the
                // whole string is returned with its outer quotes trimmed.
                return t.Trim('"');
            }
            // An unquoted path ends at the first ".exe" followed by a space or the end, so
            // "C:\a b\s.exe -x" gives "C:\a b\s.exe"; without one it is cut at the first space.
            var exe = Regex.Match(t, @"^.+?\.exe(?=\s|$)", RegexOptions.IgnoreCase);
            if (exe.Success)
                return exe.Value;
            // This fallback handles a path with no .exe token. C:\svc\run -x gives C:\svc\run, and
            // a string without spaces is returned whole.
            var sp = t.IndexOf(' ');
            return sp > 0 ? t.Substring(0, sp) : t;
        }

        /// <summary>
        /// Only the key's existence counts. A read error is treated the same as a missing service.
        /// </summary>
        internal static bool WindowsServisiVar(string serviceName)
        {
            if (string.IsNullOrWhiteSpace(serviceName))
                return false;
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(
                    @"SYSTEM\CurrentControlSet\Services\" + serviceName.Trim()))
                {
                    return key != null;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>Bu klasörde bu isimle kurulu mu.</summary>
        internal static bool WindowsServisiBuKurulumaAit(string serviceName)
        {
            // A null ImagePath passes through ExtractExePath as null and gives false, without any
            // path comparison.
            var yol = ExtractExePath(WindowsImagePath(serviceName));
            return !string.IsNullOrWhiteSpace(yol) && YolBuKurulumaAit(yol);
        }

        /// <summary>Aynı isim diğer kurulum klasöründe kurulu.</summary>
        internal static bool WindowsServisiBaskaKurulumda(string serviceName)
        {
            // A name that is not registered cannot conflict with anything.
            if (!WindowsServisiVar(serviceName))
                return false;

            var yol = ExtractExePath(WindowsImagePath(serviceName));
            // A registration whose executable no longer exists on disk is not reported as another
            // install, so only registrations that still point to a real file count as conflicts.
            if (string.IsNullOrWhiteSpace(yol) || !File.Exists(yol))
                return false;

            return !YolBuKurulumaAit(yol);
        }

        /// <summary>
        /// cakisanlar is always non-null, even for null input. Names are trimmed, blanks are
        /// dropped and names differing only in case are checked once; the result is true when at
        /// least one name is registered to another folder.
        /// </summary>
        internal static bool BaskaKurulumCakismasi(IEnumerable<string> serviceNames, out List<string> cakisanlar)
        {
            cakisanlar = new List<string>();
            if (serviceNames == null)
                return false;

            foreach (var sn in serviceNames
                .Where(x => !string.IsNullOrWhiteSpace(x))
                .Select(x => x.Trim())
                .Distinct(StringComparer.OrdinalIgnoreCase))
            {
                if (WindowsServisiBaskaKurulumda(sn))
                    cakisanlar.Add(sn);
            }
            return cakisanlar.Count > 0;
        }

        internal static string CakismaMesaji(IList<string> cakisanlar)
        {
            // A null list gives an empty listing. Conflicting names appear one per line, with a
            // blank line above and below the block.
            var liste = string.Join(Environment.NewLine, cakisanlar ?? new List<string>());
            return "Bu servis adı Windows'ta başka bir kurulum klasörüne bağlı:" + Environment.NewLine
                   + Environment.NewLine + liste + Environment.NewLine + Environment.NewLine
                   + "QuantumServis ve QuantumServisEvvitia ayrı kurulumlardır. Bu klasör için farklı bir servis adı kullanın (ör. QuantumErpService_001_Dalvedor).";
        }

        /// <summary>
        /// Only names that AyarJsonYolu can map are deleted. A missing file is skipped, and delete
        /// errors such as a locked file are ignored.
        /// </summary>
        internal static void AyarJsonSil(string serviceName)
        {
            var path = AyarJsonYolu(serviceName);
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                return;
            try
            {
                File.Delete(path);
            }
            catch
            {
                /* ignore */
            }
        }

        internal static string AyarJsonYolu(string serviceName)
        {
            if (string.IsNullOrWhiteSpace(serviceName))
                return null;

            var name = serviceName.Trim();
            string klasor;
            // The prefixes are tested without a trailing underscore, unlike DoldurKapsam, so a
            // name made only of the prefix still maps to a folder.
            if (name.StartsWith("QuantumErpService", StringComparison.OrdinalIgnoreCase))
                klasor = "QuantumErpServisi";
            else if (name.StartsWith("QuantumBankService", StringComparison.OrdinalIgnoreCase))
                klasor = "QuantumBankaServisi";
            else if (name.StartsWith("QuantumEticaretService", StringComparison.OrdinalIgnoreCase))
                klasor = "QuantumEticaretServisi";
            else
                return null;

            // The result has the form root\folder\Ayarlar\<trimmed name>_Ayar.json.
            return Path.Combine(Kok(), klasor, "Ayarlar", name + "_Ayar.json");
        }

        /// <summary>Kurulum sırasında girilen firma adını servise JSON'a yazar.</summary>
        internal static void SirketAdiniAyarJsonaYaz(string serviceName, string sirketAdi)
        {
            var path = AyarJsonYolu(serviceName);
            if (string.IsNullOrWhiteSpace(path))
                return;

            try
            {
                JObject root;
                // An existing file is required; nothing is created, so this call only updates
                // services whose settings file is already present.
                if (File.Exists(path))
                    root = JObject.Parse(File.ReadAllText(path));
                else
                    return; // yoksa atlama

                // A blank name removes the key rather than storing an empty value. Other
                // properties in the file are kept and written back indented.
                if (string.IsNullOrWhiteSpace(sirketAdi))
                    root.Remove("SirketAdi");
                else
                    root["SirketAdi"] = sirketAdi.Trim();

                File.WriteAllText(path, root.ToString(Formatting.Indented));
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns an empty list when the file is missing or corrupt. Null entries and entries with
        /// blank names are dropped, so callers can rely on ServiceName being non-blank, though it
        /// is not yet trimmed.
        /// </summary>
        private static List<KayitliServis> OkuDosya(string path)
        {
            var list = new List<KayitliServis>();
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                return list;
            try
            {
                using (var stream = File.OpenRead(path))
                {
                    var ser = new DataContractJsonSerializer(typeof(List<KayitliServis>));
                    var loaded = ser.ReadObject(stream) as List<KayitliServis>;
                    if (loaded != null)
                        list.AddRange(loaded.Where(x => x != null && !string.IsNullOrWhiteSpace(x.ServiceName)));
                }
            }
            catch
            {
                // bozuk json — sessiz
            }
            return list;
        }

        /// <summary>
        /// Ayarlar\*_Ayar.json + registered-services.json birleştirilir ve kaydedilir.
        /// </summary>
        internal static List<KayitliServis> YukleVeKesfet()
        {
            // The map is keyed case-insensitively by trimmed name, so a service found in both
            // sources ends up as one record. Settings-file records are inserted first, so their
            // SirketAdi and SirketKodu take priority; registry-file values only fill blanks, and
            // TumSirketler is OR-ed.
            var map = new Dictionary<string, KayitliServis>(StringComparer.OrdinalIgnoreCase);

            foreach (var k in KesfetAyarJsonlardan())
                EkleVeyaBirlestir(map, k);

            foreach (var k in OkuDosya(KayitDosyaYolu()))
            {
                var name = (k.ServiceName ?? string.Empty).Trim();
                if (name.Length == 0) continue;

                // A registry entry is kept only when it is already discovered or its settings file
                // exists. Unmapped names get an empty path, and File.Exists is false for it.
                // Dropped entries disappear for good because Kaydet rewrites the file below.
                if (!map.ContainsKey(name) && !File.Exists(AyarJsonYolu(name) ?? string.Empty))
                    continue;

                EkleVeyaBirlestir(map, k);
            }

            // The update-manager entry is added only when its folder exists and it was not found
            // by any earlier step.
            if (Directory.Exists(Path.Combine(Kok(), "QuantumUpdateManager"))
                && !map.ContainsKey("QuantumUpdateManager"))
            {
                EkleVeyaBirlestir(map, new KayitliServis
                {
                    ServiceName = "QuantumUpdateManager",
                    TumSirketler = true
                });
            }

            // Only records limited to certain companies get a name from their settings file;
            // all-companies records keep SirketAdi as it is. These records are the map's own
            // clones, so the change stays inside the map.
            foreach (var k in map.Values)
            {
                if (string.IsNullOrWhiteSpace(k.SirketAdi) && !k.TumSirketler)
                    k.SirketAdi = OkuSirketAdi(k.ServiceName);
            }

            var list = map.Values
                .Where(x => x != null && !string.IsNullOrWhiteSpace(x.ServiceName))
                .OrderBy(x => x.ServiceName, StringComparer.OrdinalIgnoreCase)
                .ToList();

            // Every load saves its merged result. A save failure is swallowed, so the caller still
            // receives the list.
            Kaydet(list);
            return list;
        }

        internal static void Kaydet(List<KayitliServis> kayitlar)
        {
            try
            {
                // File.Create truncates any existing file, so the whole list is rewritten; a null
                // list is written as an empty array.
                using (var stream = File.Create(KayitDosyaYolu()))
                {
                    var ser = new DataContractJsonSerializer(typeof(List<KayitliServis>));
                    ser.WriteObject(stream, kayitlar ?? new List<KayitliServis>());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Merges in one direction only: the first record seen for a name is stored as a trimmed
        /// clone, and later records only fill its blank fields. For example, a stored SirketKodu
        /// 001 stays 001 even when a later record has 001_002.
        /// </summary>
        private static void EkleVeyaBirlestir(Dictionary<string, KayitliServis> map, KayitliServis kayit)
        {
            if (kayit == null || string.IsNullOrWhiteSpace(kayit.ServiceName))
                return;
            var key = kayit.ServiceName.Trim();
            KayitliServis mevcut;
            if (!map.TryGetValue(key, out mevcut))
            {
                // The object is cloned so that later merges change only the map's copy, never the
                // record the caller passed in.
                map[key] = Clone(kayit);
                return;
            }
            if (string.IsNullOrWhiteSpace(mevcut.SirketAdi) && !string.IsNullOrWhiteSpace(kayit.SirketAdi))
                mevcut.SirketAdi = kayit.SirketAdi;
            if (string.IsNullOrWhiteSpace(mevcut.SirketKodu) && !string.IsNullOrWhiteSpace(kayit.SirketKodu))
                mevcut.SirketKodu = kayit.SirketKodu;
            // Once any source marks the service as covering all companies, the flag stays true.
            mevcut.TumSirketler = mevcut.TumSirketler || kayit.TumSirketler;
        }

        private static KayitliServis Clone(KayitliServis kaynak)
        {
            // The name is trimmed, and blank code or name values become null so that the blank
            // checks in EkleVeyaBirlestir treat them the same way.
            return new KayitliServis
            {
                ServiceName = kaynak.ServiceName?.Trim(),
                TumSirketler = kaynak.TumSirketler,
                SirketKodu = string.IsNullOrWhiteSpace(kaynak.SirketKodu) ? null : kaynak.SirketKodu.Trim(),
                SirketAdi = string.IsNullOrWhiteSpace(kaynak.SirketAdi) ? null : kaynak.SirketAdi.Trim()
            };
        }

        /// <summary>
        /// Servis klasörlerindeki Ayarlar\*_Ayar.json dosyalarından kayıtları çıkarır.
        /// </summary>
        private static List<KayitliServis> KesfetAyarJsonlardan()
        {
            var list = new List<KayitliServis>();
            foreach (var jsonPath in AyarJsonDosyalari())
            {
                var file = Path.GetFileNameWithoutExtension(jsonPath);
                if (string.IsNullOrWhiteSpace(file) || !file.EndsWith("_Ayar", StringComparison.OrdinalIgnoreCase))
                    continue;
                // X_Ayar.json gives the file name X_Ayar and the service name X, which must then
                // pass QuantumServisAdiMi.
                var serviceName = file.Substring(0, file.Length - "_Ayar".Length).Trim();
                if (!QuantumServisAdiMi(serviceName))
                    continue;

                list.Add(AyarJsondanKayit(serviceName, jsonPath));
            }
            return list;
        }

        /// <summary>Servis klasörlerindeki Ayarlar\*_Ayar.json dosyaları.</summary>
        private static IEnumerable<string> AyarJsonDosyalari()
        {
            // This iterator is lazy, so Kok and the folder listings are evaluated while the caller
            // enumerates.
            foreach (var klasor in ServisKlasorleri)
            {
                var ayarDir = Path.Combine(Kok(), klasor, "Ayarlar");
                if (!Directory.Exists(ayarDir))
                    continue;
                string[] files;
                try
                {
                    // A folder whose listing throws is skipped, and the other folders are still
                    // scanned.
                    files = Directory.GetFiles(ayarDir, "*_Ayar.json");
                }
                catch
                {
                    continue;
                }
                foreach (var jsonPath in files)
                    yield return jsonPath;
            }
        }

        /// <summary>
        /// Servis ayar dosyalarının Sirketler listelerindeki şirketler, kod başına bir kayıt; ad, adı
        /// olan ilk kayıttan alınır. Kurulum penceresinin şirket listesi ve Yenile düğmesi bunu okur.
        /// </summary>
        internal static List<ServisKurulumSecimi.SirketSecimi> AyarJsonSirketleri()
        {
            // The dictionary is keyed case-insensitively by code, and the first file that lists a
            // code creates its entry. The result keeps insertion order and is not sorted.
            var map = new Dictionary<string, ServisKurulumSecimi.SirketSecimi>(StringComparer.OrdinalIgnoreCase);
            foreach (var jsonPath in AyarJsonDosyalari())
            {
                try
                {
                    var arr = JObject.Parse(File.ReadAllText(jsonPath))["Sirketler"] as JArray;
                    foreach (var s in arr?.OfType<JObject>() ?? Enumerable.Empty<JObject>())
                    {
                        var kod = ((string)s["SirketKodu"] ?? string.Empty).Trim();
                        if (kod.Length == 0)
                            continue;
                        ServisKurulumSecimi.SirketSecimi sirket;
                        if (!map.TryGetValue(kod, out sirket))
                            map[kod] = sirket = new ServisKurulumSecimi.SirketSecimi { SirketKodu = kod };
                        // The name is filled only while it is still blank. If file A lists 001
                        // without a name and file B lists 001 as X, the entry ends up as 001 named
                        // X.
                        if (string.IsNullOrWhiteSpace(sirket.SirketAdi))
                            sirket.SirketAdi = ((string)s["SirketAdi"])?.Trim();
                    }
                }
                catch
                {
                    // bozuk json — atlanır
                }
            }
            return map.Values.ToList();
        }

        private static KayitliServis AyarJsondanKayit(string serviceName, string jsonYolu)
        {
            var kayit = new KayitliServis { ServiceName = serviceName };
            // The name is read first, so codes found in the name are kept over the file's
            // Sirketler list, and an "All" name is not overwritten with codes.
            DoldurKapsam(kayit);

            try
            {
                var root = JObject.Parse(File.ReadAllText(jsonYolu));
                var ad = (string)root["SirketAdi"];
                if (!string.IsNullOrWhiteSpace(ad))
                    kayit.SirketAdi = ad.Trim();

                var codes = new List<string>();
                var arr = root["Sirketler"] as JArray;
                if (arr != null)
                {
                    foreach (var s in arr.OfType<JObject>())
                    {
                        var code = ((string)s["SirketKodu"] ?? string.Empty).Trim();
                        if (code.Length > 0)
                            codes.Add(code);
                    }
                }
                // Codes are de-duplicated case-insensitively, so 001, 002, 001 becomes 001_002.
                codes = codes.Distinct(StringComparer.OrdinalIgnoreCase).ToList();
                if (!kayit.TumSirketler && codes.Count > 0 && string.IsNullOrWhiteSpace(kayit.SirketKodu))
                    kayit.SirketKodu = string.Join("_", codes);
            }
            catch
            {
                // opsiyonel
            }

            return kayit;
        }

        /// <summary>
        /// Returns the trimmed SirketAdi, or null when the name has no mapped file, the file is
        /// missing or unreadable, or the value is blank.
        /// </summary>
        private static string OkuSirketAdi(string serviceName)
        {
            var path = AyarJsonYolu(serviceName);
            if (string.IsNullOrWhiteSpace(path) || !File.Exists(path))
                return null;
            try
            {
                var root = JObject.Parse(File.ReadAllText(path));
                var ad = (string)root["SirketAdi"];
                return string.IsNullOrWhiteSpace(ad) ? null : ad.Trim();
            }
            catch
            {
                return null;
            }
        }

        /// <summary>Servis adından kapsam tahmini (grid'de göstermek için).</summary>
        private static void DoldurKapsam(KayitliServis kayit)
        {
            if (kayit == null || string.IsNullOrWhiteSpace(kayit.ServiceName))
                return;

            var name = kayit.ServiceName.Trim();
            string bolum = null;
            // The prefix is removed together with its underscore. A name without that underscore
            // leaves bolum null and the record unchanged.
            if (name.StartsWith("QuantumErpService_", StringComparison.OrdinalIgnoreCase))
                bolum = name.Substring("QuantumErpService_".Length);
            else if (name.StartsWith("QuantumBankService_", StringComparison.OrdinalIgnoreCase))
                bolum = name.Substring("QuantumBankService_".Length);
            else if (name.StartsWith("QuantumEticaretService_", StringComparison.OrdinalIgnoreCase))
                bolum = name.Substring("QuantumEticaretService_".Length);
            else if (string.Equals(name, "QuantumUpdateManager", StringComparison.OrdinalIgnoreCase))
            {
                kayit.TumSirketler = true;
                return;
            }

            if (string.IsNullOrWhiteSpace(bolum))
                return;

            // An All first segment, in any case, marks the record as covering all companies and
            // skips code extraction.
            if (string.Equals(bolum.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries).FirstOrDefault(), "All", StringComparison.OrdinalIgnoreCase))
            {
                kayit.TumSirketler = true;
                return;
            }

            // Only segments that contain a digit count as company codes. A remainder of
            // 001_002_Bankalar gives 001_002, and Bankalar alone gives no code.
            var kodlar = bolum.Split(new[] { '_' }, StringSplitOptions.RemoveEmptyEntries)
                .Where(p => p.Any(char.IsDigit))
                .ToList();
            if (kodlar.Count > 0 && string.IsNullOrWhiteSpace(kayit.SirketKodu))
                kayit.SirketKodu = string.Join("_", kodlar);
        }

        /// <summary>
        /// Scans the entries case-insensitively whatever comparer the dictionary uses. When several
        /// keys differ only in case, the first one in enumeration order wins.
        /// </summary>
        internal static string SozluktenAl(Dictionary<string, string> map, string key)
        {
            if (map == null || string.IsNullOrWhiteSpace(key))
                return null;
            foreach (var kv in map)
            {
                if (string.Equals(kv.Key, key, StringComparison.OrdinalIgnoreCase))
                    return kv.Value;
            }
            return null;
        }

        internal static bool QuantumServisAdiMi(string name)
        {
            if (string.IsNullOrWhiteSpace(name))
                return false;
            var n = name.Trim();
            // The service prefixes are matched without an underscore, which is looser than
            // DoldurKapsam. The update-manager name must match exactly, apart from case and
            // surrounding whitespace.
            return n.StartsWith("QuantumBankService", StringComparison.OrdinalIgnoreCase)
                || n.StartsWith("QuantumErpService", StringComparison.OrdinalIgnoreCase)
                || n.StartsWith("QuantumEticaretService", StringComparison.OrdinalIgnoreCase)
                || string.Equals(n, "QuantumUpdateManager", StringComparison.OrdinalIgnoreCase);
        }
    }
}
