using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace ContactManager
{
    /// <summary>
    /// Holds the contacts in memory. The forms change it on the UI thread while the testing DLL
    /// reads it from its own thread, so every member locks, and rows are copied in and out.
    /// </summary>
    public class DataStore
    {
        public static readonly DataStore Instance = new DataStore();

        private readonly List<ContactRow> _contacts = new List<ContactRow>();
        private int _lastId;

        public ContactRow GetContactById(string id)
        {
            lock (_contacts)
            {
                ContactRow contact = _contacts.FirstOrDefault(c => c.ID == id);
                return contact == null ? null : new ContactRow(contact);
            }
        }

        public List<ContactRow> GetContacts()
        {
            lock (_contacts)
            {
                return _contacts.Select(c => new ContactRow(c)).ToList();
            }
        }

        /// <summary>
        /// Gives the contact a new ID and stores a copy of it.
        /// </summary>
        public void AddContact(ContactRow contact)
        {
            lock (_contacts)
            {
                contact.ID = (++_lastId).ToString();
                _contacts.Add(new ContactRow(contact));
            }
        }

        public void UpdateContact(ContactRow contact)
        {
            lock (_contacts)
            {
                int index = _contacts.FindIndex(c => c.ID == contact.ID);
                _contacts[index] = new ContactRow(contact);
            }
        }

        public void DeleteContact(string id)
        {
            lock (_contacts)
            {
                _contacts.RemoveAll(c => c.ID == id);
            }
        }

        /// <summary>
        /// Writes every contact to the file, one line each: ID, name and gender.
        /// </summary>
        public void SaveContacts(string fileName)
        {
            File.WriteAllLines(fileName, GetContacts().Select(c => string.Join(",", c.ID, c.Name, c.Gender)));
        }
    }
}
