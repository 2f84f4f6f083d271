/*
 * Abstract base for every record the service exchanges, holding the kind, id and revision that
 * each subclass shares.
 */
using System;
using System.Runtime.Serialization;

namespace ContactManager.Interface
{
    /// <summary>
    /// The KnownType entries let the serializer accept a ContactData or CountryData wherever
    /// EntityData is declared, so a new subclass needs its own entry here.
    /// </summary>
    [DataContract]
    [KnownType(typeof(ContactData))]
    [KnownType(typeof(CountryData))]
    public abstract class EntityData
    {
        private EntityType mEntityType;
        private Guid mId;
        private int mRevision;

        protected EntityData(EntityType type)
        {
            EntityType = type;
        }

        [DataMember]
        public EntityType EntityType
        {
            get { return mEntityType; }
            set { mEntityType = value; }
        }

        [DataMember]
        public Guid Id
        {
            get { return mId; }
            set { mId = value; }
        }

        [DataMember]
        public int Revision
        {
            get { return mRevision; }
            set { mRevision = value; }
        }
    }
}
