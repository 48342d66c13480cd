/*
 * Drives the download manager form directly, with no download running: each test adds an item,
 * feeds byte counts and a status into it, and reads the results back. The first test reads them
 * from the grid row and the overall progress bar, then checks that MarkDone fills the row and that
 * the cancel button signals the form's Cts. The second test reads only the item object, checking
 * how progress is clamped and how a failed item looks. Private controls are reached by field name
 * through Alan.
 */
using System.Globalization;
using System.Threading;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using QuantumServisControl.Formlar;
using Xunit;
using static QuantumServisControl.Tests.Yardimci;

namespace QuantumServisControl.Tests
{
    public class IndirmeYoneticiFormuTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one. The invariant
        /// culture makes the size text use a dot, as in "3.00 / 12.00 MB", whatever the machine's
        /// culture.
        /// </summary>
        public IndirmeYoneticiFormuTests()
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
        }

        [Fact]
        public void Satir_IlerlemesiIleGosterilir_IptalEdilir()
        {
            using (var form = new IndirmeYoneticiFormu(null))
            {
                form.Show();
                var item = form.AddItem("QuantumErpServisi.zip", "http://127.0.0.1/QuantumErpServisi.zip");

                // Worked example: 3145728 of 12582912 bytes is 3 MB of 12 MB, which gives the
                // asserted progress 25 and TotalData "3.00 / 12.00 MB".
                form.UpdateItemProgress(item, 3145728, 12582912, "İndiriliyor");
                form.UpdateOverall(3145728, 12582912);

                var grid = Alan<GridControl>(form, "_grid");
                var satir = grid.Rows[0];
                Assert.Single(grid.Rows);
                Assert.Equal("QuantumErpServisi.zip", satir.Cells["FileName"].Value);
                Assert.Equal(25, satir.Cells["Progress"].Value);
                Assert.Equal("3.00 / 12.00 MB", satir.Cells["TotalData"].Value);
                Assert.Equal("0 KB/s", satir.Cells["Speed"].Value);
                Assert.Equal("İndiriliyor", satir.Cells["Status"].Value);
                Assert.Equal(25, Alan<ProgressBarControl>(form, "_overall").Position);

                // Success forces progress to 100 and status "Bitti", although the last update set
                // progress to 25.
                form.MarkDone(item, true);
                Assert.Equal("Bitti", satir.Cells["Status"].Value);
                Assert.Equal(100, satir.Cells["Progress"].Value);

                Alan<SimpleButton>(form, "_btnCancel").PerformClick();
                Assert.True(form.Cts.IsCancellationRequested);
            }
        }

        [Fact]
        public void Ilerleme_SinirlanirVeHataSatiriDegeriniKorur()
        {
            using (var form = new IndirmeYoneticiFormu(null))
            {
                var item = form.AddItem("a.zip", "u");

                // 300 of 100 is clamped to 100, and a null status leaves the status at "Bekliyor".
                form.UpdateItemProgress(item, 300, 100, null);
                Assert.Equal(100, item.Progress);
                Assert.Equal("Bekliyor", item.Status);
                form.UpdateItemProgress(item, -5, 100, "x");
                Assert.Equal(0, item.Progress);
                // With no total the progress is 0 and the total shows "-", while the downloaded
                // part still shows in MB: 1572864 bytes is "1.50".
                form.UpdateItemProgress(item, 1572864, null, "x");
                Assert.Equal(0, item.Progress);
                Assert.Equal("1.50 / -", item.TotalData);

                form.UpdateItemProgress(item, 40, 100, "x");
                item.Speed = "5 KB/s";
                // A failed item keeps its last progress (40), resets the speed to "0 KB/s", adds
                // the prefix "Hata: " to the message and sets the action to "!".
                form.MarkDone(item, false, "zaman aşımı");
                Assert.Equal(40, item.Progress);
                Assert.Equal("0 KB/s", item.Speed);
                Assert.Equal("Hata: zaman aşımı", item.Status);
                Assert.Equal("!", item.Action);
            }
        }
    }
}
