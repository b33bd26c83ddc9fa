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
    /// Container for the tenant (environment to database) record type.
    /// </summary>
    public class TenantEnt
    {
        public TenantEnt()
        {
        }

        /// <summary>
        /// A tenant is identified by Environment alone: one database per environment.
        /// </summary>
        [TableName("TENANT"), FileName(nameof(TenantEnt)), CollectionName("tenants"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, ITenantEnt.Root
        {
            [Column, Key]
            public string Environment { get; set; }
            [Column]
            public string Database { get; set; }
            [Column]
            public string Username { get; set; }
            [Column]
            public string Password { get; set; }
            [Column]
            public string Instance { get; set; }

            /// <summary>
            /// Two tenants with the same Environment are equal whatever their database columns are.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is ITenantEnt.Root root &&
                       Environment == root.Environment;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Environment);
            }
        }
    }
}
