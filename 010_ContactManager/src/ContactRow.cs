namespace ContactManager
{
    public class ContactRow
    {
        public enum GenderType
        {
            MALE,
            FEMALE,
        }

        public ContactRow()
        {
        }

        public ContactRow(ContactRow contact)
        {
            ID = contact.ID;
            Name = contact.Name;
            Gender = contact.Gender;
        }

        /// <summary>
        /// Given by the DataStore when the contact is added; null until then.
        /// </summary>
        public string ID { get; set; }

        public string Name { get; set; }

        public GenderType Gender { get; set; }
    }
}
