// Stand-in for the DevExpress WinForms suite, written for this project: DevExpress.XtraGrid. A GridControl
// hosts a WinForms DataGridView in virtual mode; its MainView (a GridView or BandedGridView) turns the rows
// of the DataSource (BindingSource, IList, DataTable) into row handles (after ActiveFilterString, the find
// box and sorting), gives the shown columns their values (bound by FieldName, or unbound through
// CustomUnboundColumnData) and raises the view's events with the view as sender. Only what src/SEO uses.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.BandedGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>Master-detail levels are not shown by the stand-in; the settings are kept.</summary>
    public class GridLevelNode
    {
        public BaseView LevelTemplate { get; set; }
        public string RelationName { get; set; }
    }

    public class GridLevelNodeCollection : NotifyList<GridLevelNode> { }

    public class GridLevelTree
    {
        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    /// <summary>The record navigator is not shown by the stand-in; the settings are kept.</summary>
    public class ControlNavigator
    {
        public NavigatorButtons Buttons { get; } = new NavigatorButtons();
    }

    public class NavigatorButtons
    {
        public NavigatorButton Append { get; } = new NavigatorButton();
        public NavigatorButton CancelEdit { get; } = new NavigatorButton();
        public NavigatorButton Edit { get; } = new NavigatorButton();
        public NavigatorButton EndEdit { get; } = new NavigatorButton();
        public NavigatorButton Remove { get; } = new NavigatorButton();
    }

    public class NavigatorButton
    {
        public bool Enabled { get; set; } = true;
        public bool Visible { get; set; } = true;
    }

    public class ViewRepositoryCollection : NotifyList<BaseView>
    {
        internal ViewRepositoryCollection(Action<BaseView> added) : base(null, added) { }
    }

    public class GridControl : UserControl, ISupportInitialize
    {
        internal readonly DataGridView Table;
        readonly Label groupPanel;
        readonly TextBox findBox;
        object dataSource;
        IBindingList watched;
        BaseView mainView;
        int init;

        /// <summary>Counts data changes; views rebuild their row handles when it moves on.</summary>
        internal int DataVersion;

        public GridControl()
        {
            Table = new DataGridView
            {
                Dock = DockStyle.Fill, VirtualMode = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AllowUserToResizeRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, MultiSelect = false,
                BackgroundColor = SystemColors.Window, RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing,
            };
            findBox = new TextBox { Dock = DockStyle.Top, Visible = false };
            groupPanel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlLight, Visible = false };
            Controls.Add(Table);
            Controls.Add(findBox);
            Controls.Add(groupPanel);
            ViewCollection = new ViewRepositoryCollection(v => v.GridControl = this);
            findBox.TextChanged += (s, e) => View?.RefreshData();

            Table.DataError += (s, e) => e.ThrowException = false;
            Table.CellValueNeeded += (s, e) => { if (View != null) e.Value = View.TableValue(e.RowIndex, e.ColumnIndex); };
            Table.CellValuePushed += (s, e) =>
            {
                // An entry that does not convert to the field's type leaves the row as it was.
                Pushing = true;
                try { View?.SetRowCellValue(e.RowIndex, ColumnAt(e.ColumnIndex), e.Value); }
                catch (Exception ex) when (ex is FormatException || ex.InnerException is FormatException || ex is InvalidCastException || ex is OverflowException) { }
                finally { Pushing = false; }
            };
            Table.CellFormatting += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.FormatCell(e); };
            Table.CellPainting += (s, e) => View?.PaintCell(e);
            Table.CellMouseClick += (s, e) => { if (e.RowIndex >= 0 && e.ColumnIndex >= 0) View?.CellClicked(e); };
            Table.ColumnHeaderMouseClick += (s, e) => View?.HeaderClicked(ColumnAt(e.ColumnIndex));
            // Mono's check cell toggles in its content click and raises no CurrentCellDirtyStateChanged.
            Table.CellContentClick += (s, e) => View?.CheckCellEdited();
            Table.MouseMove += (s, e) => View?.RaiseMouseMove(e);
        }

        /// <summary>True while the table writes an edited cell to the row (CellValueChanged handlers run then).</summary>
        internal bool Pushing;
        internal GridView View => mainView as GridView;
        internal bool Initializing => init > 0;
        internal string FindText => findBox.Visible ? findBox.Text : "";
        internal GridColumn ColumnAt(int index) => index >= 0 && index < Table.Columns.Count ? (GridColumn)Table.Columns[index].Tag : null;

        /// <summary>The rows: a BindingSource, a list or a DataTable; list-change notifications refresh the grid.</summary>
        public object DataSource
        {
            get => dataSource;
            set
            {
                if (watched != null) watched.ListChanged -= OnListChanged;
                dataSource = value;
                watched = value == null ? null : ListBindingHelper.GetList(value) as IBindingList;
                if (watched != null) watched.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }

        void OnListChanged(object sender, ListChangedEventArgs e) => RefreshDataSource();

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value == null) return;
                value.GridControl = this;
                value.LayoutChanged();
            }
        }

        /// <summary>Reads the rows of the data source again.</summary>
        public void RefreshDataSource()
        {
            DataVersion++;
            Dx.OnUi(this, () => View?.RefreshData());
        }

        public ViewRepositoryCollection ViewCollection { get; }
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public GridLevelTree LevelTree { get; } = new GridLevelTree();
        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();
        public bool UseEmbeddedNavigator { get; set; }
        public ToolTipController ToolTipController { get; set; }

        public void BeginInit() { init++; }
        public void EndInit() { if (--init == 0) mainView?.LayoutChanged(); }

        /// <summary>Shows the view's caption strip (GroupPanelText) and find box.</summary>
        internal void ShowPanels(GridView view)
        {
            groupPanel.Visible = view.OptionsView.ShowGroupPanel;
            groupPanel.Text = view.GroupPanelText;
            findBox.Visible = view.OptionsFind.AlwaysVisible;
        }

        /// <summary>Makes the table's columns from the view's shown columns.</summary>
        internal void ShowColumns(GridView view, IEnumerable<GridColumn> columns)
        {
            Table.RowCount = 0;
            Table.Columns.Clear();
            foreach (GridColumn col in columns) Table.Columns.Add(MakeColumn(col));
            Table.ReadOnly = !view.OptionsBehavior.Editable || view.OptionsBehavior.ReadOnly;
            Table.MultiSelect = view.OptionsSelection.MultiSelect;
            Table.RowHeadersWidth = Math.Max(view.IndicatorWidth, 24);
            ShowPanels(view);
        }

        static DataGridViewColumn MakeColumn(GridColumn col)
        {
            DataGridViewColumn c;
            switch (col.ColumnEdit)
            {
                case RepositoryItemCheckEdit _:
                    c = new DataGridViewCheckBoxColumn();
                    break;
                case RepositoryItemPictureEdit picture:
                    c = new DataGridViewImageColumn { ImageLayout = picture.SizeMode == XtraEditors.Controls.PictureSizeMode.Clip ? DataGridViewImageCellLayout.Normal : DataGridViewImageCellLayout.Zoom };
                    c.DefaultCellStyle.NullValue = null;
                    break;
                case RepositoryItemHyperLinkEdit link:
                    c = new DataGridViewLinkColumn();
                    c.DefaultCellStyle.NullValue = link.NullText ?? "";
                    break;
                default:
                    c = new DataGridViewTextBoxColumn();
                    break;
            }
            c.Tag = col;
            c.HeaderText = string.IsNullOrEmpty(col.Caption) ? col.FieldName : col.Caption;
            c.ToolTipText = col.ToolTip;
            c.MinimumWidth = Math.Max(2, col.MinWidth);
            int width = col.Width > 0 ? col.Width : 75;
            if (col.MaxWidth > 0) width = Math.Min(width, col.MaxWidth);
            c.Width = Math.Max(c.MinimumWidth, width);
            c.ReadOnly = !col.OptionsColumn.AllowEdit || col.OptionsColumn.ReadOnly;
            c.SortMode = DataGridViewColumnSortMode.Programmatic;
            c.HeaderCell.SortGlyphDirection = col.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : col.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
            string format = col.DisplayFormat.FormatString;
            if (!string.IsNullOrEmpty(format) && !format.Contains("{")) c.DefaultCellStyle.Format = format;
            if (col.ColumnEdit is RepositoryItemMemoEdit || col.AppearanceCell.TextOptions.WordWrap == WordWrap.Wrap) c.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            c.DefaultCellStyle.Alignment = Align(col.AppearanceCell.TextOptions.HAlignment);
            c.HeaderCell.Style.Alignment = Align(col.AppearanceHeader.TextOptions.HAlignment);
            return c;
        }

        static DataGridViewContentAlignment Align(HorzAlignment a) =>
            a == HorzAlignment.Center ? DataGridViewContentAlignment.MiddleCenter : a == HorzAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class GridColumn : Component
    {
        string caption, fieldName;
        int visibleIndex = -1, width;
        ColumnSortOrder sortOrder;
        RepositoryItem columnEdit;

        /// <summary>The view whose Columns hold this column.</summary>
        internal ColumnView View;
        void Changed() => View?.LayoutChanged();

        public string Name { get; set; }
        public string Caption { get => caption; set { caption = value; Changed(); } }
        /// <summary>The property (or DataTable column) of the row that the cells show.</summary>
        public string FieldName { get => fieldName; set { fieldName = value; Changed(); } }
        public bool Visible
        {
            get => visibleIndex >= 0;
            set { if (value != Visible) VisibleIndex = value ? (View?.Columns.Select(c => c.visibleIndex).DefaultIfEmpty(-1).Max() + 1 ?? 0) : -1; }
        }
        /// <summary>The display order; -1 hides the column.</summary>
        public int VisibleIndex { get => visibleIndex; set { visibleIndex = value; Changed(); } }
        public int Width { get => width; set { width = value; Changed(); } }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        /// <summary>The cell editor: check, picture, hyperlink, memo, progress or plain text cells.</summary>
        public RepositoryItem ColumnEdit { get => columnEdit; set { columnEdit = value; Changed(); } }
        /// <summary>Sorts the rows by this column; sorting by one column clears the others' order.</summary>
        public ColumnSortOrder SortOrder
        {
            get => sortOrder;
            set
            {
                if (value != ColumnSortOrder.None && View != null) foreach (GridColumn other in View.Columns) other.sortOrder = ColumnSortOrder.None;
                sortOrder = value;
                Changed();
            }
        }
        /// <summary>Sorting by this column compares this field instead of FieldName.</summary>
        public string FieldNameSortGroup { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public int ColumnHandle => View?.Columns.IndexOf(this) ?? -1;

        public FormatInfo GroupFormat { get; } = new FormatInfo();
        public FormatInfo DisplayFormat { get; } = new FormatInfo();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public int ImageIndex { get; set; }
    }

    public class GridColumnCollection : NotifyList<GridColumn>
    {
        internal GridColumnCollection(ColumnView view) : base(view.LayoutChanged, c => c.View = view) { }
    }

    public class OptionsColumnFilter
    {
        public bool AllowAutoFilter { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool ReadOnly { get; set; }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public enum GridAnimationType { Default, NeverAnimate, AnimateAllContent, AnimateFocusedItem }

    public class CustomColumnDataEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        /// <summary>The value shown in the unbound cell: set by the handler.</summary>
        public object Value { get; set; }
    }
    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class CustomColumnSortEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int ListSourceRowIndex1 { get; internal set; }
        public int ListSourceRowIndex2 { get; internal set; }
        public bool Handled { get; set; }
        public int Result { get; set; }
    }
    public delegate void CustomColumnSortEventHandler(object sender, CustomColumnSortEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
        public object Value { get; internal set; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class BaseView : Component, ISupportInitialize
    {
        GridControl grid;
        int init;

        public string Name { get; set; }

        /// <summary>The grid this view belongs to; its DataSource gives the rows.</summary>
        public GridControl GridControl
        {
            get => grid;
            set
            {
                if (grid == value) return;
                grid = value;
                if (value != null && !value.ViewCollection.Contains(this)) value.ViewCollection.Add(this);
            }
        }

        /// <summary>The bound list itself (the list inside a BindingSource).</summary>
        public object DataSource => grid?.DataSource is BindingSource bs ? bs.List : grid?.DataSource == null ? null : ListBindingHelper.GetList(grid.DataSource);

        internal IList List => grid?.DataSource == null ? null : ListBindingHelper.GetList(grid.DataSource) as IList;
        internal bool IsMain => grid != null && grid.MainView == this;
        internal bool Initializing => init > 0 || grid != null && grid.Initializing;

        public void BeginInit() { init++; }
        public void EndInit() { if (--init == 0) LayoutChanged(); }

        /// <summary>Shows the columns and rows again after a setting changed.</summary>
        internal virtual void LayoutChanged() { }

        public virtual object GetRow(int rowHandle) => null;
        public virtual int RowCount => 0;
        /// <summary>Ends the cell edit in progress, writing its value to the row; one being written already is left to finish.</summary>
        public void PostEditor() { if (IsMain && !grid.Pushing) grid.Table.EndEdit(); }
    }

    public class ColumnView : BaseView
    {
        List<int> rows = new List<int>();
        int version = -1;
        PropertyDescriptorCollection props;
        readonly Dictionary<(object, GridColumn), object> unboundValues = new Dictionary<(object, GridColumn), object>();

        public ColumnView() { Columns = new GridColumnCollection(this); }

        public GridColumnCollection Columns { get; }

        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CellValueChangedEventHandler CellValueChanged;
        public event CellValueChangedEventHandler CellValueChanging;
        /// <summary>Mouse moves over the rows, in the coordinates that CalcHitInfo takes.</summary>
        public event MouseEventHandler MouseMove;

        /// <summary>The list indexes of the shown rows: a row handle is an index into it.</summary>
        List<int> Rows
        {
            get
            {
                if (version != (GridControl?.DataVersion ?? 0)) BuildRows();
                return rows;
            }
        }

        public override int RowCount => Rows.Count;
        public int DataRowCount => RowCount;

        public override object GetRow(int rowHandle)
        {
            IList list = List;
            return list != null && rowHandle >= 0 && rowHandle < Rows.Count && Rows[rowHandle] < list.Count ? list[Rows[rowHandle]] : null;
        }

        PropertyDescriptor Property(string name) => string.IsNullOrEmpty(name) ? null : props?.Find(name, true);

        public object GetRowCellValue(int rowHandle, GridColumn column) =>
            GetRow(rowHandle) != null && column != null ? CellValue(Rows[rowHandle], column, rowHandle) : null;

        /// <summary>The value of a cell: the row's FieldName property, or for an unbound column what CustomUnboundColumnData gives.</summary>
        object CellValue(int listIndex, GridColumn column, int rowHandle)
        {
            object row = List[listIndex];
            if (row == null) return null;
            unboundValues.TryGetValue((row, column), out object stored);
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs { Column = column, RowHandle = rowHandle, Value = stored };
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            PropertyDescriptor p = Property(column.FieldName);
            return p == null ? stored : p.GetValue(row);
        }

        /// <summary>Writes a cell: the row's property for a bound column, else the value kept for the unbound cell. Raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            object row = GetRow(rowHandle);
            if (row == null || column == null) return;
            PropertyDescriptor p = column.UnboundType == UnboundColumnType.Bound ? Property(column.FieldName) : null;
            if (p != null && !p.IsReadOnly) p.SetValue(row, ConvertTo(value, p.PropertyType));
            else unboundValues[(row, column)] = value;
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs { RowHandle = rowHandle, Column = column, Value = value });
            RefreshRowCell(rowHandle, column);
        }

        static object ConvertTo(object value, Type type)
        {
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (value == null || value is DBNull) return type.IsValueType && target == type ? Activator.CreateInstance(type) : null;
            if (target.IsInstanceOfType(value)) return value;
            TypeConverter converter = TypeDescriptor.GetConverter(target);
            return converter.CanConvertFrom(value.GetType()) ? converter.ConvertFrom(null, CultureInfo.CurrentCulture, value) : Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
        }

        /// <summary>Reads the rows again.</summary>
        public void RefreshData()
        {
            version = -1;
            if (IsMain && !Initializing) Dx.OnUi(GridControl, Show);
        }

        public void RefreshRowCell(int rowHandle, GridColumn column)
        {
            if (!IsMain) return;
            Dx.OnUi(GridControl, () =>
            {
                int c = GridControl.Table.Columns.Cast<DataGridViewColumn>().ToList().FindIndex(x => x.Tag == column);
                if (c >= 0 && rowHandle >= 0 && rowHandle < GridControl.Table.RowCount) GridControl.Table.InvalidateCell(c, rowHandle);
            });
        }

        internal override void LayoutChanged() => RefreshData();

        /// <summary>Puts the row count into the table and repaints it.</summary>
        internal virtual void Show()
        {
            DataGridView table = GridControl.Table;
            table.RowCount = table.Columns.Count == 0 ? 0 : Rows.Count;
            table.Invalidate();
        }

        void BuildRows()
        {
            version = GridControl?.DataVersion ?? 0;
            IList list = List;
            props = list == null ? null : ListBindingHelper.GetListItemProperties(list);
            // While the rows are picked, a row handle is the list index (unbound values and sorting ask for rows).
            rows = Enumerable.Range(0, list?.Count ?? 0).ToList();
            IEnumerable<int> shown = rows.ToArray();
            Func<object, bool> filter = Filter((this as GridView)?.ActiveFilterString);
            if (filter != null) shown = shown.Where(i => filter(list[i]));
            string find = IsMain ? GridControl.FindText.Trim() : "";
            GridColumn[] shownColumns = ShownColumns().ToArray();
            if (find.Length > 0)
                shown = shown.Where(i => shownColumns.Any(c => (CellValue(i, c, i)?.ToString() ?? "").IndexOf(find, StringComparison.OrdinalIgnoreCase) >= 0));
            GridColumn sort = Columns.FirstOrDefault(c => c.SortOrder != ColumnSortOrder.None);
            if (sort != null)
            {
                PropertyDescriptor p = Property(sort.FieldNameSortGroup);
                Comparison<int> compare = (a, b) =>
                {
                    var e = new CustomColumnSortEventArgs { Column = sort, ListSourceRowIndex1 = a, ListSourceRowIndex2 = b };
                    CustomColumnSort?.Invoke(this, e);
                    if (e.Handled) return e.Result;
                    return Comparer.Default.Compare(p != null ? p.GetValue(list[a]) : CellValue(a, sort, a), p != null ? p.GetValue(list[b]) : CellValue(b, sort, b));
                };
                int sign = sort.SortOrder == ColumnSortOrder.Descending ? -1 : 1;
                shown = shown.OrderBy(i => i, Comparer<int>.Create((a, b) => sign * SafeCompare(compare, a, b)));
            }
            rows = shown.ToList();
        }

        static int SafeCompare(Comparison<int> compare, int a, int b)
        {
            try { return compare(a, b); }
            catch (ArgumentException) { return 0; }
        }

        static readonly Regex Condition = new Regex(@"^\s*\[(?<f>[^\]]+)\]\s*(?<op><=|>=|<>|!=|=|<|>)\s*(?<v>'(?:[^']|'')*'|[^\s]+)\s*$");

        /// <summary>A row test for a filter string of "[Field] op value" conditions joined by And.</summary>
        Func<object, bool> Filter(string filter)
        {
            if (string.IsNullOrWhiteSpace(filter)) return null;
            var tests = new List<Func<object, bool>>();
            foreach (string part in Regex.Split(filter, @"\s+and\s+", RegexOptions.IgnoreCase))
            {
                Match m = Condition.Match(part);
                if (!m.Success) continue;
                PropertyDescriptor p = Property(m.Groups["f"].Value);
                string op = m.Groups["op"].Value, text = m.Groups["v"].Value;
                bool quoted = text.StartsWith("'");
                if (quoted) text = text.Substring(1, text.Length - 2).Replace("''", "'");
                tests.Add(row =>
                {
                    object v = p?.GetValue(row);
                    int c = !quoted && double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double n) && v != null && double.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double d)
                        ? d.CompareTo(n) : string.Compare(v?.ToString(), text, StringComparison.Ordinal);
                    return op == "=" ? c == 0 : op == "<>" || op == "!=" ? c != 0 : op == "<" ? c < 0 : op == ">" ? c > 0 : op == "<=" ? c <= 0 : c >= 0;
                });
            }
            return row => tests.All(t => t(row));
        }

        /// <summary>The columns shown, in display order.</summary>
        internal virtual IEnumerable<GridColumn> ShownColumns() => Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex);

        /// <summary>The text a cell shows, with its DisplayFormat.</summary>
        internal string DisplayText(int rowHandle, GridColumn column)
        {
            object v = GetRowCellValue(rowHandle, column);
            string format = column.DisplayFormat.FormatString;
            if (v == null || v is Image) return "";
            if (string.IsNullOrEmpty(format)) return v.ToString();
            return format.Contains("{") ? string.Format(format, v) : v is IFormattable f ? f.ToString(format, CultureInfo.CurrentCulture) : v.ToString();
        }

        internal void RaiseCellValueChanging(CellValueChangedEventArgs e) => CellValueChanging?.Invoke(this, e);
        internal void RaiseMouseMove(MouseEventArgs e) => MouseMove?.Invoke(this, e);
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public class GridHitInfo
    {
        /// <summary>The column under the point, null when none.</summary>
        public GridColumn Column { get; internal set; }
        /// <summary>The row handle under the point, negative when none.</summary>
        public int RowHandle { get; internal set; } = -1;
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class RowCellClickEventArgs : MouseEventArgs
    {
        internal RowCellClickEventArgs(MouseEventArgs e, int rowHandle, GridColumn column, object cellValue)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { RowHandle = rowHandle; Column = column; CellValue = cellValue; }
        public object CellValue { get; }
        public GridColumn Column { get; }
        public int RowHandle { get; }
    }
    public delegate void RowCellClickEventHandler(object sender, RowCellClickEventArgs e);

    public class RowCellStyleEventArgs : EventArgs
    {
        /// <summary>Colours and font for the cell: set by the handler.</summary>
        public AppearanceObject Appearance { get; internal set; }
        public object CellValue { get; internal set; }
        public GridColumn Column { get; internal set; }
        public int RowHandle { get; internal set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    public class RowStyleEventArgs : EventArgs
    {
        public int RowHandle { get; internal set; }
        public AppearanceObject Appearance { get; internal set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    public class IndicatorObjectInfoArgs
    {
        /// <summary>The text drawn in the row indicator: set by the handler.</summary>
        public string DisplayText { get; set; }
        public bool IsRowIndicator { get; internal set; }
    }

    public class RowIndicatorCustomDrawEventArgs : EventArgs
    {
        public IndicatorObjectInfoArgs Info { get; internal set; }
        public int RowHandle { get; internal set; }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    public class GridOptionsFind
    {
        bool alwaysVisible;
        readonly Action changed;
        internal GridOptionsFind(Action changed) { this.changed = changed; }
        /// <summary>Shows a find box above the rows; only rows containing its text are shown.</summary>
        public bool AlwaysVisible { get => alwaysVisible; set { alwaysVisible = value; changed(); } }
    }

    public class GridOptionsSelection
    {
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsView
    {
        bool showGroupPanel = true;
        readonly Action changed;
        internal GridOptionsView(Action changed) { this.changed = changed; }
        public GridAnimationType AnimationType { get; set; }
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool RowAutoHeight { get; set; }
        /// <summary>Shows the strip above the column headers that holds GroupPanelText.</summary>
        public bool ShowGroupPanel { get => showGroupPanel; set { showGroupPanel = value; changed(); } }
    }

    public class GridOptionsBehavior
    {
        bool editable = true, readOnly;
        readonly Action changed;
        internal GridOptionsBehavior(Action changed) { this.changed = changed; }
        public DefaultBoolean AllowAddRows { get; set; }
        public DefaultBoolean AllowDeleteRows { get; set; }
        /// <summary>Off (or ReadOnly on) makes every cell read-only.</summary>
        public bool Editable { get => editable; set { editable = value; changed(); } }
        public bool ReadOnly { get => readOnly; set { readOnly = value; changed(); } }
    }

    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        /// <summary>Lets a click on a column header sort the rows by that column.</summary>
        public bool AllowSort { get; set; } = true;
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
    }

    /// <summary>The view's appearance slots are designer settings that the stand-in keeps but does not draw.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButtonActive { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject FilterCloseButton { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject FixedLine { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupButton { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
    }

    /// <summary>The view that a GridControl shows: its table's columns, cells, clicks and styles come from here.</summary>
    public class GridView : ColumnView
    {
        string activeFilterString, groupPanelText;

        public GridView()
        {
            OptionsFind = new GridOptionsFind(LayoutChanged);
            OptionsView = new GridOptionsView(LayoutChanged);
            OptionsBehavior = new GridOptionsBehavior(LayoutChanged);
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        /// <summary>A row filter such as "[Rank] &gt; 0"; conditions may be joined by And.</summary>
        public string ActiveFilterString { get => activeFilterString; set { activeFilterString = value; RefreshData(); } }
        /// <summary>The text of the caption strip shown while OptionsView.ShowGroupPanel is on.</summary>
        public string GroupPanelText { get => groupPanelText; set { groupPanelText = value; if (IsMain) Dx.OnUi(GridControl, () => GridControl.ShowPanels(this)); } }
        public int IndicatorWidth { get; set; }
        public Rectangle CustomizationFormBounds { get; set; }

        public GridOptionsFind OptionsFind { get; }
        public GridOptionsView OptionsView { get; }
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; }
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();

        public event RowCellClickEventHandler RowCellClick;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;

        DataGridView Table => GridControl.Table;

        internal override void LayoutChanged()
        {
            if (IsMain && !Initializing) Dx.OnUi(GridControl, () => GridControl.ShowColumns(this, ShownColumns()));
            RefreshData();
        }

        /// <summary>The row handle of the current row, -1 when none.</summary>
        public int FocusedRowHandle
        {
            get => IsMain && Table.CurrentCell != null ? Table.CurrentCell.RowIndex : -1;
            set { if (IsMain && value >= 0 && value < Table.RowCount && Table.ColumnCount > 0) Table.CurrentCell = Table.Rows[value].Cells[0]; }
        }

        public void SelectRow(int rowHandle) { if (IsMain && rowHandle >= 0 && rowHandle < Table.RowCount) Table.Rows[rowHandle].Selected = true; }

        /// <summary>Sizes each shown column to its caption and the text of its first rows.</summary>
        public void BestFitColumns()
        {
            if (!IsMain) return;
            foreach (DataGridViewColumn c in Table.Columns)
            {
                var column = (GridColumn)c.Tag;
                int width = TextRenderer.MeasureText(c.HeaderText ?? "", Table.Font).Width + 24;
                for (int h = 0; h < Math.Min(RowCount, 200); h++) width = Math.Max(width, TextRenderer.MeasureText(DisplayText(h, column), Table.Font).Width + 12);
                c.Width = Math.Max(c.MinimumWidth, column.MaxWidth > 0 ? Math.Min(width, column.MaxWidth) : width);
            }
        }

        /// <summary>The row and column under a point given in MouseMove's coordinates.</summary>
        public GridHitInfo CalcHitInfo(int x, int y)
        {
            var info = new GridHitInfo();
            if (!IsMain) return info;
            DataGridView.HitTestInfo hit = Table.HitTest(x, y);
            if (hit.Type == DataGridViewHitTestType.Cell || hit.Type == DataGridViewHitTestType.RowHeader) info.RowHandle = hit.RowIndex;
            if (hit.ColumnIndex >= 0) info.Column = GridControl.ColumnAt(hit.ColumnIndex);
            return info;
        }

        /// <summary>Writes the shown rows and columns to a spreadsheet file (Excel's XML workbook).</summary>
        public void ExportToXls(string fileName, XtraPrinting.XlsExportOptions options)
        {
            const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
            GridColumn[] columns = ShownColumns().ToArray();
            using (XmlWriter w = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true }))
            {
                w.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
                w.WriteStartElement("", "Workbook", ns);
                w.WriteAttributeString("xmlns", "ss", null, ns);
                w.WriteStartElement("", "Worksheet", ns);
                w.WriteAttributeString("ss", "Name", ns, "Sheet1");
                w.WriteStartElement("", "Table", ns);
                WriteRow(w, columns.Select(c => (object)(string.IsNullOrEmpty(c.Caption) ? c.FieldName : c.Caption)));
                for (int h = 0; h < RowCount; h++)
                {
                    int row = h;
                    WriteRow(w, columns.Select(c => options?.TextExportMode == XtraPrinting.TextExportMode.Value && GetRowCellValue(row, c) is IConvertible v && !(v is string) && !(v is bool) && !(v is DateTime) ? v : DisplayText(row, c)));
                }
                w.WriteEndDocument();
            }
        }

        static void WriteRow(XmlWriter w, IEnumerable<object> cells)
        {
            const string ns = "urn:schemas-microsoft-com:office:spreadsheet";
            w.WriteStartElement("", "Row", ns);
            foreach (object cell in cells)
            {
                w.WriteStartElement("", "Cell", ns);
                w.WriteStartElement("", "Data", ns);
                w.WriteAttributeString("ss", "Type", ns, cell is string ? "String" : "Number");
                w.WriteString(Convert.ToString(cell, CultureInfo.InvariantCulture));
                w.WriteEndElement();
                w.WriteEndElement();
            }
            w.WriteEndElement();
        }

        // The table's events, handed on by the GridControl while this is its MainView.

        internal object TableValue(int rowHandle, int columnIndex)
        {
            object v = GetRowCellValue(rowHandle, GridControl.ColumnAt(columnIndex));
            DataGridViewColumn c = Table.Columns[columnIndex];
            if (c is DataGridViewCheckBoxColumn) return v is bool b ? b : v != null && bool.TryParse(v.ToString(), out b) && b;
            if (c is DataGridViewImageColumn) return v as Image;
            if (GridControl.ColumnAt(columnIndex).ColumnEdit is RepositoryItemHyperLinkEdit link && !string.IsNullOrEmpty(link.Caption)) return link.Caption;
            return v;
        }

        internal void FormatCell(DataGridViewCellFormattingEventArgs e)
        {
            GridColumn column = GridControl.ColumnAt(e.ColumnIndex);
            var appearance = new AppearanceObject();
            RowStyle?.Invoke(this, new RowStyleEventArgs { RowHandle = e.RowIndex, Appearance = appearance });
            RowCellStyle?.Invoke(this, new RowCellStyleEventArgs { RowHandle = e.RowIndex, Column = column, CellValue = GetRowCellValue(e.RowIndex, column), Appearance = appearance });
            if (!appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (!appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Font != null) e.CellStyle.Font = appearance.Font;
            string format = column?.DisplayFormat.FormatString;
            if (e.Value != null && !string.IsNullOrEmpty(format) && format.Contains("{")) { e.Value = string.Format(format, e.Value); e.FormattingApplied = true; }
        }

        /// <summary>Draws the row indicator text from CustomDrawRowIndicator, and progress-bar cells.</summary>
        internal void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            if (e.RowIndex < 0) return;
            if (e.ColumnIndex < 0)
            {
                var info = new IndicatorObjectInfoArgs { IsRowIndicator = true };
                CustomDrawRowIndicator?.Invoke(this, new RowIndicatorCustomDrawEventArgs { Info = info, RowHandle = e.RowIndex });
                if (string.IsNullOrEmpty(info.DisplayText)) return;
                e.PaintBackground(e.ClipBounds, false);
                TextRenderer.DrawText(e.Graphics, info.DisplayText, Table.Font, e.CellBounds, Table.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                e.Handled = true;
                return;
            }
            if (!(GridControl.ColumnAt(e.ColumnIndex)?.ColumnEdit is RepositoryItemProgressBar bar)) return;
            e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
            double range = Math.Max(1, bar.Maximum - bar.Minimum);
            double.TryParse(Convert.ToString(e.Value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out double value);
            Rectangle r = Rectangle.Inflate(e.CellBounds, -3, -4);
            e.Graphics.DrawRectangle(Pens.Gray, r);
            e.Graphics.FillRectangle(Brushes.YellowGreen, r.X + 1, r.Y + 1, (int)((r.Width - 1) * Math.Max(0, Math.Min(1, (value - bar.Minimum) / range))), r.Height - 1);
            TextRenderer.DrawText(e.Graphics, Convert.ToString(e.Value), Table.Font, r, Color.Black, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Handled = true;
        }

        internal void CellClicked(DataGridViewCellMouseEventArgs e)
        {
            Rectangle cell = Table.GetCellDisplayRectangle(e.ColumnIndex, e.RowIndex, false);
            GridColumn column = GridControl.ColumnAt(e.ColumnIndex);
            var args = new MouseEventArgs(e.Button, e.Clicks, cell.X + e.X, cell.Y + e.Y, e.Delta);
            RowCellClick?.Invoke(this, new RowCellClickEventArgs(args, e.RowIndex, column, GetRowCellValue(e.RowIndex, column)));
        }

        /// <summary>A header click sorts by the column: ascending first, then the other way.</summary>
        internal void HeaderClicked(GridColumn column)
        {
            if (column == null || !OptionsCustomization.AllowSort || column.OptionsColumn.AllowSort == DefaultBoolean.False) return;
            column.SortOrder = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
        }

        /// <summary>A ticked or cleared check cell is written to the row at once, and its edit ended.</summary>
        internal void CheckCellEdited()
        {
            DataGridViewCell cell = Table.CurrentCell;
            if (cell == null || !(cell.OwningColumn is DataGridViewCheckBoxColumn) || !Table.IsCurrentCellInEditMode) return;
            GridColumn column = GridControl.ColumnAt(cell.ColumnIndex);
            bool value = Convert.ToBoolean(cell.EditedFormattedValue);
            RaiseCellValueChanging(new CellValueChangedEventArgs { RowHandle = cell.RowIndex, Column = column, Value = value });
            Table.EndEdit();
            if (column.ColumnEdit is RepositoryItemCheckEdit check)
                using (var editor = new XtraEditors.CheckEdit { Checked = value }) check.RaiseCheckStateChanged(editor);
        }

        internal override void Show()
        {
            base.Show();
            GridControl.ShowPanels(this);
        }
    }
}

namespace DevExpress.XtraGrid.Views.BandedGrid
{
    public class BandedGridColumn : GridColumn { }

    public class GridBandColumnCollection : NotifyList<BandedGridColumn>
    {
        internal GridBandColumnCollection(GridBand band) : base(() => band.View?.LayoutChanged()) { }
    }

    /// <summary>A group of columns; hiding the band hides its columns.</summary>
    public class GridBand : Component
    {
        bool visible = true;
        internal BandedGridView View;

        public GridBand() { Columns = new GridBandColumnCollection(this); }

        public GridBandColumnCollection Columns { get; }
        public bool Visible { get => visible; set { visible = value; View?.LayoutChanged(); } }
        public string Caption { get; set; }
        public string Name { get; set; }
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public AppearanceObject AppearanceHeader { get; } = new AppearanceObject();
    }

    public class GridBandCollection : NotifyList<GridBand>
    {
        internal GridBandCollection(BandedGridView view) : base(view.LayoutChanged, b => b.View = view) { }
    }

    /// <summary>A grid view whose shown columns are those of its visible bands, band by band.</summary>
    public class BandedGridView : GridView
    {
        public BandedGridView() { Bands = new GridBandCollection(this); }
        public GridBandCollection Bands { get; }

        internal override IEnumerable<GridColumn> ShownColumns() =>
            Bands.Where(b => b.Visible).SelectMany(b => b.Columns.Where(c => c.Visible && Columns.Contains(c)).OrderBy(c => c.VisibleIndex));
    }
}
