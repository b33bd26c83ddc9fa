/*
 * Person shapes: Root holds identity, status and two role flags, plus arrays of nested Address,
 * Phone, Email, Contact, Environ and Customer entries. RootSearch uses Code and Document, and
 * RootListen filters by lists and the same two flags. The two enums, AddressType and ContactType,
 * are written to JSON by member name.
 */
using DRADANOR.LibDomain.Interfaces;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Interfaces {
  public interface IPersonEnt {
    public interface RootSearch {
      string Code { get; set; }
      string Document { get; set; }
    }
    public interface RootListen {
      string[] CodeList { get; set; }
      string[] NameList { get; set; }
      string[] DocumentList { get; set; }
      /// <summary>
      /// These are plain bools, not nullable, so a RootListen cannot leave these two filters unset,
      /// and a fresh value is false.
      /// </summary>
      bool IsCustomer { get; set; }
      bool IsRepres { get; set; }
      string[] StatusList { get; set; }
    }
    public interface Root : IStatusCtrl {
      string Code { get; set; }
      string Name { get; set; }
      string Document { get; set; }
      bool IsCustomer { get; set; }
      bool IsRepres { get; set; }
      string Status { get; set; }
      IPersonEnt.Address[] Addresses { get; set; }
      IPersonEnt.Phone[] Phones { get; set; }
      IPersonEnt.Email[] Emails { get; set; }
      IPersonEnt.Contact[] Contacts { get; set; }
      IPersonEnt.Environ[] Environs { get; set; }
      IPersonEnt.Customer[] Customers { get; set; }
    }
    public interface Address {
      AddressType Type { get; set; }
      string Cep { get; set; }
      string PublicPlace { get; set; }
      string DsAddress { get; set; }
      string Reference { get; set; }
      string Complement { get; set; }
      string Number { get; set; }
      string City { get; set; }
      string State { get; set; }
      string Country { get; set; }
    }

    /// <summary>
    /// An unset Type reads as NotInformed, and Comercial is written as "Comercial".
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum AddressType {
      NotInformed,
      Residencial,
      Comercial
    }

    public interface Phone {
      /// <summary>
      /// Phone.Type and Email.Type are strings, while Address and Contact use enums.
      /// </summary>
      string Type { get; set; }
      string DsPhone { get; set; }
      bool IsDefault { get; set; }
    }
    public interface Email {
      string Type { get; set; }
      string DsEmail { get; set; }
      bool IsDefault { get; set; }
    }
    public interface Contact {
      ContactType Type { get; set; }
      string Name { get; set; }
      string Phone { get; set; }
      string Email { get; set; }
      bool IsDefault { get; set; }
    }

    /// <summary>
    /// Serialized by member name as spelled, so JSON must carry "Finannce" for that member.
    /// </summary>
    [JsonConverter(typeof(JsonStringEnumConverter))]
    public enum ContactType {
      NotInformed,
      Finannce,
      Technology,
      Comercial
    }

    public interface Environ {
      string Code { get; set; }
      string Name { get; set; }
    }
    public interface Customer {
      string Code { get; set; }
      string Name { get; set; }
      string Docto { get; set; }
    }
  }
}
