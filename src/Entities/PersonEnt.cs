/*
 * Defines the person record as a nested Root keyed by Code, with name, document, customer and
 * representative flags and status. It also holds lists of addresses, emails, phones, contacts,
 * environs and customers built from the nested classes below. Root exposes those lists to
 * IPersonEnt.Root as arrays through explicit interface members. New sets only the three scalar
 * identity fields.
 */
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Entities
{
    public class PersonEnt
    {
        public PersonEnt()
        {
        }

        [TableName("PERSON"), FileName(nameof(PersonEnt)), CollectionName("persons"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IPersonEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Document { get; set; }
            [Column]
            public bool IsCustomer { get; set; }
            [Column]
            public bool IsRepres { get; set; }
            [Column]
            public string Status { get; set; }
            /// <summary>
            /// These lists carry no [Column] attribute, unlike the scalar fields above, and New
            /// leaves each of them null.
            /// </summary>
            public List<Address> Addresses { get; set; }
            public List<Email> Emails { get; set; }
            public List<Phone> Phones { get; set; }
            public List<Contact> Contacts { get; set; }
            public List<Environ> Environs { get; set; }
            public List<Customer> Customers { get; set; }

            /// <summary>
            /// Each interface getter returns a new array copied from its list, or null when the
            /// list is null. The elements are the same objects, so editing one through the array
            /// changes the list item. The setters do nothing, so assignments through
            /// IPersonEnt.Root are dropped and only the public list properties change the data.
            /// </summary>
            [JsonIgnore]
            IPersonEnt.Address[] IPersonEnt.Root.Addresses { get => Addresses?.ToArray(); set { } }
            [JsonIgnore]
            IPersonEnt.Email[] IPersonEnt.Root.Emails { get => Emails?.ToArray(); set { } }
            [JsonIgnore]
            IPersonEnt.Phone[] IPersonEnt.Root.Phones { get => Phones?.ToArray(); set { } }
            [JsonIgnore]
            IPersonEnt.Contact[] IPersonEnt.Root.Contacts { get => Contacts?.ToArray(); set { } }
            [JsonIgnore]
            IPersonEnt.Environ[] IPersonEnt.Root.Environs { get => Environs?.ToArray(); set { } }
            [JsonIgnore]
            IPersonEnt.Customer[] IPersonEnt.Root.Customers { get => Customers?.ToArray(); set { } }

            /// <summary>
            /// IsCustomer and IsRepres start false and Status starts null. For example, New("P1",
            /// "Name1", "123") gives a person with just those three fields set and no lists.
            /// </summary>
            public static Root New(string code = null, string name = null, string document = null)
            {
                return new()
                {
                    Code = code,
                    Name = name,
                    Document = document
                };
            }

            /// <summary>
            /// Two persons with the same Code are equal whatever their names or lists are, so a
            /// changed record still matches its stored copy.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IPersonEnt.Root root &&
                       Code == root.Code;
            }

            /// <summary>
            /// Hashes Code only, matching Equals.
            /// </summary>
            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
        /// <summary>
        /// Address and the other nested classes below are plain property bags implementing the
        /// matching IPersonEnt interfaces. They have no key, no equality override and no factory.
        /// </summary>
        public class Address : IPersonEnt.Address
        {
            public IPersonEnt.AddressType Type { get; set; }
            public string Cep { get; set; }
            public string PublicPlace { get; set; }
            public string DsAddress { get; set; }
            public string Reference { get; set; }
            public string Complement { get; set; }
            public string Number { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Country { get; set; }
        }

        public class Contact : IPersonEnt.Contact
        {
            public IPersonEnt.ContactType Type { get; set; }
            public string Name { get; set; }
            public string Phone { get; set; }
            public string Email { get; set; }
            /// <summary>
            /// IsDefault on contacts, emails and phones is a plain flag; nothing in these classes
            /// keeps at most one entry per list marked as default.
            /// </summary>
            public bool IsDefault { get; set; }
        }

        public class Email : IPersonEnt.Email
        {
            public string Type { get; set; }
            public string DsEmail { get; set; }
            public bool IsDefault { get; set; }
        }

        public class Phone : IPersonEnt.Phone
        {
            public string Type { get; set; }
            public string DsPhone { get; set; }
            public bool IsDefault { get; set; }
        }

        public class Environ : IPersonEnt.Environ
        {
            public string Code { get; set; }
            public string Name { get; set; }
        }

        public class Customer : IPersonEnt.Customer
        {
            public string Code { get; set; }
            public string Name { get; set; }
            public string Docto { get; set; }
        }
    }
}
