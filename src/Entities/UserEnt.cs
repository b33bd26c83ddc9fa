/*
 * Defines the user record as a nested Root keyed by Code. It holds credentials, privilege, status,
 * contact details and the Person, Branch, Super, Repres and Seller strings, among other columns.
 * New sets columns from optional arguments, and Equals with GetHashCode identify a user by Code
 * alone.
 */
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRADANOR.LibManager.Entities
{
    public class UserEnt
    {
        public UserEnt()
        {
        }

        [TableName("USER"), FileName(nameof(UserEnt)), CollectionName("users"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IUserEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Pass { get; set; }
            [Column]
            public string Priv { get; set; }
            [Column]
            public string Status { get; set; }
            [Column]
            public string Address { get; set; }
            [Column]
            public string City { get; set; }
            [Column]
            public string State { get; set; }
            [Column]
            public string Email { get; set; }
            [Column]
            public string Phone { get; set; }
            [Column]
            public string Person { get; set; }
            [Column]
            public string Docto { get; set; }
            [Column]
            public string Group { get; set; }
            [Column]
            public string Avatar { get; set; }
            /// <summary>
            /// Branch holds one value while Branches is a separate string column; the class keeps
            /// no link between the two.
            /// </summary>
            [Column]
            public string Branch { get; set; }
            [Column]
            public string Super { get; set; }
            [Column]
            public string Repres { get; set; }
            [Column]
            public string Seller { get; set; }
            /// <summary>
            /// The fields from Branches onward are declared string?, marking them as optional;
            /// their factory parameters default to null like the rest.
            /// </summary>
            [Column]
            public string? Branches { get; set; }
            [Column]
            public string? SecretKey { get; set; }
            [Column]
            public string? Depto { get; set; }
            [Column]
            public string? Place { get; set; }
            [Column]
            public string? Tags { get; set; }
            [Column]
            public string? ErpCode { get; set; }

            /// <summary>
            /// Each argument maps onto the property of the same name, but there is no parameter for
            /// City or State. Both stay null after New and must be set afterwards. For example,
            /// New(code: "u1", name: "User One") sets only Code and Name.
            /// </summary>
            public static Root New(
                    string code = default, string name = default, string pass = default, 
                    string priv = default, string status = default, string address = default,
                    string email = default, string phone = default, string person = default,
                    string docto = default, string group = default, string avatar = default,
                    string branch = default, string super = default, string repres = default,
                    string seller = default, string? branches = default, string? secretKey = default, 
                    string? depto = null, string? place = null, string? tags = null, string? erpCode = null
                )
            {
                return new()
                {
                    Code = code,
                    Name = name,
                    Pass = pass,
                    Priv = priv,
                    Status = status,
                    Address = address,
                    Email = email,
                    Phone = phone,
                    Docto = docto,
                    Group = group,
                    Person = person,
                    Avatar = avatar,
                    Branch = branch,
                    Super = super,
                    Repres = repres,
                    Seller = seller,
                    Branches = branches,
                    SecretKey = secretKey,
                    Depto = depto,
                    Place = place,
                    Tags = tags,
                    ErpCode = erpCode
                };
            }

            /// <summary>
            /// Compares Code alone against any IUserEnt.Root. A user whose Pass, Status or Branch
            /// changed therefore still equals its stored copy.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IUserEnt.Root root &&
                       Code == root.Code;
            }

            /// <summary>
            /// Hashes Code alone to match Equals. Changing Code while the object sits in a hash set
            /// or is used as a dictionary key strands it in the wrong bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
