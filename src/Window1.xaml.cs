/*
 * Main window that fills two observable collections with sample cars and car types when it loads,
 * then shows the cars in a grid with an Owner text column and a Type combo box column. The combo
 * column stores a car's CarTypeID and displays the Type text of the CarType with the same ID. The
 * constructor creates both collections before InitializeComponent, and the Loaded handler adds the
 * data and the columns. button1_Click clears and rebuilds the same two columns, then gives the
 * combo column the car types as its items.
 */
namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// Grid row: Owner is shown as text, and CarTypeID points at the CarType whose CarTypeID is
        /// equal.
        /// </summary>
        public class Car
        {
            private string _Owner;
            public string Owner
            {
                get
                {
                    return _Owner;
                }

                set
                {
                    _Owner = value;
                }
            }

            private int _CarTypeID;
            public int CarTypeID
            {
                get
                {
                    return _CarTypeID;
                }

                set
                {
                    _CarTypeID = value;
                }
            }
        }

        /// <summary>
        /// Lookup entry for the combo column: CarTypeID is the stored value and Type is the
        /// displayed text.
        /// </summary>
        public class CarType
        {
            private int _CarTypeID;
            public int CarTypeID
            {
                get
                {
                    return _CarTypeID;
                }

                set
                {
                    _CarTypeID = value;
                }
            }

            private string _Type;
            public string Type
            {
                get
                {
                    return _Type;
                }

                set
                {
                    _Type = value;
                }
            }
        }

        System.Collections.ObjectModel.ObservableCollection<Car> cars;
        System.Collections.ObjectModel.ObservableCollection<CarType> cartypes;

        /// <summary>
        /// Every window constructed is added here as a weak reference under a lock, so the list
        /// never keeps a closed window alive.
        /// </summary>
        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();

        public Window1()
        {
            // The data and columns are added in the Loaded handler, not here, so they are added
            // once the window has loaded.
            this.Loaded += new System.Windows.RoutedEventHandler(MainWindow_Loaded);
            System.Collections.Generic.List<System.WeakReference> objAppRef;
            objAppRef = __ENCList;
            System.Threading.Monitor.Enter(objAppRef);
            try
            {
                __ENCList.Add(new System.WeakReference(this));
            }
            finally
            {
                System.Threading.Monitor.Exit(objAppRef);
            }
            // Both collections must exist before Loaded fires, since the handler adds items to
            // them.
            cars = new System.Collections.ObjectModel.ObservableCollection<Car>();
            cartypes = new System.Collections.ObjectModel.ObservableCollection<CarType>();
            InitializeComponent();
        }

        void MainWindow_Loaded(System.Object sender, System.Windows.RoutedEventArgs e)
        {
            Car newCar, newCar1;
            CarType newCarType, newCarType1;
            newCarType = new CarType();
            newCarType.CarTypeID = 1;
            newCarType.Type = "Ford";
            cartypes.Add(newCarType);
            newCarType1 = new CarType();
            newCarType1.CarTypeID = 2;
            newCarType1.Type = "Mercedes";
            cartypes.Add(newCarType1);
            newCar = new Car();
            newCar.Owner = "You";
            // Type 1 matches the Ford entry, so once the combo column has items this row shows
            // Ford; the row for Me with 2 shows Mercedes.
            newCar.CarTypeID = 1;
            cars.Add(newCar);
            newCar1 = new Car();
            newCar1.Owner = "Me";
            newCar1.CarTypeID = 2;
            cars.Add(newCar1);
            Telerik.Windows.Controls.GridViewDataColumn gridViewDataColumn1;
            gridViewDataColumn1 = new Telerik.Windows.Controls.GridViewDataColumn();
            gridViewDataColumn1.Header = "Owner";
            gridViewDataColumn1.UniqueName = "Owner";
            this.GridView1.FieldDescriptors.Add(gridViewDataColumn1);
            Telerik.Windows.Controls.GridViewComboBoxColumn gridViewComboBoxColumn1;
            gridViewComboBoxColumn1 = new Telerik.Windows.Controls.GridViewComboBoxColumn();
            gridViewComboBoxColumn1.Header = "Type";
            // The unique name matches Car.CarTypeID, the value this column stores for each row.
            gridViewComboBoxColumn1.UniqueName = "CarTypeID";
            // SelectedValueMemberPath matches a row's CarTypeID against CarType.CarTypeID, and
            // DisplayMemberPath shows that entry's Type text.
            gridViewComboBoxColumn1.SelectedValueMemberPath = "CarTypeID";
            gridViewComboBoxColumn1.DisplayMemberPath = "Type";
            this.GridView1.FieldDescriptors.Add(gridViewComboBoxColumn1);
            // The rows are attached after both columns are in place.
            this.GridView1.ItemsSource = cars;
        }

        private void button1_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Telerik.Windows.Controls.GridViewDataColumn gridViewDataColumn2;
            // Clearing first keeps repeated clicks from stacking duplicate Owner and Type columns.
            this.GridView1.FieldDescriptors.Clear();
            gridViewDataColumn2 = new Telerik.Windows.Controls.GridViewDataColumn();
            gridViewDataColumn2.Header = "Owner";
            gridViewDataColumn2.UniqueName = "Owner";
            this.GridView1.FieldDescriptors.Add(gridViewDataColumn2);
            Telerik.Windows.Controls.GridViewComboBoxColumn gridViewComboBoxColumn2;
            gridViewComboBoxColumn2 = new Telerik.Windows.Controls.GridViewComboBoxColumn();
            gridViewComboBoxColumn2.Header = "Type";
            gridViewComboBoxColumn2.UniqueName = "CarTypeID";
            gridViewComboBoxColumn2.SelectedValueMemberPath = "CarTypeID";
            gridViewComboBoxColumn2.DisplayMemberPath = "Type";
            this.GridView1.FieldDescriptors.Add(gridViewComboBoxColumn2);
            // Index 1 relies on the combo column being second, after Owner, as added just above;
            // the cast fails if that order changes.
            Telerik.Windows.Controls.GridViewComboBoxColumn comboBoxColumn = (Telerik.Windows.Controls.GridViewComboBoxColumn)this.GridView1.Columns[1];
            // Giving the column the car types lets each row's CarTypeID resolve to its Type text.
            comboBoxColumn.ItemsSource = cartypes;
        }
    }
}
