/*
 * Defines the branch record as a nested Root entity keyed by Code alone, holding name, document,
 * group, status, contact, address and hours fields as plain strings. New fills every column from
 * optional arguments. Equals and GetHashCode identify a branch by Code, so a record still matches
 * its stored copy after other fields change.
 */
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Data.SqlTypes;

namespace DRADANOR.LibManager.Entities
{
    public class BranchEnt
    {
        public BranchEnt()
        {

        }

        /// <summary>
        /// The attributes attach the names BRANCH, BranchEnt and branches to Root.
        /// BsonIgnoreExtraElements lets stored documents carry fields Root does not declare.
        /// </summary>
        [TableName("BRANCH"), FileName(nameof(BranchEnt)), CollectionName("branches"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IBranchEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Docto { get; set; }
            [Column]
            public string Group { get; set; }
            [Column]
            public string Status { get; set; }
            [Column]
            public string Fantasy { get; set; }
            [Column]
            public string Address { get; set; }
            [Column]
            public string Number { get; set; }
            [Column]
            public string Compl { get; set; }
            [Column]
            public string Neigh { get; set; }
            [Column]
            public string Cep { get; set; }
            [Column]
            public string Email { get; set; }
            [Column]
            public string Phone { get; set; }
            [Column]
            public string City { get; set; }
            [Column]
            public string State { get; set; }
            [Column]
            public string Country { get; set; }
            [Column]
            public string Hours { get; set; }

            /// <summary>
            /// Every parameter defaults to null, so omitted fields stay null and each argument maps
            /// onto its own property. For example, New(code: "01", name: "Main") yields a branch
            /// with only Code and Name set.
            /// </summary>
            public static Root New(string code = default, string name = default, 
                string docto= default, string group = default, string status = default, string fantasy = default,
                string address = default, string number = default, string compl = default, 
                string neigh = default, string cep = default, string email = default, 
                string phone = default, string city = default, string state = default, 
                string country = default, string hours = default)
            {
                return new()
                {
                    Code = code,
                    Name = name,
                    Docto = docto,
                    Group = group,
                    Status = status,
                    Fantasy = fantasy,
                    Address = address,
                    Number = number,
                    Compl = compl,
                    Neigh = neigh,
                    Cep = cep,
                    Email = email,
                    Phone = phone,
                    City = city,
                    State = state,
                    Country = country,
                    Hours = hours
                };
            }

            /// <summary>
            /// Compares Code with ordinal string equality against any IBranchEnt.Root. Two branches
            /// whose Code values are both null are equal too.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IBranchEnt.Root root &&
                       Code == root.Code;
            }

            /// <summary>
            /// Hashes Code alone to stay consistent with Equals. Changing Code while the object is
            /// in a hash set or used as a dictionary key leaves it in the wrong bucket.
            /// </summary>
            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
