/*
 * Round-trip test: builds an address book whose graph has a self-referencing person shared by two
 * contacts, and builds a map from the three model types at version 0.0.1. It then serializes the
 * book to a file, writes the map to its own file, and reads the book back.
 */
using Talrovel.Core.PinkPersistence;
using Talrovel.Core.PinkPersistence.Schema;
using Microsoft.VisualStudio.TestTools.UnitTesting;
using System;
using System.Linq;

namespace Talrovel.PinkPersistence.Presentation
{
    [TestClass]
    public class SerializationTests
    {
        [TestMethod]
        public void SaveAndReadSomething()
        {
            var addressBook = CreateAddressBook();
            // Lists the root type along with the Contact and Person types nested inside the book's
            // graph.
            var map = PinkMapBuilder.CreateMapForTypes
                (new Type[] { typeof(Model.AddressBook), typeof(Model.Contact), typeof(Model.Person) }, 
                new SemanticVersion(0,0,1));

            var serializer = new PinkSerializer(map);
            serializer.Serialize(addressBook, "FormatName", "AddressBook.xml");
            map.WriteToFile("AddressBook.pinkmap");

            // Reads back with the same serializer and map used for writing; the assertion checks
            // only the contact count, not field values or whether the shared person stays one
            // instance.
            var addr = serializer.Deserialize<Model.AddressBook>("AddressBook.xml");

            Assert.AreEqual(3, addr.Contacts.Count());
        }

        private Model.AddressBook CreateAddressBook()
        {
            var bru = new Model.Person() { FirstName = "Bruce", LastName = "Lee" };
            // This self-reference creates a cycle, and the same instance is then used by two
            // contacts, so the graph contains both a loop and a shared object.
            bru.BestFriend = bru;

            var addressBook = new Model.AddressBook();
            addressBook.Contacts = new Model.Contact[]
                {
                    new Model.Contact()
                    {
                        Person = new Model.Person()
                        {
                            FirstName = "Chuck",
                            LastName = "Norris"
                        },
                        PhoneNumber = "111-555-123"
                    },
                    new Model.Contact()
                    {
                        Person = bru,
                        PhoneNumber = "668-866"
                    },
                    new Model.Contact()
                    {
                        Person = bru,
                        PhoneNumber = "911"
                    }
                };

            return addressBook;
        }
    }
}
