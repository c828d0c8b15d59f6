// Stand-in for Infragistics.Win.UltraWinGrid: a grid built on the Windows Forms DataGridView. It shows
// the rows of the bound list, one column for each property of the list's item type.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    public enum Activation { AllowEdit, NoEdit, Disabled }
    public enum AllowColMoving { Default, NotAllowed }
    public enum AllowColSwapping { Default, NotAllowed }
    public enum CellClickAction { Default, EditAndSelectText }
    public enum HeaderClickAction { Default, SortMulti }
    public enum ScrollBounds { Default, ScrollToFill }
    public enum ScrollStyle { Default, Immediate }
    public enum SelectType { Default, Single }
    public enum SortIndicator { Default, Ascending }
    public enum ViewStyle { Default, SingleBand }

    public class GroupByBox
    {
        public Appearance Appearance { get; set; }
        public Appearance BandLabelAppearance { get; set; }
        public Appearance PromptAppearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public bool Hidden { get; set; }
    }

    public class UltraGridOverride
    {
        public Appearance ActiveCellAppearance { get; set; }
        public Appearance ActiveRowAppearance { get; set; }
        public Appearance CardAreaAppearance { get; set; }
        public Appearance CellAppearance { get; set; }
        public Appearance GroupByRowAppearance { get; set; }
        public Appearance HeaderAppearance { get; set; }
        public Appearance RowAppearance { get; set; }
        public Appearance SelectedRowAppearance { get; set; }
        public Appearance TemplateAddRowAppearance { get; set; }
        public AllowColMoving AllowColMoving { get; set; }
        public AllowColSwapping AllowColSwapping { get; set; }
        public UIElementBorderStyle BorderStyleCell { get; set; }
        public UIElementBorderStyle BorderStyleRow { get; set; }
        public CellClickAction CellClickAction { get; set; }
        public int CellPadding { get; set; }
        public HeaderClickAction HeaderClickAction { get; set; }
        public HeaderStyle HeaderStyle { get; set; }
        public DefaultableBoolean RowSelectors { get; set; }
        public SelectType SelectTypeRow { get; set; }
    }

    public class UltraGridColumn
    {
        private readonly DataGridViewColumn column;

        internal UltraGridColumn(DataGridViewColumn column)
        {
            this.column = column;
        }

        public bool Hidden
        {
            get { return !column.Visible; }
            set { column.Visible = !value; }
        }

        public int Width
        {
            get { return column.Width; }
            set { column.Width = value; }
        }

        public Activation CellActivation
        {
            get { return column.ReadOnly ? Activation.NoEdit : Activation.AllowEdit; }
            set { column.ReadOnly = value != Activation.AllowEdit; }
        }

        /// <summary>
        /// Kept only in the column's Tag here, so the rows are not sorted, unlike Infragistics,
        /// where setting it sorts them.
        /// </summary>
        public SortIndicator SortIndicator
        {
            get { return (column.Tag as SortIndicator?) ?? SortIndicator.Default; }
            set { column.Tag = value; }
        }
    }

    public class ColumnsCollection
    {
        private readonly DataGridView grid;

        internal ColumnsCollection(DataGridView grid)
        {
            this.grid = grid;
        }

        public UltraGridColumn this[string key]
        {
            get { return new UltraGridColumn(grid.Columns[key]); }
        }
    }

    public class UltraGridBand
    {
        private readonly DataGridView grid;

        internal UltraGridBand(DataGridView grid)
        {
            this.grid = grid;
            Columns = new ColumnsCollection(grid);
        }

        public ColumnsCollection Columns { get; private set; }

        public bool ColHeadersVisible
        {
            get { return grid.ColumnHeadersVisible; }
            set { grid.ColumnHeadersVisible = value; }
        }
    }

    public class UltraGridLayout
    {
        internal UltraGridLayout(DataGridView grid)
        {
            Bands = new UltraGridBand[] { new UltraGridBand(grid) };
            GroupByBox = new GroupByBox();
            Override = new UltraGridOverride();
        }

        public UltraGridBand[] Bands { get; private set; }
        public GroupByBox GroupByBox { get; private set; }
        public UltraGridOverride Override { get; private set; }
        /// <summary>
        /// Only Appearance.BackColor is applied here; Override, GroupByBox and the other layout
        /// settings are ignored, unlike Infragistics.
        /// </summary>
        public Appearance Appearance { get; set; }
        public UIElementBorderStyle BorderStyle { get; set; }
        public DefaultableBoolean CaptionVisible { get; set; }
        public int MaxColScrollRegions { get; set; }
        public int MaxRowScrollRegions { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public ScrollStyle ScrollStyle { get; set; }
        public ViewStyle ViewStyle { get; set; }
    }

    public class UltraGrid : DataGridView
    {
        private IList dataSource;
        private bool binding;

        public UltraGrid()
        {
            DisplayLayout = new UltraGridLayout(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            RowHeadersVisible = false;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
        }

        /// <summary>Raised when the user makes a row the active row.</summary>
        public event EventHandler AfterRowActivate;

        public UltraGridLayout DisplayLayout { get; private set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public DefaultableBoolean UseOsThemes { get; set; }

        /// <summary>
        /// Gives the current DataGridViewRow here, while Infragistics gives an UltraGridRow.
        /// </summary>
        public DataGridViewRow ActiveRow
        {
            get { return CurrentRow; }
        }

        /// <summary>Binds the list: one column for each property of its item type, even when it is empty.</summary>
        public new object DataSource
        {
            get { return dataSource; }
            set
            {
                // Takes only an IList here, so a DataTable or other IListSource throws
                // InvalidCastException; Infragistics binds those too.
                dataSource = (IList)value;
                Columns.Clear();
                foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(value))
                    Columns.Add(property.Name, property.DisplayName);
                DataBind();
            }
        }

        /// <summary>Shows the list's current rows, none before a list is bound; no row is active until the user picks one.</summary>
        public void DataBind()
        {
            binding = true;
            if (DisplayLayout.Appearance != null)
                BackgroundColor = DisplayLayout.Appearance.BackColor;
            Rows.Clear();
            PropertyDescriptorCollection properties = ListBindingHelper.GetListItemProperties(dataSource);
            foreach (object item in dataSource ?? new object[0])
            {
                // Values are copied once, so cell edits don't reach the items and list changes
                // show only after DataBind again; Infragistics keeps them bound.
                DataGridViewRow row = Rows[Rows.Add()];
                foreach (PropertyDescriptor property in properties)
                    row.Cells[property.Name].Value = property.GetValue(item);
            }
            CurrentCell = null;
            ClearSelection();
            binding = false;
        }

        /// <summary>
        /// Fires on every cell change here, even within one row, while Infragistics raises
        /// AfterRowActivate only when the active row changes.
        /// </summary>
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            base.OnCurrentCellChanged(e);
            if (!binding && CurrentRow != null && AfterRowActivate != null)
                AfterRowActivate(this, e);
        }
    }
}
