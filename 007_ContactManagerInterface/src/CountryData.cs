/*
 * Country record exchanged with the service: a single name, with the entity type set to Country by
 * the constructor.
 */
using System.Runtime.Serialization;

namespace ContactManager.Interface
{
    [DataContract]
    public class CountryData : EntityData
    {
        private string mName;

        public CountryData()
            : base(EntityType.Country)
        {
        }

        [DataMember]
        public string Name
        {
            get { return mName; }
            set { mName = value; }
        }
    }
}
