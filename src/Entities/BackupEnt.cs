/*
 * Defines the backup record as a nested Root entity. Entity, Key and Date together identify one
 * stored snapshot, and Content and Hash are carried alongside. New builds a record in one call,
 * and equality follows the three key fields.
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
    public class BackupEnt
    {
        public BackupEnt()
        {

        }

        /// <summary>
        /// BsonIgnoreExtraElements lets the MongoDB driver read stored documents that hold fields
        /// this class lacks, instead of throwing.
        /// </summary>
        [TableName("BACKUP"), FileName(nameof(BackupEnt)), CollectionName("backups"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IBackupEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string Entity { get; set; }
            [Column, Key]
            public string Key { get; set; }
            [Column, Key]
            public string Date { get; set; }
            [Column]
            public string Content { get; set; }
            [Column]
            public string Hash { get; set; }

            public static Root New(string entity = default, string key = null,
                string date = default, string content = default, string hash = default)
            {
                return new()
                {
                    Entity = entity,
                    Key = key,
                    Date = date,
                    Content = content,
                    Hash = hash,
                };
            }

            /// <summary>
            /// Equality uses only the three [Key] columns, compared as ordinal strings against any
            /// IBackupEnt.Root. Two backups with the same Entity, Key and Date but different
            /// Content or Hash are therefore equal.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IBackupEnt.Root root &&
                       Entity == root.Entity &&
                       Key == root.Key &&
                       Date == root.Date;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Entity, Key, Date);
            }
        }
    }
}
