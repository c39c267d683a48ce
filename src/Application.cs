/*
 * Exposes metadata of the running assembly through Info, which builds a new AssemblyInfo from the
 * executing assembly on every read.
 */
namespace WpfApplication1
{
    public partial class Application : System.Windows.Application
    {

        internal Microsoft.VisualBasic.ApplicationServices.AssemblyInfo Info
        {
            [System.Diagnostics.DebuggerHidden()]
            get
            {
                return new Microsoft.VisualBasic.ApplicationServices.AssemblyInfo(System.Reflection.Assembly.GetExecutingAssembly());
            }
        }
    }
}
