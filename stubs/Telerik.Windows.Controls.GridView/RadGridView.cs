// Stand-in for the commercial grid assembly Telerik.Windows.Controls.GridView: only the members
// that Window1 calls, handing the real work on to WPF's own DataGrid.
namespace Telerik.Windows.Controls
{
    /// <summary>
    /// A DataGrid that makes no columns, and no row for new items, of its own. FieldDescriptors
    /// is the same collection as Columns.
    /// </summary>
    public class RadGridView : System.Windows.Controls.DataGrid
    {
        public RadGridView()
        {
            this.AutoGenerateColumns = false;
            this.CanUserAddRows = false;
        }

        public System.Collections.ObjectModel.ObservableCollection<System.Windows.Controls.DataGridColumn> FieldDescriptors
        {
            get
            {
                return this.Columns;
            }
        }
    }

    /// <summary>
    /// A text column. UniqueName binds the cell to the row's property of that name.
    /// </summary>
    public class GridViewDataColumn : System.Windows.Controls.DataGridTextColumn
    {
        private string _UniqueName;
        public string UniqueName
        {
            get
            {
                return _UniqueName;
            }

            set
            {
                _UniqueName = value;
                this.Binding = new System.Windows.Data.Binding(value);
            }
        }
    }

    /// <summary>
    /// A combo-box column. UniqueName binds the selected value to the row's property of that
    /// name, and SelectedValueMemberPath names the key on the list's items.
    /// </summary>
    public class GridViewComboBoxColumn : System.Windows.Controls.DataGridComboBoxColumn
    {
        private string _UniqueName;
        public string UniqueName
        {
            get
            {
                return _UniqueName;
            }

            set
            {
                _UniqueName = value;
                this.SelectedValueBinding = new System.Windows.Data.Binding(value);
            }
        }

        public string SelectedValueMemberPath
        {
            get
            {
                return this.SelectedValuePath;
            }

            set
            {
                this.SelectedValuePath = value;
            }
        }
    }
}
