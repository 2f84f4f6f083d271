/*
 * Carries a contact's first and last names and a country id as a data contract. The constructor
 * fixes the inherited entity type to Contact, while the id and revision live in the base class.
 */
using System;
using System.Runtime.Serialization;

namespace ContactManager.Interface
{
    [DataContract]
    public class ContactData : EntityData
    {
        private string mFirstName;
        private string mLastName;
        /// <summary>
        /// Holds Guid.Empty until a value is set.
        /// </summary>
        private Guid mCountryId;

        public ContactData()
            : base(EntityType.Contact)
        {
        }

        [DataMember]
        public string FirstName
        {
            get { return mFirstName; }
            set { mFirstName = value; }
        }

        [DataMember]
        public string LastName
        {
            get { return mLastName; }
            set { mLastName = value; }
        }

        [DataMember]
        public Guid CountryId
        {
            get { return mCountryId; }
            set { mCountryId = value; }
        }
    }
}
