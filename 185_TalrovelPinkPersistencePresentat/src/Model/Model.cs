/*
 * Serializable data classes: an address book holds contacts, each pairing a person with a phone
 * number.
 */
using System;

namespace Talrovel.PinkPersistence.Presentation.Model
{
    [Serializable]
    public class AddressBook
    {
        public Contact[] Contacts { get; set; }
    }

    [Serializable]
    public class Person
    {
        public string FirstName { get; set; }
        public string LastName { get; set; }
        /// <summary>
        /// Can point to its own instance, so an object graph built from these classes may contain
        /// cycles.
        /// </summary>
        public Person BestFriend { get; set; }
    }

    [Serializable]
    public class Contact
    {
        public Person Person { get; set; }
        public string PhoneNumber { get; set; }
    }
}
