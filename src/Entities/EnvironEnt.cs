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
    /// <summary>
    /// Container for the environment (client credentials) record and its embedded tokens.
    /// </summary>
    public class EnvironEnt
    {
        public EnvironEnt()
        {
        }

        /// <summary>
        /// An environment is identified by ClientId with Environment; ClientSecret is stored
        /// ciphered and the tokens live inside the environment document.
        /// </summary>
        [TableName("ENVIRON"), FileName(nameof(EnvironEnt)), CollectionName("environs"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IEnvironEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string ClientId { get; set; }
            [Column]
            public string ClientSecret { get; set; }
            [Column]
            public string Description { get; set; }
            [Column, Key]
            public string Environment { get; set; }
            [Column]
            public string Status { get; set; }
            [Column]
            public string StartDate { get; set; }
            [Column]
            public string EndDate { get; set; }
            [Column]
            public string Hash { get; set; }
            /// <summary>
            /// No Column attribute, so only the document store keeps the tokens.
            /// </summary>
            public List<Token> Tokens { get; set; }

            /// <summary>
            /// Array view for the interface, hidden from the serializer; each read is a new copy,
            /// a null list gives null, and assignment is ignored.
            /// </summary>
            [JsonIgnore]
            IEnvironEnt.Token[] IEnvironEnt.Root.Tokens { get => Tokens?.ToArray(); set { } }

            /// <summary>
            /// Two environments with the same ClientId and Environment are equal whatever their other
            /// columns are.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IEnvironEnt.Root root &&
                       ClientId == root.ClientId &&
                       Environment == root.Environment;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(ClientId, Environment);
            }
        }

        /// <summary>
        /// Embedded token; identified by Code within its environment.
        /// </summary>
        public class Token : IEnvironEnt.Token
        {
            public string Code { get; set; }
            public string Secret { get; set; }
            public long? ExpireIn { get; set; }
        }
    }
}
