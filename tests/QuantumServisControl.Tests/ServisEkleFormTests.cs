/*
 * Tests ServisEkleForm through its private controls. The type combo maps 0 to bank, 1 to ERP and 2
 * to e-commerce. The tests cover company checkboxes that drive a memo of service names (one line
 * per selected company, in code order), the Result built from edited names and job flags, the All
 * toggle, validation messages, refresh from a company source, and the e-commerce all-jobs button.
 * The private TryBuildResult is called by reflection so the validation message can be read. Each
 * test opens a new form, which Dispose releases afterwards.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using QuantumServisControl.Formlar;
using Xunit;
using static QuantumServisControl.Tests.Yardimci;
using Sirket = QuantumServisControl.Formlar.ServisKurulumSecimi.SirketSecimi;

namespace QuantumServisControl.Tests
{
    public class ServisEkleFormTests : IDisposable
    {
        private ServisEkleForm _form;

        public void Dispose()
        {
            _form?.Dispose();
        }

        /// <summary>
        /// The codes are out of order and 003 has no name. The tests expect the preview sorted by
        /// code, while the All row keeps this list order.
        /// </summary>
        private static List<Sirket> Sirketler()
        {
            return new List<Sirket>
            {
                new Sirket { SirketKodu = "002", SirketAdi = "Beta" },
                new Sirket { SirketKodu = "001", SirketAdi = "Alfa" },
                new Sirket { SirketKodu = "003" }
            };
        }

        private ServisEkleForm Ac(int tur, Func<List<Sirket>> kaynak = null)
        {
            // The second argument is the source that btnYenile reloads companies from.
            _form = new ServisEkleForm(Sirketler(), kaynak, null);
            _form.Show();
            Alan<ComboBoxEdit>(_form, "cmbServisTipi").SelectedIndex = tur;
            return _form;
        }

        private static void Tikla(Form form, string dugme)
        {
            // Clicking inside ArayuzleCalistir closes any message box the button raises, so a
            // failing click does not block the test.
            ArayuzleCalistir(() => Alan<SimpleButton>(form, dugme).PerformClick());
        }

        private static CheckEdit Kutu(ServisEkleForm form, string kod)
        {
            return Alan<Dictionary<string, CheckEdit>>(form, "_sirketCheckBoxes")[kod];
        }

        private static string[] Adlar(ServisEkleForm form)
        {
            // Splits on both CR and LF and drops empty lines, so "\n" and Environment.NewLine text
            // both give one name per line.
            return Alan<MemoEdit>(form, "memoPreview").Text.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        /// <summary>Kur düğmesinin doğrulamasının verdiği hata (mesaj kutusu metni okunamaz).</summary>
        private static string Hata(ServisEkleForm form)
        {
            // args[0] gets the out result and args[1] the error message, which reflection writes
            // back into the array.
            var args = new object[2];
            typeof(ServisEkleForm).GetMethod("TryBuildResult", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, args);
            return (string)args[1];
        }

        [Fact]
        public void ErpSirketBazli_AdDuzenlenir_SonucOlusur()
        {
            var form = Ac(1);
            Tikla(form, "btnTumunuSec");
            // Clearing unchecks every company and leaves the preview empty.
            Tikla(form, "btnTemizle");
            Assert.Empty(Adlar(form));
            Tikla(form, "btnTumunuSec");
            Kutu(form, "003").Checked = false;
            // The names come out in code order: 001 before 002, although the source lists 002
            // first.
            Assert.Equal(new[] { "QuantumErpService_001", "QuantumErpService_002" }, Adlar(form));
            // Edited lines are matched to the selected companies in code order, and SirketAdi
            // becomes "code-name".
            Alan<MemoEdit>(form, "memoPreview").Text = "QuantumErpService_001_Dalvedor" + Environment.NewLine + "QuantumErpService_002";
            // Only mail is set here. SMS is expected to be on by default.
            Alan<CheckEdit>(form, "chkErpMailServisi").Checked = true;

            Tikla(form, "btnOk");

            var r = form.Result;
            Assert.Equal(ServisKurulumTuru.Erp, r.Tur);
            Assert.Equal(ServisKurulumKapsami.SirketBazliServisler, r.Kapsam);
            Assert.Equal(new[] { "QuantumErpService_001_Dalvedor|001|001-Alfa", "QuantumErpService_002|002|002-Beta" },
                r.KurulumSatirlari.Select(s => s.ServisAdi + "|" + string.Join(",", s.SirketKodlari) + "|" + s.SirketAdi));
            Assert.True(r.ErpMailServisi && r.ErpSmsBildirim);
        }

        [Fact]
        public void TekServisAll_SecimYoksaTumSirketleri_Kapsar()
        {
            var form = Ac(0);
            // With the All toggle on and nothing checked, one row covers every company in source
            // order and is named "Tüm Şirketler".
            Alan<ToggleSwitch>(form, "tsTekServisAll").IsOn = true;
            Assert.Equal(new[] { "QuantumBankService_All" }, Adlar(form));

            Tikla(form, "btnOk");

            var satir = form.Result.KurulumSatirlari.Single();
            Assert.True(satir.TumSirketler);
            Assert.Equal(new[] { "002", "001", "003" }, satir.SirketKodlari);
            Assert.Equal("Tüm Şirketler", satir.SirketAdi);
        }

        [Fact]
        public void Dogrulama_HataliGirdiyiReddeder()
        {
            var form = Ac(0);
            Assert.Equal("En az bir şirket seçin.", Hata(form));
            // A failed validation leaves Result null and DialogResult None, so the form stays
            // open.
            Tikla(form, "btnOk");
            Assert.Null(form.Result);
            Assert.Equal(DialogResult.None, form.DialogResult);

            Kutu(form, "001").Checked = true;
            Kutu(form, "002").Checked = true;
            var memo = Alan<MemoEdit>(form, "memoPreview");
            memo.Text = "QuantumBankService_001";
            // With two companies checked, the memo must have exactly two lines.
            Assert.Equal("Servis adı satır sayısı (1) ile seçilen şirket sayısı (2) uyuşmuyor.", Hata(form));
            memo.Text = "QuantumBankService_001\nQuantumErpService_002";
            // Every name must start with the prefix of the chosen type.
            Assert.Equal("Servis adı 'QuantumBankService_' ile başlamalı: QuantumErpService_002", Hata(form));
            // A space and a non-ASCII letter (Ş, in the next case) are both rejected.
            memo.Text = "QuantumBankService_001\nQuantumBankService_00 2";
            Assert.StartsWith("Servis adında yalnızca harf", Hata(form));
            memo.Text = "QuantumBankService_001\nQuantumBankService_Şube";
            Assert.StartsWith("Servis adında yalnızca harf", Hata(form));
            // The prefix is 19 characters, so adding 62 gives 81, one over the 80 limit.
            var uzun = "QuantumBankService_" + new string('x', 62);
            memo.Text = "QuantumBankService_001\n" + uzun;
            Assert.Equal("Servis adı 80 karakteri geçemez: " + uzun, Hata(form));
        }

        [Fact]
        public void Yenile_SecimleriKodaGoreKorur()
        {
            // The source returns 002 and 004. After refresh, 001 is gone, 002 stays checked
            // because it matches by code, and the new 004 starts unchecked.
            var form = Ac(1, () => new List<Sirket> { new Sirket { SirketKodu = "002" }, new Sirket { SirketKodu = "004" } });
            Kutu(form, "002").Checked = true;

            Tikla(form, "btnYenile");

            Assert.True(Kutu(form, "002").Checked);
            Assert.False(Kutu(form, "004").Checked);
            Assert.False(Alan<Dictionary<string, CheckEdit>>(form, "_sirketCheckBoxes").ContainsKey("001"));
            Assert.Equal(new[] { "QuantumErpService_002" }, Adlar(form));
        }

        [Fact]
        public void EticaretTumu_YediIsiKapatirVeAcar()
        {
            var form = Ac(2);
            // The seven job checkboxes. With one already off, the first click clears all of them
            // and the second sets all of them.
            var isler = new[] { "StokGonderimi", "TicimaxStokGonderimi", "SiparisCekme", "IadeCekme", "UrunCekme", "FaturaAktarim", "UrunAktarma" }
                .Select(ad => Alan<CheckEdit>(form, "chkEticaret" + ad)).ToList();
            isler[3].Checked = false;

            Tikla(form, "_btnEticaretTumIsler");
            Assert.All(isler, k => Assert.False(k.Checked));
            Tikla(form, "_btnEticaretTumIsler");
            Assert.All(isler, k => Assert.True(k.Checked));
        }
    }
}
