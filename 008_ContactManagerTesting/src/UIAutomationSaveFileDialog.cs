using System.Threading;
using System.Windows.Automation;
using System.Windows.Forms;
using NUnit.Framework;

namespace ContactManager.Testing
{
    /// <summary>
    /// Creates a class to simplify working with the SaveAsDialog shown
    /// in the File menu
    /// </summary>
    public class UIAutomationSaveFileDialog
    {
        /// <summary>
        /// Automation ID of the file name box in the standard Save As dialog.
        /// </summary>
        private const string FileNameEditControlAutomationId = "1001";

        public static void SaveFile(string fileName, string windowName, string applicationAutomationId = "ContactManagerForm")
        {
            var doc = AutomationElement.RootElement.FindWindow(applicationAutomationId);
            var file = doc.FindWindowByName(windowName);

            //WE have to poll for the window to be displayed as this occurs on another thread
            const int TIMEOUT = 60000;
            // Polls every 100 ms for up to 60 s after the first lookup, on top of the retries
            // inside FindWindowByName.
            for (int i = 0; (file == null) && ((i * 100) < TIMEOUT); i++)
            {
                Thread.Sleep(100);
                file = doc.FindWindowByName(windowName);
            }
            Assert.NotNull(file, "Unable to find the form: " + windowName);

            //Okay - we have to find both the file edit location AND the Ok button for this particular Save As dialog box
            var fileNameEdit = file.FindFirst(ControlType.Edit, FileNameEditControlAutomationId);
            Assert.NotNull(fileNameEdit, "Unable to access Automation Element - the way you start the application can cause this to happen.");
            // Typing through the value pattern sets the whole text at once rather than sending
            // keys.
            ValuePattern valuePattern = fileNameEdit.GetCurrentPattern(ValuePattern.Pattern) as ValuePattern;
            valuePattern.SetValue(fileName);

            //Now the code must find the right button to click:
            file.ClickButton(((int)DialogResult.OK).ToString());
        }
    }
}
