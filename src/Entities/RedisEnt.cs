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
    /// Container for the cache (key to value) record type.
    /// </summary>
    public class RedisEnt
    {
        public RedisEnt()
        {
        }

        /// <summary>
        /// A cache entry is identified by Code alone; Value is always a string.
        /// </summary>
        [TableName("REDIS"), FileName(nameof(RedisEnt)), CollectionName("redis"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IRedisEnt.Root
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Value { get; set; }

            /// <summary>
            /// Two entries with the same Code are equal whatever their Value is.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IRedisEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
