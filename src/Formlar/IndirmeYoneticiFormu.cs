/*
 * A resizable WinForms dialog that lists file downloads in a read-only DevExpress grid, with an
 * overall progress bar, a header label and a cancel button. Callers add rows with AddItem, then
 * feed byte counts through UpdateItemProgress and UpdateOverall, and close each row with MarkDone.
 * Every public-facing method checks InvokeRequired and re-runs itself on the UI thread, so
 * download code on worker threads can call them directly. The cancel button only signals Cts; it
 * is up to the caller to watch that token.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;

namespace QuantumServisControl.Formlar
{
    internal sealed class IndirmeYoneticiFormu : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// The grid's data source; it relays each row's PropertyChanged so the grid repaints
        /// changed cells.
        /// </summary>
        private readonly BindingList<DownloadItem> _items;
        private readonly GridControl _grid;
        private readonly GridView _view;

        private readonly ProgressBarControl _overall;
        private readonly LabelControl _lblHeader;
        private readonly SimpleButton _btnCancel;

        /// <summary>
        /// Created with the form and disposed in Dispose; the cancel button is the only code here
        /// that signals it.
        /// </summary>
        internal CancellationTokenSource Cts { get; } = new CancellationTokenSource();

        internal IndirmeYoneticiFormu(IEnumerable<DownloadItem> items)
        {
            Text = "İndirme Yöneticisi";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.Sizable;
            MinimizeBox = false;
            ClientSize = new Size(980, 520);

            // A null sequence yields an empty grid, and ToList copies the rows so the grid keeps
            // its own list.
            _items = new BindingList<DownloadItem>((items ?? Enumerable.Empty<DownloadItem>()).ToList());

            var root = new PanelControl { Dock = DockStyle.Fill, Padding = new Padding(10) };
            Controls.Add(root);

            _lblHeader = new LabelControl
            {
                Dock = DockStyle.Top,
                Height = 28,
                Text = "Dosyalar indiriliyor..."
            };
            _lblHeader.Appearance.Font = new Font("Segoe UI", 11f, FontStyle.Bold);
            root.Controls.Add(_lblHeader);

            _grid = new GridControl { Dock = DockStyle.Fill, DataSource = _items };
            _view = new GridView(_grid);
            _view.OptionsBehavior.Editable = false;
            _view.OptionsBehavior.ReadOnly = true;
            _view.OptionsView.ShowGroupPanel = false;
            _view.OptionsView.ColumnAutoWidth = false;
            _view.OptionsView.ShowIndicator = false;
            _grid.MainView = _view;
            root.Controls.Add(_grid);

            var progressRep = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar
            {
                ShowTitle = true,
                Minimum = 0,
                Maximum = 100,
                PercentView = true
            };
            _grid.RepositoryItems.Add(progressRep);

            // The field names must match DownloadItem property names exactly, or the column shows
            // empty cells.
            var colAction = _view.Columns.AddVisible("Action", "Action");
            colAction.Width = 70;

            var colProgress = _view.Columns.AddVisible("Progress", "Progress");
            // The editor's 0 to 100 range matches the whole-number percent that UpdateItemProgress
            // stores in Progress.
            colProgress.ColumnEdit = progressRep;
            colProgress.Width = 160;

            var colTotal = _view.Columns.AddVisible("TotalData", "Total Data");
            colTotal.Width = 120;

            var colSpeed = _view.Columns.AddVisible("Speed", "Speed");
            colSpeed.Width = 100;

            var colStatus = _view.Columns.AddVisible("Status", "Status");
            colStatus.Width = 110;

            var colFile = _view.Columns.AddVisible("FileName", "File Name");
            colFile.Width = 240;

            var colUrl = _view.Columns.AddVisible("Url", "URL File Download");
            colUrl.Width = 420;

            var bottom = new PanelControl { Dock = DockStyle.Bottom, Height = 54, Padding = new Padding(8) };
            root.Controls.Add(bottom);

            _overall = new ProgressBarControl
            {
                Dock = DockStyle.Fill,
                Properties = { Minimum = 0, Maximum = 100, ShowTitle = true }
            };
            bottom.Controls.Add(_overall);

            _btnCancel = new SimpleButton
            {
                Dock = DockStyle.Right,
                Width = 110,
                Text = "İptal"
            };
            _btnCancel.Click += (_, __) =>
            {
                // Requests cancellation only on the first click; later clicks do nothing.
                if (!Cts.IsCancellationRequested) Cts.Cancel();
            };
            bottom.Controls.Add(_btnCancel);
            // Docking runs from the last added control; the grid fills what the header and the
            // bottom panel leave, so the header no longer covers its column titles.
            _grid.BringToFront();
        }

        internal void SetHeader(string text)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => SetHeader(text)));
                return;
            }
            // A null text clears the label rather than failing.
            _lblHeader.Text = text ?? "";
        }

        internal void UpdateOverall(long bytesDownloaded, long? totalBytes)
        {
            if (InvokeRequired)
            {
                // BeginInvoke queues the call and returns at once, so the worker is not blocked
                // waiting for the UI.
                BeginInvoke(new Action(() => UpdateOverall(bytesDownloaded, totalBytes)));
                return;
            }
            int p = 0;
            // An unknown or zero total leaves the bar at 0 and avoids dividing by zero. For
            // example, 750 of 1000 bytes gives 75, and any overshoot is clamped to 100.
            if (totalBytes.HasValue && totalBytes.Value > 0)
                p = (int)Math.Max(0, Math.Min(100, (bytesDownloaded * 100.0) / totalBytes.Value));
            _overall.Position = p;
        }

        internal void UpdateItemProgress(DownloadItem item, long bytesDownloaded, long? totalBytes, string status)
        {
            // Checked before marshalling so that no null call is queued onto the UI thread.
            if (item == null) return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => UpdateItemProgress(item, bytesDownloaded, totalBytes, status)));
                return;
            }

            // These two assignments raise no change events; they only keep the raw counts on the
            // row.
            item.BytesDownloaded = bytesDownloaded;
            item.TotalBytes = totalBytes;
            // A null status keeps the current text, so callers can report progress without
            // restating the status.
            item.Status = status ?? item.Status;

            int p = 0;
            if (totalBytes.HasValue && totalBytes.Value > 0)
                p = (int)Math.Max(0, Math.Min(100, (bytesDownloaded * 100.0) / totalBytes.Value));

            item.Progress = p;

            // Total data
            double mb = bytesDownloaded / 1024.0 / 1024.0;
            string totalMb = totalBytes.HasValue && totalBytes.Value > 0
                ? (totalBytes.Value / 1024.0 / 1024.0).ToString("0.00") + " MB"
                : "-";
            // For example, 1,572,864 bytes of a 3,145,728-byte file shows "1.50 / 3.00 MB".
            item.TotalData = $"{mb:0.00} / {totalMb}";

            // Speed (elapsed > 0.5sn ise)
            item.Speed = item.Stopwatch.IsRunning && item.Stopwatch.Elapsed.TotalSeconds > 0.5
                ? $"{(bytesDownloaded / 1024.0 / item.Stopwatch.Elapsed.TotalSeconds):0.0} KB/s"
                : "0 KB/s";
        }

        internal DownloadItem AddItem(string fileName, string url)
        {
            if (InvokeRequired)
            {
                // Uses Invoke rather than BeginInvoke, because the caller needs the new row back
                // to pass into later updates.
                return (DownloadItem)Invoke(new Func<DownloadItem>(() => AddItem(fileName, url)));
            }

            var item = new DownloadItem
            {
                Action = "⬇",
                Progress = 0,
                TotalData = "0.00 / -",
                Speed = "0 KB/s",
                Status = "Bekliyor",
                FileName = fileName,
                Url = url
            };
            // Adding to the BindingList makes the grid show the row at once.
            _items.Add(item);
            return item;
        }

        internal void MarkDone(DownloadItem item, bool ok, string message = null)
        {
            if (item == null) return;

            if (InvokeRequired)
            {
                BeginInvoke(new Action(() => MarkDone(item, ok, message)));
                return;
            }

            // On success the last speed stays and the bar is forced to 100. On failure the speed
            // resets and the bar keeps the percent it had reached.
            item.Action = ok ? "✓" : "!";
            item.Status = ok ? "Bitti" : "Hata";
            if (!string.IsNullOrWhiteSpace(message))
                item.Status = item.Status + ": " + message;
            item.Speed = ok ? item.Speed : "0 KB/s";
            item.Progress = ok ? 100 : item.Progress;
        }

        protected override void Dispose(bool disposing)
        {
            // The token source is released only on an explicit dispose, not on the finalizer path.
            if (disposing) Cts.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each property that the grid shows as changing raises PropertyChanged. FileName, Url and
        /// the byte counts raise nothing, so the grid does not refresh those cells when they
        /// change.
        /// </summary>
        internal sealed class DownloadItem : INotifyPropertyChanged
        {
            public event PropertyChangedEventHandler PropertyChanged;
            private void OnChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

            /// <summary>
            /// Nothing in this class starts the stopwatch; the speed column stays at 0 KB/s until
            /// the caller starts it.
            /// </summary>
            public Stopwatch Stopwatch { get; } = new Stopwatch();

            private string _action;
            private int _progress;
            private string _totalData;
            private string _speed;
            private string _status;

            public string Action { get => _action; set { _action = value; OnChanged(nameof(Action)); } }
            public int Progress { get => _progress; set { _progress = value; OnChanged(nameof(Progress)); } }
            public string TotalData { get => _totalData; set { _totalData = value; OnChanged(nameof(TotalData)); } }
            public string Speed { get => _speed; set { _speed = value; OnChanged(nameof(Speed)); } }
            public string Status { get => _status; set { _status = value; OnChanged(nameof(Status)); } }

            public string FileName { get; set; }
            public string Url { get; set; }

            public long BytesDownloaded { get; set; }
            public long? TotalBytes { get; set; }
        }
    }
}
