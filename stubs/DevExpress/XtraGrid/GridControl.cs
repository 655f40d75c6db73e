// Stands for DevExpress XtraGrid's GridControl (DevExpress.XtraGrid.GridControl): the grid that
// shows its DataSource through its MainView, here the Windows Forms DataGridView, whose look the
// GridView's options set. Without a MainView set by the code, the grid makes a default GridView
// when its handle is created and raises ViewRegistered for it, as it does for each view added to
// ViewCollection. Rows are not added from the grid (no new-item row); cells stay editable. Print
// and ShowPrintPreview print the headers and rows through a PrintingSystem.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraPrinting;

namespace DevExpress.XtraGrid
{
    public class GridControl : DataGridView, IPrintable
    {
        private readonly ViewRepositoryCollection viewCollection;
        private BaseView mainView;

        public GridControl()
        {
            viewCollection = new ViewRepositoryCollection(this);
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
        }

        /// <summary>Raised when a view is registered with the grid (added or made by default).</summary>
        public event ViewOperationEventHandler ViewRegistered;

        /// <summary>The views of the grid.</summary>
        public ViewRepositoryCollection ViewCollection
        {
            get { return viewCollection; }
        }

        /// <summary>The view that shows the data; setting it registers it and applies its options.</summary>
        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                mainView = value;
                if (!viewCollection.Contains(value))
                    viewCollection.Add(value);
                value.GridControl = this;
            }
        }

        internal void RegisterView(BaseView view)
        {
            view.GridControl = this;
            ViewOperationEventHandler handler = ViewRegistered;
            if (handler != null)
                handler(this, new ViewOperationEventArgs(view));
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (mainView == null)
                MainView = new GridView();
        }

        /// <summary>The visible columns' headers, then each row's shown cell texts.</summary>
        public List<string[]> GetPrintRows()
        {
            List<DataGridViewColumn> columns = new List<DataGridViewColumn>();
            foreach (DataGridViewColumn column in Columns)
                if (column.Visible)
                    columns.Add(column);
            columns.Sort(delegate(DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
            List<string[]> rows = new List<string[]>();
            string[] headers = new string[columns.Count];
            for (int i = 0; i < columns.Count; i++)
                headers[i] = columns[i].HeaderText;
            rows.Add(headers);
            foreach (DataGridViewRow row in Rows)
            {
                if (row.IsNewRow)
                    continue;
                string[] cells = new string[columns.Count];
                for (int i = 0; i < columns.Count; i++)
                {
                    object value = row.Cells[columns[i].Index].FormattedValue;
                    cells[i] = value == null ? "" : value.ToString();
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>Prints the grid on the default printer.</summary>
        public void Print()
        {
            CreatePrintingSystem().Print();
        }

        /// <summary>Shows the grid's print preview.</summary>
        public void ShowPrintPreview()
        {
            CreatePrintingSystem().ShowPreview();
        }

        private PrintingSystem CreatePrintingSystem()
        {
            PrintableComponentLink link = new PrintableComponentLink(new PrintingSystem());
            link.Component = this;
            link.CreateDocument();
            return link.PrintingSystem;
        }
    }

    /// <summary>Stands for ViewRepositoryCollection: the views of a grid; adding one registers it.</summary>
    public class ViewRepositoryCollection : Collection<BaseView>
    {
        private readonly GridControl grid;

        internal ViewRepositoryCollection(GridControl grid)
        {
            this.grid = grid;
        }

        public void AddRange(BaseView[] views)
        {
            foreach (BaseView view in views)
                if (!Contains(view))
                    Add(view);
        }

        protected override void InsertItem(int index, BaseView item)
        {
            base.InsertItem(index, item);
            grid.RegisterView(item);
        }
    }

    /// <summary>Stands for ViewOperationEventArgs: the view that an operation concerns.</summary>
    public class ViewOperationEventArgs : EventArgs
    {
        private readonly BaseView view;

        public ViewOperationEventArgs(BaseView view)
        {
            this.view = view;
        }

        public BaseView View
        {
            get { return view; }
        }
    }

    public delegate void ViewOperationEventHandler(object sender, ViewOperationEventArgs e);
}
