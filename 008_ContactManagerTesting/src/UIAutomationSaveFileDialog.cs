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

        public static void SaveFile(string fileName, string windowName, string applicationAutomationId = UIAutomationExtensions.ApplicationAutomationId)
        {
            var applicationWindow = AutomationElement.RootElement.FindWindow(applicationAutomationId);
            var saveAsDialog = applicationWindow.FindWindowByName(windowName);

            //WE have to poll for the window to be displayed as this occurs on another thread
            // Polls every 100 ms for up to 60 s after the first lookup, on top of the retries
            // inside FindWindowByName.
            for (int i = 0; (saveAsDialog == null) && ((i * UIAutomationExtensions.SLEEP_TIME) < UIAutomationExtensions.DEFAULT_TIMEOUT); i++)
            {
                Thread.Sleep(UIAutomationExtensions.SLEEP_TIME);
                saveAsDialog = applicationWindow.FindWindowByName(windowName);
            }
            Assert.NotNull(saveAsDialog, "Unable to find the form: " + windowName);

            //Okay - we have to find both the file edit location AND the Ok button for this particular Save As dialog box
            var fileNameEdit = saveAsDialog.FindFirst(ControlType.Edit, FileNameEditControlAutomationId);
            Assert.NotNull(fileNameEdit, "Unable to access Automation Element - the way you start the application can cause this to happen.");
            // Typing through the value pattern sets the whole text at once rather than sending
            // keys.
            ValuePattern valuePattern = fileNameEdit.GetCurrentPattern(ValuePattern.Pattern) as ValuePattern;
            valuePattern.SetValue(fileName);

            //Now the code must find the right button to click:
            saveAsDialog.ClickButton(((int)DialogResult.OK).ToString());
        }
    }
}
