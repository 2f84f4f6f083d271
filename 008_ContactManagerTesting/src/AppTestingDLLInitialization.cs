/*
 * Opens the in-process WCF test host once, in the static constructor that runs the first time this
 * class is touched.
 */
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;

namespace ContactManager.Testing
{
    public class AppTestingDLLInitialization
    {
        private static readonly WCFConnection _wcfConnection;

        static AppTestingDLLInitialization()
        {
            if (_wcfConnection == null)
            {
                _wcfConnection = new WCFConnection();
                _wcfConnection.Initialize();
            }
        }
    }
}
