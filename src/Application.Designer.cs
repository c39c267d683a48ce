namespace WpfApplication1
{
    public partial class Application
    {
        [System.Diagnostics.DebuggerNonUserCode()]
        public Application()
        {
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
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        public void InitializeComponent()
        {
            this.StartupUri = new System.Uri("Window1.xaml", System.UriKind.Relative);
        }

        [System.STAThreadAttribute()]
        [System.Diagnostics.DebuggerNonUserCode()]
        public static void Main()
        {
            Application app;
            app = new Application();
            app.InitializeComponent();
            app.Run();
        }

        private static System.Collections.Generic.List<System.WeakReference> __ENCList = new System.Collections.Generic.List<System.WeakReference>();
    }
}
