/*
 * Serializes each entity through one DataContractSerializer declared for the EntityData base type,
 * reads it back from the same stream, and prints the base fields plus the fields of whichever
 * derived type was rebuilt. The contact is linked to the country only by CountryId, a copy of the
 * country's Guid, not by reference.
 */
using System;
using System.IO;
using System.Runtime.Serialization;

namespace ContactManager.Interface.Example
{
    /// <summary>
    /// Does a caller's part: sends a contact and a country through a serializer declared for
    /// EntityData, as the service contracts do, and prints what comes back.
    /// </summary>
    class Program
    {
        static void Main()
        {
            CountryData country = new CountryData { Id = Guid.NewGuid(), Revision = 1, Name = "Norway" };
            ContactData contact = new ContactData { Id = Guid.NewGuid(), Revision = 2, FirstName = "Ada", LastName = "Lovelace", CountryId = country.Id };

            // One serializer for the base type serves both entities, so the type printed below
            // shows whether the reader rebuilt the derived class.
            DataContractSerializer serializer = new DataContractSerializer(typeof(EntityData));
            foreach (EntityData sent in new EntityData[] { contact, country })
            {
                // A fresh stream per entity lets each ReadObject see exactly one written document.
                MemoryStream stream = new MemoryStream();
                serializer.WriteObject(stream, sent);
                // WriteObject leaves the position at the end, so without rewinding ReadObject
                // would find nothing to read.
                stream.Position = 0;
                EntityData received = (EntityData)serializer.ReadObject(stream);

                Console.WriteLine("{0}: EntityType {1}, Id {2}, Revision {3}", received.GetType().Name, received.EntityType, received.Id, received.Revision);
                ContactData receivedContact = received as ContactData;
                if (receivedContact != null)
                    Console.WriteLine("  FirstName {0}, LastName {1}, CountryId {2}", receivedContact.FirstName, receivedContact.LastName, receivedContact.CountryId);
                CountryData receivedCountry = received as CountryData;
                if (receivedCountry != null)
                    Console.WriteLine("  Name {0}", receivedCountry.Name);
            }
        }
    }
}
