/*
 * Drives the contact manager's own forms to add, modify and delete contacts and to save the list,
 * then checks the data store. Each test starts with Setup and finds forms through FindFormOfType
 * polling. It triggers buttons through each form's Testing members and waits for dialogs to close
 * or for the store to change before asserting. The methods are internal and are started through
 * the WCF service, on a fresh instance for each call.
 */
using System.Linq;

using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Forms;
using NUnit.Framework;

namespace ContactManager.Testing
{
    /// <summary>
    /// Contains number of tests that are executed by the WCF server.
    /// </summary>
    internal class ContactManagerTests : TestsBase
    {
        /// <summary>
        /// Runs five add rounds in a row. The main form is looked up again on each pass, and each
        /// round must see its dialog close before the next click.
        /// </summary>
        internal void TEST_Create_Contact()
        {
            Setup(MethodInfo.GetCurrentMethod().Name);

            System.Diagnostics.Trace.WriteLine("Create 5 contacts in a row");
            for (int i = 0; i < 5; i++)
            {
                System.Diagnostics.Trace.WriteLine("Find the main application form");
                ContactManagerForm form = FindFormOfType<ContactManagerForm>();

                System.Diagnostics.Trace.WriteLine("Press the add button");
                form.Testing.AddButton_PerformClick();

                System.Diagnostics.Trace.WriteLine("Wait until the add modify form is displayed");
                AddModifyContactForm addModifyForm = FindFormOfType<AddModifyContactForm>();

                System.Diagnostics.Trace.WriteLine("Create the test data to use to create the contact");
                // With i running from 0 to 4, the names go from "Item 1 Added by Test Code" to
                // "Item 5 Added by Test Code".
                string name = string.Format("Item {0} Added by Test Code", i + 1);
                ContactRow testContact = new ContactRow() { Name = name, Gender = ContactRow.GenderType.MALE };

                System.Diagnostics.Trace.WriteLine("Set the data on the form");
                addModifyForm.Testing.SetData(testContact);

                System.Diagnostics.Trace.WriteLine("Press the save button and wait for the form to close");
                // WaitUntilFormCloses attaches its Closed handler before pushing save, so a dialog
                // that closes during the click itself is still seen.
                WaitUntilFormCloses(addModifyForm, addModifyForm.Testing.PushSaveButton);

                System.Diagnostics.Trace.WriteLine("Verfiy that the contact was added correctly");
                // The stored row is fetched by the ID that the dialog's Contact holds after
                // saving. It is compared with that Contact, not with testContact, so it checks
                // what the dialog actually saved.
                ContactRow createdContact = DataStore.Instance.GetContactById(addModifyForm.Contact.ID);
                Assert.IsNotNull(createdContact);
                Assert.IsTrue(createdContact.Name == addModifyForm.Contact.Name);
                Assert.IsTrue(createdContact.Gender == addModifyForm.Contact.Gender);
            }
        }

        internal void TEST_Modify_Contact()
        {
            Setup(MethodInfo.GetCurrentMethod().Name);

            System.Diagnostics.Trace.WriteLine("Find the main application form");
            ContactManagerForm form = FindFormOfType<ContactManagerForm>();

            System.Diagnostics.Trace.WriteLine("Select the first item in the list");
            // The test relies on the list holding a row at index 0.
            ContactRow selectedContact = form.Testing.SelectItemInList(0);

            System.Diagnostics.Trace.WriteLine("Press the modify button");
            form.Testing.ModifyButton_PerformClick();

            System.Diagnostics.Trace.WriteLine("Wait for the add modify form to be displayed");
            AddModifyContactForm addModifyForm = FindFormOfType<AddModifyContactForm>();

            System.Diagnostics.Trace.WriteLine("Create test data to use for the modify");
            ContactRow testContact = new ContactRow(selectedContact);
            // ID is a string, so + 1 appends the character 1: an ID of "7" yields "Modified item
            // 71 by Test Code".
            testContact.Name = string.Format("Modified item {0} by Test Code", selectedContact.ID + 1);

            System.Diagnostics.Trace.WriteLine("Set the data on the form");
            addModifyForm.Testing.SetData(testContact);

            System.Diagnostics.Trace.WriteLine("Press the save button and wait for the form to close");
            WaitUntilFormCloses(addModifyForm, addModifyForm.Testing.PushSaveButton);

            System.Diagnostics.Trace.WriteLine("Verfiy that the contact was added correctly");
            ContactRow modifiedContact = DataStore.Instance.GetContactById(addModifyForm.Contact.ID);
            Assert.IsNotNull(modifiedContact);
            Assert.IsTrue(modifiedContact.Name == addModifyForm.Contact.Name);
            Assert.IsTrue(modifiedContact.Gender == addModifyForm.Contact.Gender);
        }

        internal void TEST_Delete_Contact()
        {
            Setup(MethodInfo.GetCurrentMethod().Name);

            System.Diagnostics.Trace.WriteLine("Find the main application form");
            ContactManagerForm form = FindFormOfType<ContactManagerForm>();

            System.Diagnostics.Trace.WriteLine("Select the first item in the list");
            ContactRow selectedContact = form.Testing.SelectItemInList(0);
            // The ID is kept before deleting, because it is needed afterwards to query the store
            // for the row that goes away.
            string itemIDToDelete = selectedContact.ID;

            System.Diagnostics.Trace.WriteLine("Press the delete button");
            form.Testing.DeleteButton_PerformClick();

            System.Diagnostics.Trace.WriteLine("Press the OK button on the warning message box");
            // Confirms the dialog titled Delete Item found under the main window; DialogResult.OK
            // maps to the button automation id "1".
            UIAutomationMessageBox.ClickButton("Delete Item", DialogResult.OK, UIAutomationExtensions.DEFAULT_TIMEOUT, UIAutomationExtensions.ApplicationAutomationId);

            System.Diagnostics.Trace.WriteLine("Loop on the GetContactById until the contact is removed from the data store");
            // WaitUntilTrue returns false on timeout instead of throwing. The assert below is
            // therefore what fails the test if the row is still present after about ten seconds.
            WaitUntilTrue(() => { return DataStore.Instance.GetContactById(itemIDToDelete) == null; });

            System.Diagnostics.Trace.WriteLine("Verify that the contact was successfully removed");
            Assert.IsNull(DataStore.Instance.GetContactById(itemIDToDelete));
        }

        internal void TEST_Save_Contacts()
        {
            Setup(MethodInfo.GetCurrentMethod().Name);

            System.Diagnostics.Trace.WriteLine("Find the main application form");
            ContactManagerForm form = FindFormOfType<ContactManagerForm>();

            System.Diagnostics.Trace.WriteLine("Press the File|Save menu item");
            // The Save As dialog is not reached through a form object; the next step finds it with
            // UI Automation, types the file name and presses OK.
            form.Testing.SaveMenuItem_PerformClick();

            System.Diagnostics.Trace.WriteLine("Press the Save As button after entering a file name to save");
            UIAutomationSaveFileDialog.SaveFile("SampleAppTest.txt", "Save As", UIAutomationExtensions.ApplicationAutomationId);
        }
    }
}
