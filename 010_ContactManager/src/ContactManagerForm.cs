/*
 * The main window lists the DataStore's contacts. Add, Modify and Delete act on the one selected
 * row, and File > Save writes every contact to a chosen file. Each list item's Tag holds the
 * ContactRow copy it was built from. Edits go through the modal AddModifyContactForm, and the list
 * is rebuilt from the store only when that dialog returns OK or a delete is confirmed.
 * TestingMethods exposes the clicks and row selection to the testing DLL, which calls from its own
 * thread. The clicks are queued without waiting, while SelectItemInList waits for its result.
 */
using System;
using System.Windows.Forms;

namespace ContactManager
{
    public partial class ContactManagerForm : Form
    {
        public ContactManagerForm()
        {
            InitializeComponent();
            // Created after InitializeComponent, because the testing methods reach the controls it
            // creates.
            Testing = new TestingMethods(this);
        }

        /// <summary>
        /// What the testing DLL drives the form through from its own thread.
        /// </summary>
        public TestingMethods Testing { get; private set; }

        private ContactRow SelectedContact
        {
            // MultiSelect is off, so at most one item is selected, and item 0 is that one.
            get { return contactsListView.SelectedItems.Count == 0 ? null : (ContactRow)contactsListView.SelectedItems[0].Tag; }
        }

        private void RefreshList()
        {
            // BeginUpdate and EndUpdate stop the list from redrawing once for every item added.
            contactsListView.BeginUpdate();
            contactsListView.Items.Clear();
            foreach (ContactRow contact in DataStore.Instance.GetContacts())
            {
                // GetContacts returns copies, so the Tag row can be edited without touching the
                // store until Save.
                contactsListView.Items.Add(new ListViewItem(new[] { contact.Name, contact.Gender.ToString() }) { Tag = contact });
            }
            contactsListView.EndUpdate();
        }

        private void EditContact(ContactRow contact)
        {
            // Disposing the dialog after ShowDialog returns frees it, because a modal form is only
            // hidden when it closes.
            using (AddModifyContactForm form = new AddModifyContactForm(contact))
            {
                if (form.ShowDialog(this) == DialogResult.OK)
                    RefreshList();
            }
        }

        private void addButton_Click(object sender, EventArgs e)
        {
            // A row with a null ID makes the dialog add rather than update.
            EditContact(new ContactRow());
        }

        private void modifyButton_Click(object sender, EventArgs e)
        {
            if (SelectedContact != null)
                EditContact(SelectedContact);
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            // Read once, so the confirm text and the delete both use the same row.
            ContactRow contact = SelectedContact;
            if (contact == null)
                return;

            if (MessageBox.Show(this, string.Format("Delete '{0}'?", contact.Name), "Delete Item", MessageBoxButtons.OKCancel) == DialogResult.OK)
            {
                // Rows are removed by ID, so every row with that ID goes.
                DataStore.Instance.DeleteContact(contact.ID);
                RefreshList();
            }
        }

        private void saveMenuItem_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Title = "Save As";
                // Nothing is written if the dialog is cancelled.
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    DataStore.Instance.SaveContacts(dialog.FileName);
            }
        }

        public class TestingMethods
        {
            private readonly ContactManagerForm _form;

            internal TestingMethods(ContactManagerForm form)
            {
                _form = form;
            }

            // The clicks open modal windows, so they are queued on the UI thread and return at once.
            public void AddButton_PerformClick()
            {
                _form.UseBeginInvokeIfRequired(_form.addButton.PerformClick);
            }

            public void ModifyButton_PerformClick()
            {
                _form.UseBeginInvokeIfRequired(_form.modifyButton.PerformClick);
            }

            public void DeleteButton_PerformClick()
            {
                _form.UseBeginInvokeIfRequired(_form.deleteButton.PerformClick);
            }

            public void SaveMenuItem_PerformClick()
            {
                _form.UseBeginInvokeIfRequired(_form.saveMenuItem.PerformClick);
            }

            /// <summary>
            /// Selects the row on the UI thread and returns its contact.
            /// </summary>
            public ContactRow SelectItemInList(int index)
            {
                // Control.Invoke waits for the UI thread and returns the delegate's result. An
                // index past the end throws from Items, and that exception reaches the caller.
                return (ContactRow)_form.Invoke((Func<ContactRow>)(() =>
                {
                    // With MultiSelect off, selecting this item clears any earlier selection.
                    _form.contactsListView.Items[index].Selected = true;
                    return _form.SelectedContact;
                }));
            }
        }
    }
}
