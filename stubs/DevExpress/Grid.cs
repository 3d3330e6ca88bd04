// Stand-in for the DevExpress WinForms grid (DevExpress.XtraGrid and its Columns and Views namespaces),
// which no package registry serves. GridControl hosts a read-only DataGridView and a footer; GridView holds
// the columns, options and the focused row. Only the members the ZalveRia windows use.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>Shows DataSource (a list of objects) through its MainView. It takes the focus itself, so
    /// Form.ActiveControl names it after a click into the rows.</summary>
    public class GridControl : Control, ISupportInitialize
    {
        private BaseView mainView;
        private object dataSource;

        public GridControl()
        {
            SetStyle(ControlStyles.Selectable, true);
            Display = new GridDisplay(this) { Dock = DockStyle.Fill };
            Footer = new Panel { Dock = DockStyle.Bottom, Height = 26, BackColor = SystemColors.Control, Visible = false };
            Footer.MouseDown += (s, e) => Focus();
            Controls.Add(Display);
            Controls.Add(Footer);
        }

        internal GridDisplay Display { get; }
        internal Panel Footer { get; }

        public ViewRepositoryCollection ViewCollection { get; } = new ViewRepositoryCollection();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null && value.GridControl != this) value.GridControl = this;
                mainView?.Populate(true);
            }
        }

        /// <summary>Setting a new list shows its rows and focuses row 0; setting the same list again refreshes it.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                bool newSource = !ReferenceEquals(value, dataSource);
                dataSource = value;
                mainView?.Populate(newSource);
            }
        }

        public void RefreshDataSource() => mainView?.Populate(false);

        public void BeginInit() { }
        public void EndInit() => mainView?.Populate(false);

        protected override bool IsInputKey(Keys keyData)
        {
            Keys k = keyData & Keys.KeyCode;
            return k == Keys.Up || k == Keys.Down || k == Keys.PageUp || k == Keys.PageDown || k == Keys.Home || k == Keys.End
                || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (mainView is GridView view && view.RowCount > 0)
            {
                int page = Math.Max(1, Display.DisplayedRowCount(false));
                int h = Math.Max(0, view.FocusedRowHandle);
                switch (e.KeyCode)
                {
                    case Keys.Up: h--; break;
                    case Keys.Down: h++; break;
                    case Keys.PageUp: h -= page; break;
                    case Keys.PageDown: h += page; break;
                    case Keys.Home: h = 0; break;
                    case Keys.End: h = view.RowCount - 1; break;
                    default: return;
                }
                view.FocusedRowHandle = Math.Max(0, h);
                e.Handled = true;
            }
        }

        /// <summary>The rows on screen; it never keeps the focus but hands it to the GridControl.</summary>
        internal sealed class GridDisplay : DataGridView
        {
            private readonly GridControl owner;

            /// <summary>True while a mouse click moves the current row (other moves are the control's own and are undone).</summary>
            internal bool UserSelecting { get; private set; }

            public GridDisplay(GridControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.Selectable, false);
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                RowHeadersVisible = false;
                MultiSelect = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
                ScrollBars = ScrollBars.Vertical;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                EnableHeadersVisualStyles = false;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.None;
                StandardTab = true;
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                UserSelecting = true;
                try { base.OnMouseDown(e); }
                finally { UserSelecting = false; }
                if (!owner.Focused) owner.Focus();
            }

            protected override void OnVisibleChanged(EventArgs e)
            {
                base.OnVisibleChanged(e);
                if (!Visible) return;
                ScrollBars = ScrollBars.None;
                ScrollBars = ScrollBars.Vertical;
            }

            protected override void OnGotFocus(EventArgs e)
            {
                base.OnGotFocus(e);
                if (owner.IsHandleCreated) owner.BeginInvoke((Action)(() => owner.Focus()));
            }
        }
    }

    public class ViewRepositoryCollection : Collection<BaseView>
    {
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
    }

    public class GridSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; } = "";
        public string DisplayFormat { get; set; } = "";

        /// <summary>
        /// Only Count summaries produce text here. Sum, Average, Min, Max and the other types give
        /// an empty string, whereas DevExpress computes them from FieldName.
        /// </summary>
        internal string GetText(int rowCount)
            => SummaryType == SummaryItemType.Count
                ? string.Format(string.IsNullOrEmpty(DisplayFormat) ? "{0}" : DisplayFormat, rowCount) : "";
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }
    }

    public class GridColumnSummaryItemCollection : Collection<GridSummaryItem>
    {
        public void AddRange(GridSummaryItem[] items) { foreach (GridSummaryItem i in items) Add(i); }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        /// <summary>
        /// AllowEdit and ReadOnly are not read here: every cell is read-only, whereas a DevExpress
        /// GridView lets a cell be edited while AllowEdit is true.
        /// </summary>
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    /// <summary>A field of the rows; shown when Visible, in VisibleIndex order, Width wide, its values in DisplayFormat
    /// or as the descriptions of ColumnEdit's items.</summary>
    public class GridColumn
    {
        private int visibleIndex = -1;

        public string Name { get; set; } = "";
        public string Caption { get; set; } = "";
        public string FieldName { get; set; } = "";
        public int Width { get; set; } = 75;
        public bool Visible { get; set; }
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Visible = value >= 0; } }
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public RepositoryItem ColumnEdit { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public GridColumnSummaryItemCollection Summary { get; } = new GridColumnSummaryItemCollection();

        internal string GetDisplayText(object value)
        {
            if (ColumnEdit is RepositoryItemImageComboBox combo && value != null)
            {
                var item = combo.Items.Find(value);
                if (item != null) return item.Description;
            }
            return DisplayFormat.Format(value);
        }
    }

    public class GridColumnCollection : Collection<GridColumn>
    {
        public void AddRange(GridColumn[] columns) { foreach (GridColumn c in columns) Add(c); }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle; FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public abstract class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;

        public string Name { get; set; } = "";

        public GridControl GridControl
        {
            get => gridControl;
            set
            {
                gridControl = value;
                if (value != null && value.MainView != this) value.MainView = this;
            }
        }

        /// <summary>Shows the grid's data again; a new data source moves the focus to its first row.</summary>
        internal abstract void Populate(bool newSource);

        public void BeginInit() { }
        public void EndInit() => Populate(false);
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsView
    {
        public bool ShowFooter { get; set; }
        /// <summary>
        /// Only stored: no group panel is drawn and rows are never grouped here, although
        /// DevExpress shows the panel by default.
        /// </summary>
        public bool ShowGroupPanel { get; set; } = true;
    }

    public class GridOptionsCustomization
    {
        /// <summary>
        /// Not read: header clicks never sort here, because every column is NotSortable, while
        /// DevExpress sorts on a header click when this is true.
        /// </summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        /// <summary>
        /// Not read; the footer here has no context menu, unlike DevExpress.
        /// </summary>
        public bool EnableFooterMenu { get; set; } = true;
    }

    public class GridViewAppearances
    {
        /// <summary>
        /// Populate and UpdateFooter take only a font from these appearances; colours and alignment
        /// set in them are not applied here, as they would be in DevExpress.
        /// </summary>
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
    }

    /// <summary>Rows of the grid's DataSource. Row handles are the row positions on screen; with no rows the
    /// focused row handle is invalid (int.MinValue), as in DevExpress.</summary>
    public class GridView : BaseView
    {
        private const int InvalidRowHandle = int.MinValue;
        private int focusedRowHandle = InvalidRowHandle;
        private bool updating;
        private GridControl.GridDisplay hooked;

        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;

        public event FocusedRowChangedEventHandler FocusedRowChanged;

        private GridControl.GridDisplay Display => GridControl?.Display;

        public int RowCount => Display?.Rows.Count ?? 0;

        /// <summary>Setting it selects that row (clamped to the last one) and scrolls it into view.</summary>
        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set => SetFocusedRow(value, true, false);
        }

        public int TopRowIndex
        {
            get => RowCount == 0 ? 0 : Math.Max(0, Display.FirstDisplayedScrollingRowIndex);
            set
            {
                if (RowCount > 0 && Display.IsHandleCreated)
                    Display.FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, RowCount - 1));
            }
        }

        public object GetFocusedRow() => focusedRowHandle >= 0 && focusedRowHandle < RowCount ? Display.Rows[focusedRowHandle].Tag : null;

        private void SetFocusedRow(int handle, bool select, bool forceEvent)
        {
            int count = RowCount;
            if (count > 0 && handle < 0) return;
            int h = count == 0 ? InvalidRowHandle : Math.Min(handle, count - 1);
            int prev = focusedRowHandle;
            focusedRowHandle = h;
            if (select) SelectRow();
            if (h != prev || forceEvent) FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, h));
        }

        private void SelectRow()
        {
            DataGridView g = Display;
            if (g == null || g.Columns.Count == 0 || focusedRowHandle >= g.Rows.Count) return;
            updating = true;
            try
            {
                if (focusedRowHandle >= 0)
                {
                    g.CurrentCell = g.Rows[focusedRowHandle].Cells[0];
                    g.Rows[focusedRowHandle].Selected = true;
                }
                else g.ClearSelection();
            }
            finally { updating = false; }
        }

        internal override void Populate(bool newSource)
        {
            GridControl.GridDisplay g = Display;
            if (g == null) return;
            Hook(g);
            var items = new List<object>();
            if (GridControl.DataSource is IEnumerable list && !(GridControl.DataSource is string))
                foreach (object o in list) items.Add(o);

            updating = true;
            try
            {
                g.Rows.Clear();
                g.Columns.Clear();
                g.ColumnHeadersDefaultCellStyle.Font = Appearance.HeaderPanel.FontOr(g.Font);
                if (ColumnPanelRowHeight > 0) g.ColumnHeadersHeight = ColumnPanelRowHeight;
                if (RowHeight > 0) g.RowTemplate.Height = RowHeight;
                foreach (GridColumn c in Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex))
                {
                    g.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = c.Name, HeaderText = c.Caption, Tag = c, ReadOnly = true,
                        Width = c.Width, FillWeight = Math.Max(1, c.Width), MinimumWidth = 5,
                        SortMode = DataGridViewColumnSortMode.NotSortable,
                    });
                }
                if (g.Columns.Count > 0)
                {
                    foreach (object item in items)
                    {
                        var row = (DataGridViewRow)g.RowTemplate.Clone();
                        row.Tag = item;
                        row.CreateCells(g, g.Columns.Cast<DataGridViewColumn>().Select(dc => GetValue(item, ((GridColumn)dc.Tag).FieldName)).ToArray());
                        g.Rows.Add(row);
                    }
                }
            }
            finally { updating = false; }

            int h = RowCount == 0 ? InvalidRowHandle : newSource || focusedRowHandle < 0 ? 0 : focusedRowHandle;
            SetFocusedRow(h, true, newSource && RowCount > 0);
            UpdateFooter();
        }

        private static object GetValue(object item, string field)
        {
            var p = item == null || string.IsNullOrEmpty(field) ? null : TypeDescriptor.GetProperties(item)[field];
            return p?.GetValue(item);
        }

        private void Hook(GridControl.GridDisplay g)
        {
            if (hooked == g) return;
            hooked = g;
            g.CellFormatting += (s, e) =>
            {
                if (e.ColumnIndex < 0 || e.RowIndex < 0 || !(g.Columns[e.ColumnIndex].Tag is GridColumn c) || GridControl?.MainView != this) return;
                e.Value = c.GetDisplayText(g.Rows[e.RowIndex].Cells[e.ColumnIndex].Value);
                e.FormattingApplied = true;
            };
            g.CurrentCellChanged += (s, e) =>
            {
                if (updating || GridControl?.MainView != this || g.CurrentCell == null || g.CurrentCell.RowIndex == focusedRowHandle) return;
                if (g.UserSelecting) SetFocusedRow(g.CurrentCell.RowIndex, false, false);
                else if (g.IsHandleCreated) g.BeginInvoke((Action)SelectRow);
            };
            g.ColumnWidthChanged += (s, e) => UpdateFooter();
            g.Resize += (s, e) => UpdateFooter();
        }

        /// <summary>Puts each column's summaries (e.g. "合计：{0}" with the row count) under that column.</summary>
        private void UpdateFooter()
        {
            DataGridView g = Display;
            Panel footer = GridControl?.Footer;
            if (g == null || GridControl.MainView != this) return;
            footer.Visible = OptionsView.ShowFooter;
            footer.SuspendLayout();
            foreach (Control old in footer.Controls.Cast<Control>().ToList()) old.Dispose();
            int x = 0;
            foreach (DataGridViewColumn dc in g.Columns)
            {
                var c = (GridColumn)dc.Tag;
                if (c.Summary.Count > 0)
                {
                    var label = new Label
                    {
                        Bounds = new Rectangle(x, 0, dc.Width, footer.Height), AutoEllipsis = true,
                        Text = string.Join(" ", c.Summary.Select(i => i.GetText(RowCount))),
                        TextAlign = ContentAlignment.MiddleLeft, Font = Appearance.FooterPanel.FontOr(g.Font),
                    };
                    label.MouseDown += (s, e) => GridControl.Focus();
                    footer.Controls.Add(label);
                }
                x += dc.Width;
            }
            footer.ResumeLayout();
        }
    }
}
