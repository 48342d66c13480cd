/*
 * Shared helpers for the tests. ArayuzleCalistir keeps modal UI moving, Alan reads private fields,
 * and Yol and Yaz build and write paths under the program folder from KurulumKlasoru.Kok().
 * KlasorTesti deletes the six program folders before and after each test, and deletes its temp
 * files after.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuantumServisControl.ServisKurulum;
using Xunit;

// Testler aynı program klasörüne (runner'ın klasörü) yazdığından sırayla çalışır.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuantumServisControl.Tests
{
    internal static class Yardimci
    {
        /// <summary>
        /// Eylemi çalıştırırken açık pencereleri sık sık adıma verir ve mesaj kutularını kapatır,
        /// böylece modal pencereler testi bekletmez.
        /// </summary>
        internal static void ArayuzleCalistir(Action eylem, Action<Form> adim = null)
        {
            // This WinForms timer only ticks while eylem pumps messages, for example inside a
            // modal dialog, and it ticks on the UI thread. Disposing it when eylem returns stops
            // the ticks.
            using (var zamanlayici = new Timer { Interval = 50 })
            {
                zamanlayici.Tick += delegate
                {
                    // Closing a form changes OpenForms, so a snapshot is taken before looping.
                    foreach (var form in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Message boxes are found only by type name and are closed. Every other
                        // open form goes to the step on each tick.
                        if (form.GetType().Name == "MessageBoxForm")
                            form.Close();
                        else
                            adim?.Invoke(form);
                    }
                };
                zamanlayici.Start();
                eylem();
            }
        }

        /// <summary>Formun, herkese açık yolu olmayan özel alanı.</summary>
        internal static T Alan<T>(object nesne, string ad)
        {
            // A wrong field name makes GetField return null, which ends in a
            // NullReferenceException.
            return (T)nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(nesne);
        }

        internal static string Yol(params string[] parcalar)
        {
            return Path.Combine(new[] { KurulumKlasoru.Kok() }.Concat(parcalar).ToArray());
        }

        internal static string Yaz(string icerik, params string[] parcalar)
        {
            var yol = Yol(parcalar);
            // Creates any missing parent folders, so tests can write deep paths in one call.
            Directory.CreateDirectory(Path.GetDirectoryName(yol));
            File.WriteAllText(yol, icerik);
            return yol;
        }
    }

    /// <summary>Program klasörüne yazılanları testten önce ve sonra, testin geçici dosyalarını sonra siler.</summary>
    public abstract class KlasorTesti : IDisposable
    {
        private readonly List<string> _geciciDosyalar = new List<string>();

        protected KlasorTesti()
        {
            Temizle();
        }

        public void Dispose()
        {
            Temizle();
            // Temp files live outside the program folder, so the folder cleanup misses them and
            // each one is deleted here.
            _geciciDosyalar.ForEach(File.Delete);
        }

        /// <summary>Program klasörünün dışında, test bitince silinen bir dosya.</summary>
        protected string GeciciDosya(string icerik)
        {
            var yol = Path.GetTempFileName();
            File.WriteAllText(yol, icerik);
            _geciciDosyalar.Add(yol);
            return yol;
        }

        private static void Temizle()
        {
            // Each folder is deleted recursively if it exists, so a test never sees files left by
            // an earlier run.
            foreach (var klasor in new[] { "Ayarlar", "Logs", "QuantumErpServisi", "QuantumBankaServisi", "QuantumEticaretServisi", "QuantumUpdateManager" })
                if (Directory.Exists(Yardimci.Yol(klasor)))
                    Directory.Delete(Yardimci.Yol(klasor), true);
        }
    }
}
