/*
 * Adds two rows to the shared DataStore singleton, saves to a temporary file, and checks the lines
 * written, deleting the file whatever the outcome.
 */
using System.IO;
using ContactManager;
using NUnit.Framework;

namespace UnitTests
{
    [TestFixture]
    public class DataStoreTests
    {
        [Test]
        public void SaveContacts_Writes_Every_Contact_One_Line_Each()
        {
            ContactRow ann = new ContactRow() { Name = "Ann", Gender = ContactRow.GenderType.FEMALE };
            ContactRow bob = new ContactRow() { Name = "Bob", Gender = ContactRow.GenderType.MALE };
            DataStore.Instance.AddContact(ann);
            DataStore.Instance.AddContact(bob);
            string fileName = Path.GetTempFileName();

            try
            {
                DataStore.Instance.SaveContacts(fileName);

                // AddContact wrote the new IDs into ann and bob, so the expected lines are built
                // from them, in the order added.
                CollectionAssert.AreEqual(new[] { ann.ID + ",Ann,FEMALE", bob.ID + ",Bob,MALE" }, File.ReadAllLines(fileName));
            }
            finally
            {
                File.Delete(fileName);
            }
        }
    }
}
