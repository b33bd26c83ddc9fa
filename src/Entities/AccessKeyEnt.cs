using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibManager.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace DRADANOR.LibManager.Entities
{
    /// <summary>
    /// Container for the access key record type.
    /// </summary>
    public class AccessKeyEnt
    {
        public AccessKeyEnt()
        {
        }

        /// <summary>
        /// An access key is identified by Code alone; Auth holds the key handed to the client.
        /// </summary>
        [TableName("ACCESS_KEY"), FileName(nameof(AccessKeyEnt)), CollectionName("accesskeys"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IAccessKeyEnt.Root
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Auth { get; set; }
            [Column]
            public string Environ { get; set; }
            [Column]
            public string Branch { get; set; }
            [Column]
            public string Term { get; set; }
            [Column]
            public string User { get; set; }
            [Column]
            public DateTime Start { get; set; }
            [Column]
            public DateTime End { get; set; }

            /// <summary>
            /// All parameters are optional; unset dates stay DateTime.MinValue.
            /// </summary>
            public static Root New(string code = default, string name = default, string auth = default,
                string environ = default, string branch = default, string term = default, string user = default,
                DateTime start = default, DateTime end = default)
            {
                return new()
                {
                    Code = code,
                    Name = name,
                    Auth = auth,
                    Environ = environ,
                    Branch = branch,
                    Term = term,
                    User = user,
                    Start = start,
                    End = end
                };
            }

            /// <summary>
            /// Two access keys with the same Code are equal whatever their other columns are.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IAccessKeyEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
