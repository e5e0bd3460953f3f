// Stand-in for Telerik's RadGrid (see Controls.cs), built on CompositeDataBoundControl: a table of
// the declared columns, NeedDataSource on first load and Rebind(), and the Delete, Edit, InitInsert,
// PerformInsert, Update and Cancel commands with an edit form from the FormTemplate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Telerik.Web.UI
{
    public delegate void GridNeedDataSourceEventHandler(object source, GridNeedDataSourceEventArgs e);

    public delegate void GridItemEventHandler(object sender, GridItemEventArgs e);

    public delegate void GridCommandEventHandler(object source, GridCommandEventArgs e);

    public class GridNeedDataSourceEventArgs : EventArgs { }

    public class GridItemEventArgs : EventArgs
    {
        public GridItemEventArgs(GridItem item)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    public class GridCommandEventArgs : CommandEventArgs
    {
        public GridCommandEventArgs(GridItem item, CommandEventArgs command) : base(command)
        {
            Item = item;
        }

        public GridItem Item { get; private set; }
    }

    /// <summary>
    /// Telerik's GridCommandItemDisplay also has Bottom and TopAndBottom, which this stub leaves
    /// out.
    /// </summary>
    public enum GridCommandItemDisplay { None, Top }

    [ParseChildren(true)]
    public class RadGrid : CompositeDataBoundControl
    {
        private readonly GridTableView _masterTableView = new GridTableView();

        public event GridNeedDataSourceEventHandler NeedDataSource;
        public event GridItemEventHandler ItemDataBound;
        public event GridCommandEventHandler DeleteCommand;
        public event GridCommandEventHandler InsertCommand;
        public event GridCommandEventHandler UpdateCommand;

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridTableView MasterTableView
        {
            get { return _masterTableView; }
        }

        private int EditIndex
        {
            get { return (int?)ViewState["EditIndex"] ?? -1; }
            set { ViewState["EditIndex"] = value; }
        }

        private bool IsInserting
        {
            get { return ViewState["IsInserting"] != null; }
            set { ViewState["IsInserting"] = value ? (object)true : null; }
        }

        protected override HtmlTextWriterTag TagKey
        {
            get { return HtmlTextWriterTag.Div; }
        }

        public void Rebind()
        {
            if (DataSourceID.Length == 0 && NeedDataSource != null)
                NeedDataSource(this, new GridNeedDataSourceEventArgs());
            DataBind();
            ViewState["Bound"] = true;
        }

        /// <summary>A grid that has not had its data yet (first load, or hidden until now) asks for it.</summary>
        protected override void OnPreRender(EventArgs e)
        {
            if (ViewState["Bound"] == null && DataSourceID.Length == 0)
                Rebind();
            base.OnPreRender(e);
        }

        protected override int CreateChildControls(IEnumerable dataSource, bool dataBinding)
        {
            List<GridColumn> columns = MasterTableView.Columns;
            Table table = new Table();
            Controls.Add(table);
            if (MasterTableView.CommandItemDisplay == GridCommandItemDisplay.Top)
            {
                GridItem commandItem = new GridItem();
                table.Rows.Add(commandItem);
                commandItem.Cells.Add(new TableCell { ColumnSpan = columns.Count });
                commandItem.Cells[0].Controls.Add(new LinkButton { CommandName = "InitInsert", Text = "Add new record" });
            }
            TableHeaderRow header = new TableHeaderRow();
            table.Rows.Add(header);
            foreach (GridColumn column in columns)
                header.Cells.Add(new TableHeaderCell { Text = column.HeaderText });
            if (IsInserting)
                AddEditForm(table, new GridEditFormInsertItem(), null, dataBinding);
            int count = 0;
            foreach (object dataItem in dataSource ?? new object[0])
            {
                GridDataItem item = new GridDataItem(columns) { ItemIndex = count };
                table.Rows.Add(item);
                foreach (GridColumn column in columns)
                {
                    TableCell cell = new TableCell();
                    item.Cells.Add(cell);
                    column.InitializeCell(cell);
                    if (dataBinding)
                        column.BindCell(cell, dataItem);
                }
                if (dataBinding)
                {
                    item.DataItem = dataItem;
                    OnItemDataBound(item);
                }
                if (count++ == EditIndex)
                    AddEditForm(table, new GridEditFormItem { ItemIndex = EditIndex }, dataItem, dataBinding);
            }
            if (count == 0)
            {
                TableRow empty = new TableRow();
                table.Rows.Add(empty);
                empty.Cells.Add(new TableCell { ColumnSpan = columns.Count, Text = "No records to display." });
            }
            return count;
        }

        private void AddEditForm(Table table, GridEditFormItem item, object dataItem, bool dataBinding)
        {
            table.Rows.Add(item);
            item.Cells.Add(new TableCell { ColumnSpan = MasterTableView.Columns.Count });
            // The edit form always comes from FormTemplate in this stub. Telerik uses FormTemplate
            // only when EditFormSettings.EditFormType is Template, and otherwise builds an
            // automatic form.
            MasterTableView.EditFormSettings.FormTemplate.InstantiateIn(item.Cells[0]);
            item.Owner = this;
            if (!dataBinding)
                return;
            item.DataItem = dataItem;
            if (dataItem == null)
                OnItemDataBound(item);
            else
                item.DataBind();
        }

        internal void OnItemDataBound(GridItem item)
        {
            if (ItemDataBound != null)
                ItemDataBound(this, new GridItemEventArgs(item));
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            GridCommandEventArgs e = args as GridCommandEventArgs;
            if (e == null)
                return false;
            switch (e.CommandName)
            {
                case "Delete":
                    Raise(DeleteCommand, e);
                    break;
                case "Edit":
                    EditIndex = e.Item.ItemIndex;
                    IsInserting = false;
                    break;
                case "InitInsert":
                    IsInserting = true;
                    EditIndex = -1;
                    break;
                case "PerformInsert":
                case "Update":
                    Raise(e.Item is GridEditFormInsertItem ? InsertCommand : UpdateCommand, e);
                    goto case "Cancel";
                case "Cancel":
                    IsInserting = false;
                    EditIndex = -1;
                    break;
                default:
                    return false;
            }
            Rebind();
            return true;
        }

        private void Raise(GridCommandEventHandler handler, GridCommandEventArgs e)
        {
            if (handler != null)
                handler(this, e);
        }
    }

    public class GridTableView
    {
        private readonly List<GridColumn> _columns = new List<GridColumn>();
        private readonly GridEditFormSettings _editFormSettings = new GridEditFormSettings();

        public GridCommandItemDisplay CommandItemDisplay { get; set; }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public List<GridColumn> Columns
        {
            get { return _columns; }
        }

        /// <summary>
        /// This stub returns only a copy of the declared columns. Telerik's RenderColumns also
        /// holds the grid's structure columns, such as the expand and row indicator columns.
        /// </summary>
        public GridColumn[] RenderColumns
        {
            get { return _columns.ToArray(); }
        }

        [PersistenceMode(PersistenceMode.InnerProperty)]
        public GridEditFormSettings EditFormSettings
        {
            get { return _editFormSettings; }
        }
    }

    public class GridEditFormSettings
    {
        [PersistenceMode(PersistenceMode.InnerProperty), TemplateContainer(typeof(GridEditFormItem))]
        public ITemplate FormTemplate { get; set; }
    }

    public class GridItem : TableRow, INamingContainer, IDataItemContainer
    {
        public int ItemIndex { get; internal set; }

        public object DataItem { get; internal set; }

        public int DataItemIndex
        {
            get { return ItemIndex; }
        }

        public int DisplayIndex
        {
            get { return ItemIndex; }
        }

        public virtual bool IsInEditMode
        {
            get { return false; }
        }

        protected override bool OnBubbleEvent(object source, EventArgs args)
        {
            CommandEventArgs command = args as CommandEventArgs;
            if (command == null || command is GridCommandEventArgs)
                return false;
            RaiseBubbleEvent(this, new GridCommandEventArgs(this, command));
            return true;
        }
    }

    public class GridEditableItem : GridItem { }

    public class GridDataItem : GridEditableItem
    {
        private readonly List<GridColumn> _columns;

        internal GridDataItem(List<GridColumn> columns)
        {
            _columns = columns;
        }

        public TableCell this[string columnUniqueName]
        {
            get { return Cells[_columns.FindIndex(column => column.UniqueName == columnUniqueName)]; }
        }
    }

    public class GridEditFormItem : GridEditableItem
    {
        internal RadGrid Owner;

        /// <summary>ItemDataBound is raised where Eval reads this item's data, before the form's controls bind,
        /// so that a list the handler fills is there when its selection binds.</summary>
        protected override void DataBindChildren()
        {
            Owner.OnItemDataBound(this);
            base.DataBindChildren();
        }

        public override bool IsInEditMode
        {
            get { return true; }
        }
    }

    public class GridEditFormInsertItem : GridEditFormItem { }

    public abstract class GridColumn
    {
        private string _uniqueName;

        public string HeaderText { get; set; }

        public string UniqueName
        {
            get { return _uniqueName ?? DefaultUniqueName; }
            set { _uniqueName = value; }
        }

        protected virtual string DefaultUniqueName
        {
            get { return null; }
        }

        internal virtual void InitializeCell(TableCell cell) { }

        internal virtual void BindCell(TableCell cell, object dataItem) { }
    }

    public class GridBoundColumn : GridColumn
    {
        public string DataField { get; set; }

        public string DataFormatString { get; set; }

        protected override string DefaultUniqueName
        {
            get { return DataField; }
        }

        internal override void BindCell(TableCell cell, object dataItem)
        {
            // This stub always HTML-encodes the formatted value. Telerik's GridBoundColumn encodes
            // only when its HtmlEncode property is set, and that property is off by default.
            cell.Text = HttpUtility.HtmlEncode(DataBinder.Eval(dataItem, DataField, string.IsNullOrEmpty(DataFormatString) ? "{0}" : DataFormatString));
        }
    }

    public class GridHyperLinkColumn : GridColumn
    {
        [TypeConverter(typeof(StringArrayConverter))]
        public string[] DataNavigateUrlFields { get; set; }

        public string DataNavigateUrlFormatString { get; set; }

        public string DataTextField { get; set; }

        public string Text { get; set; }

        internal override void InitializeCell(TableCell cell)
        {
            cell.Controls.Add(new HyperLink());
        }

        internal override void BindCell(TableCell cell, object dataItem)
        {
            HyperLink link = (HyperLink)cell.Controls[0];
            object[] values = Array.ConvertAll(DataNavigateUrlFields, field => DataBinder.Eval(dataItem, field));
            link.NavigateUrl = string.Format(DataNavigateUrlFormatString, values);
            link.Text = DataTextField == null ? Text : HttpUtility.HtmlEncode(DataBinder.Eval(dataItem, DataTextField, "{0}"));
        }
    }

    public class GridButtonColumn : GridColumn
    {
        public string CommandName { get; set; }

        public string Text { get; set; }

        internal override void InitializeCell(TableCell cell)
        {
            cell.Controls.Add(new LinkButton { CommandName = CommandName, Text = Text, CausesValidation = false });
        }
    }

    public class GridEditCommandColumn : GridButtonColumn
    {
        public GridEditCommandColumn()
        {
            CommandName = "Edit";
            Text = "Edit";
        }
    }
}
