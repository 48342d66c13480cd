// Stand-in for the DevExpress WinForms controls, written for this project on System.Windows.Forms:
// the grid, a DataGridView that shows the bound list's rows in the columns its view adds.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// Sütunlar yalnızca GridView.Columns.AddVisible ile eklenir. Bağlı liste öğelerinin
    /// PropertyChanged'i (BindingList üzerinden) satırı yeniler.
    /// </summary>
    public class GridControl : DataGridView
    {
        public GridControl()
        {
            AutoGenerateColumns = false;
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            BackgroundColor = Color.White;
            CellPainting += IlerlemeHucresiCiz;
        }

        public List<RepositoryItem> RepositoryItems { get; } = new List<RepositoryItem>();

        public GridView MainView { get; set; }

        private void IlerlemeHucresiCiz(object sender, DataGridViewCellPaintingEventArgs e)
        {
            var sutun = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? Columns[e.ColumnIndex].Tag as GridColumn : null;
            var ayar = sutun?.ColumnEdit as RepositoryItemProgressBar;
            if (ayar == null)
                return;

            var alan = e.CellBounds;
            using (var zemin = new SolidBrush(e.CellStyle.BackColor))
                e.Graphics.FillRectangle(zemin, alan);
            alan.Inflate(-3, -3);
            ProgressBarControl.Ciz(e.Graphics, alan, ayar, Convert.ToInt32(e.Value ?? 0), e.CellStyle.Font);
            e.Handled = true;
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public sealed class GridColumn
    {
        private readonly DataGridViewColumn _sutun;

        internal GridColumn(DataGridViewColumn sutun)
        {
            _sutun = sutun;
            _sutun.Tag = this;
        }

        public int Width
        {
            get { return _sutun.Width; }
            set { _sutun.Width = value; }
        }

        /// <summary>RepositoryItemProgressBar verilen sütun, değerini ilerleme çubuğu olarak çizer.</summary>
        public RepositoryItem ColumnEdit { get; set; }
    }

    public sealed class GridColumnCollection
    {
        private readonly GridControl _grid;

        internal GridColumnCollection(GridControl grid)
        {
            _grid = grid;
        }

        public GridColumn AddVisible(string fieldName, string caption)
        {
            var sutun = new DataGridViewTextBoxColumn
            {
                Name = fieldName,
                DataPropertyName = fieldName,
                HeaderText = caption
            };
            _grid.Columns.Add(sutun);
            return new GridColumn(sutun);
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        public GridView(GridControl grid)
        {
            Columns = new GridColumnCollection(grid);
            OptionsBehavior = new GridOptionsBehavior(grid);
            OptionsView = new GridOptionsView(grid);
        }

        public GridColumnCollection Columns { get; }

        public GridOptionsBehavior OptionsBehavior { get; }

        public GridOptionsView OptionsView { get; }
    }

    public sealed class GridOptionsBehavior
    {
        private readonly GridControl _grid;

        internal GridOptionsBehavior(GridControl grid)
        {
            _grid = grid;
        }

        public bool Editable
        {
            get { return !_grid.ReadOnly; }
            // In this stub Editable and ReadOnly write the same DataGridView flag, so setting one
            // overrides the other; in DevExpress they are separate options.
            set { _grid.ReadOnly = !value; }
        }

        public bool ReadOnly
        {
            get { return _grid.ReadOnly; }
            set { _grid.ReadOnly = value; }
        }
    }

    public sealed class GridOptionsView
    {
        private readonly GridControl _grid;

        internal GridOptionsView(GridControl grid)
        {
            _grid = grid;
        }

        /// <summary>Bu grid gruplama yapmaz; grup paneli hiç gösterilmez.</summary>
        public bool ShowGroupPanel { get; set; }

        public bool ColumnAutoWidth
        {
            get { return _grid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill; }
            set { _grid.AutoSizeColumnsMode = value ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None; }
        }

        /// <summary>Satır başı göstergesi.</summary>
        public bool ShowIndicator
        {
            get { return _grid.RowHeadersVisible; }
            set { _grid.RowHeadersVisible = value; }
        }
    }
}
