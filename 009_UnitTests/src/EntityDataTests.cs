/*
 * Round-trips a country and a contact through a serializer declared for EntityData and checks that
 * each comes back as its own derived class with every field kept. The helper gives back a new
 * object read from the bytes, so the asserts compare values, not references.
 */
using System;
using System.IO;
using System.Runtime.Serialization;
using ContactManager.Interface;
using NUnit.Framework;

namespace UnitTests
{
    [TestFixture]
    public class EntityDataTests
    {
        /// <summary>
        /// Writes the entity to a memory stream and reads it back as the base type, the way a
        /// contract typed on EntityData would carry it.
        /// </summary>
        private static EntityData SendAsEntityData(EntityData entity)
        {
            DataContractSerializer serializer = new DataContractSerializer(typeof(EntityData));
            using (MemoryStream stream = new MemoryStream())
            {
                serializer.WriteObject(stream, entity);
                // Rewinds so the read starts at the beginning of what was just written.
                stream.Position = 0;
                return (EntityData)serializer.ReadObject(stream);
            }
        }

        [Test]
        public void Contact_And_Country_Sent_As_EntityData_Come_Back_With_Type_And_Fields()
        {
            CountryData country = new CountryData() { Id = Guid.NewGuid(), Revision = 1, Name = "Norway" };
            ContactData contact = new ContactData() { Id = Guid.NewGuid(), Revision = 2, FirstName = "Ada", LastName = "Lovelace", CountryId = country.Id };

            // These casts throw InvalidCastException if the reader built a different class, so
            // they check the runtime type as well.
            ContactData receivedContact = (ContactData)SendAsEntityData(contact);
            CountryData receivedCountry = (CountryData)SendAsEntityData(country);

            // The test never sets EntityType, so the value checked here comes from the data
            // classes themselves.
            Assert.AreEqual(EntityType.Contact, receivedContact.EntityType);
            Assert.AreEqual(contact.Id, receivedContact.Id);
            Assert.AreEqual(2, receivedContact.Revision);
            Assert.AreEqual("Ada", receivedContact.FirstName);
            Assert.AreEqual("Lovelace", receivedContact.LastName);
            Assert.AreEqual(country.Id, receivedContact.CountryId);
            Assert.AreEqual(EntityType.Country, receivedCountry.EntityType);
            Assert.AreEqual(country.Id, receivedCountry.Id);
            Assert.AreEqual("Norway", receivedCountry.Name);
        }
    }
}
