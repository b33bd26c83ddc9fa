/*
 * Models person records with their addresses, phones, emails, contacts, environments and linked
 * customers. Filter narrows listings by code, name, document, status and the IsCustomer and
 * IsRepres flags. RootSearch finds one person by Code or Document. Root stores each child
 * collection as a List for JSON and exposes it to IPersonEnt callers through an explicit array
 * property. The nested child classes carry their own Required rules. Listen responses are lists of
 * Root, and Search responses are a single Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;
using static DRADANOR.LibManager.Interfaces.IPersonEnt;

namespace DRADANOR.LibManager.Models
{
    public class PersonModel
    {
        public class Filter : BaseModel.Filter, IPersonEnt.RootListen
        {
            #region IPersonEnt.RootListen

            public string[] CodeList { get; set; }

            public string[] NameList { get; set; }

            public string[] DocumentList { get; set; }

            /// <summary>
            /// IsCustomer and IsRepres are plain bool, so a filter that leaves them unset carries
            /// false, with no separate unset state.
            /// </summary>
            public bool IsCustomer { get; set; }

            public bool IsRepres { get; set; }

            public string[] StatusList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IPersonEnt.RootSearch
        {
            #region IPersonEnt.RootSearch

            public string Code { get; set; }

            public string Document { get; set; }

            #endregion
        }

        public class Root : IPersonEnt.Root, IStatusCtrl
        {
            #region IPersonEnt.Root

            [Required]
            public string Code { get; set; }

            [Required]
            public string Name { get; set; }

            public string Document { get; set; }

            public bool IsCustomer { get; set; }

            public bool IsRepres { get; set; }

            public string Status { get; set; }

            public List<Address> Addresses { get; set; }

            public List<Phone> Phones { get; set; }

            public List<Email> Emails { get; set; }

            public List<Contact> Contacts { get; set; }

            public List<Environ> Environs { get; set; }

            public List<Customer> Customers { get; set; }

            /// <summary>
            /// Each explicit array property below copies its List into a new array on each read,
            /// returns null for a null list and ignores assignment. Callers must change children
            /// through the List properties.
            /// </summary>
            [JsonIgnore]
            IPersonEnt.Address[] IPersonEnt.Root.Addresses { get => Addresses?.ToArray(); set { } }

            [JsonIgnore]
            IPersonEnt.Phone[] IPersonEnt.Root.Phones { get => Phones?.ToArray(); set { } }

            [JsonIgnore]
            IPersonEnt.Email[] IPersonEnt.Root.Emails { get => Emails?.ToArray(); set { } }

            [JsonIgnore]
            IPersonEnt.Contact[] IPersonEnt.Root.Contacts { get => Contacts?.ToArray(); set { } }

            [JsonIgnore]
            IPersonEnt.Environ[] IPersonEnt.Root.Environs { get => Environs?.ToArray(); set { } }

            [JsonIgnore]
            IPersonEnt.Customer[] IPersonEnt.Root.Customers { get => Customers?.ToArray(); set { } }

            #endregion
        }

        public class Address : IPersonEnt.Address
        {
            #region IPersonEnt.Address

            public AddressType Type { get; set; }

            /// <summary>
            /// Cep and DsAddress must be non-empty when an Address is validated.
            /// Validator.TryValidateObject on a Root does not descend into its lists, so these
            /// rules apply only where each element is validated itself or by a recursive validator.
            /// </summary>
            [Required]
            public string Cep { get; set; }

            public string PublicPlace { get; set; }

            [Required]
            public string DsAddress { get; set; }

            public string Reference { get; set; }

            public string Complement { get; set; }

            public string Number { get; set; }

            public string City { get; set; }

            public string State { get; set; }

            public string Country { get; set; }

            #endregion
        }

        public class Contact : IPersonEnt.Contact
        {
            #region IPersonEnt.Contact

            public ContactType Type { get; set; }

            [Required]
            public string Name { get; set; }

            /// <summary>
            /// A contact requires all three of Name, Phone and Email, whereas Root requires only
            /// Code and Name.
            /// </summary>
            [Required]
            public string Phone { get; set; }

            [Required]
            public string Email { get; set; }

            /// <summary>
            /// No code here limits how many contacts, phones or emails in one list have IsDefault
            /// set.
            /// </summary>
            public bool IsDefault { get; set; }

            #endregion
        }

        public class Email : IPersonEnt.Email
        {
            #region IPersonEnt.Email

            public string Type { get; set; }

            [Required]
            public string DsEmail { get; set; }

            public bool IsDefault { get; set; }

            #endregion
        }

        public class Phone : IPersonEnt.Phone
        {
            #region IPersonEnt.Phone

            public string Type { get; set; }

            [Required]
            public string DsPhone { get; set; }

            public bool IsDefault { get; set; }

            #endregion
        }

        public class Environ : IPersonEnt.Environ
        {
            #region IPersonEnt.Environ

            [Required]
            public string Code { get; set; }

            public string Name { get; set; }

            #endregion
        }

        public class Customer : IPersonEnt.Customer
        {
            #region IPersonEnt.Customer

            [Required]
            public string Code { get; set; }

            public string Name { get; set; }

            public string Docto { get; set; }

            #endregion
        }
    }

    public class ListenPersonModel
    {
        public class Root : PersonModel.RootListen { }

        public class Resp : List<PersonModel.Root> { }
    }

    public class SearchPersonModel
    {
        public class Root : PersonModel.RootSearch { }

        public class Resp : PersonModel.Root { }
    }
}
