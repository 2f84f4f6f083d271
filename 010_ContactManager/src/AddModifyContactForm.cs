/*
 * A dialog that edits one ContactRow. The constructor fills the name box and gender list from the
 * row. Save copies both back and adds the row to the DataStore when it has no ID, or updates it
 * when it has one. It then sets DialogResult, which closes the modal dialog. TestingMethods lets
 * the testing DLL fill the fields and press Save from another thread.
 */
using System;
using System.Windows.Forms;

namespace ContactManager
{
    public partial class AddModifyContactForm : Form
    {
        /// <summary>
        /// Edits the contact given: a new one, with no ID, is added on Save; one with an ID is updated.
        /// </summary>
        public AddModifyContactForm(ContactRow contact)
        {
            InitializeComponent();
            Contact = contact;
            // A new ContactRow has a null ID, so the same check picks both the title and add or
            // update on Save.
            Text = contact.ID == null ? "Add Contact" : "Modify Contact";
            Testing = new TestingMethods(this);
            // A new row's Gender defaults to MALE, the enum's first value, so the list opens with
            // MALE selected.
            ShowContact(contact);
        }

        /// <summary>
        /// The contact edited, holding its stored ID after Save.
        /// </summary>
        public ContactRow Contact { get; private set; }

        public TestingMethods Testing { get; private set; }

        private void ShowContact(ContactRow contact)
        {
            nameTextBox.Text = contact.Name;
            genderComboBox.SelectedItem = contact.Gender;
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            Contact.Name = nameTextBox.Text;
            // Unboxing a null SelectedItem to the enum throws, so this relies on ShowContact
            // having selected an item.
            Contact.Gender = (ContactRow.GenderType)genderComboBox.SelectedItem;
            // AddContact writes the new ID into Contact itself, which is how Contact holds its
            // stored ID afterwards.
            if (Contact.ID == null)
                DataStore.Instance.AddContact(Contact);
            else
                DataStore.Instance.UpdateContact(Contact);

            // Setting DialogResult closes the modal dialog, and the caller refreshes its list only
            // on OK.
            DialogResult = DialogResult.OK;
        }

        public class TestingMethods
        {
            private readonly AddModifyContactForm _form;

            internal TestingMethods(AddModifyContactForm form)
            {
                _form = form;
            }

            public void SetData(ContactRow contact)
            {
                // Queued on the UI thread when called from elsewhere, so it may not have run yet
                // when SetData returns.
                _form.UseBeginInvokeIfRequired(() => _form.ShowContact(contact));
            }

            public void PushSaveButton()
            {
                _form.UseBeginInvokeIfRequired(_form.saveButton.PerformClick);
            }
        }
    }
}
