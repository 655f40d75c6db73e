// Stands for DevExpress XtraGrid's views (DevExpress.XtraGrid.Views.Base.BaseView and
// Views.Grid.GridView): the view of a GridControl, a component whose options set the look of the
// grid (a DataGridView) it belongs to: BorderStyle its border, OptionsView.ShowIndicator the row
// headers. The DataGridView has no group panel (no grouping by dragged headers), so
// OptionsView.ShowGroupPanel is kept but draws nothing. Columns are the grid's columns.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        private GridControl gridControl;
        private BorderStyles borderStyle = BorderStyles.Default;

        /// <summary>The view's name.</summary>
        public string Name { get; set; }

        /// <summary>The grid the view belongs to; the view's options apply to it.</summary>
        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                gridControl = value;
                ApplyOptions();
            }
        }

        /// <summary>The border around the grid: NoBorder draws none.</summary>
        public BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                ApplyOptions();
            }
        }

        /// <summary>Sets the grid's look from the view's options.</summary>
        protected internal virtual void ApplyOptions()
        {
            if (gridControl != null)
                gridControl.BorderStyle = borderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            ApplyOptions();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView : DevExpress.XtraGrid.Views.Base.BaseView
    {
        private readonly GridOptionsView optionsView;

        public GridView()
        {
            optionsView = new GridOptionsView(this);
        }

        /// <summary>The options of what the view shows.</summary>
        public GridOptionsView OptionsView
        {
            get { return optionsView; }
        }

        /// <summary>The grid's columns.</summary>
        public IList<GridColumn> Columns
        {
            get
            {
                List<GridColumn> columns = new List<GridColumn>();
                if (GridControl != null)
                    foreach (DataGridViewColumn column in GridControl.Columns)
                        columns.Add(new GridColumn(column));
                return columns;
            }
        }

        protected internal override void ApplyOptions()
        {
            base.ApplyOptions();
            if (GridControl != null)
                GridControl.RowHeadersVisible = optionsView.ShowIndicator;
        }
    }

    /// <summary>Stands for GridOptionsView: the group panel and the row indicator.</summary>
    public class GridOptionsView
    {
        private readonly GridView view;
        private bool showGroupPanel = true;
        private bool showIndicator = true;

        internal GridOptionsView(GridView view)
        {
            this.view = view;
        }

        public bool ShowGroupPanel
        {
            get { return showGroupPanel; }
            set { showGroupPanel = value; }
        }

        public bool ShowIndicator
        {
            get { return showIndicator; }
            set
            {
                showIndicator = value;
                view.ApplyOptions();
            }
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>Stands for GridColumn: a column of a grid view (its field, caption and visibility).</summary>
    public class GridColumn
    {
        private readonly DataGridViewColumn column;

        internal GridColumn(DataGridViewColumn column)
        {
            this.column = column;
        }

        public string FieldName
        {
            get { return column.DataPropertyName; }
        }

        public string Caption
        {
            get { return column.HeaderText; }
            set { column.HeaderText = value; }
        }

        public bool Visible
        {
            get { return column.Visible; }
            set { column.Visible = value; }
        }
    }
}
