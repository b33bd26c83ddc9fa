/*
 * Holds the job control record inside a container class; four key columns form a composite key,
 * while status, message and the three dates ride along with it. Equality and hashing use that key
 * alone, so two copies of a job with different status compare equal.
 */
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
    /// Container for the integration job control record type.
    /// </summary>
    public class ControlEnt
    {
        public ControlEnt()
        {
        }

        /// <summary>
        /// A job control record is identified by Environ, Gateway, Group and Cron together.
        /// </summary>
        [TableName("CONTROL"), FileName(nameof(ControlEnt)), CollectionName("controls"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IControlEnt.Root
        {
            /// <summary>
            /// First of four Key columns; only all four together name one record, so the same
            /// Environ and Gateway with another Cron is a different record.
            /// </summary>
            [Column, Key]
            public string Environ { get; set; }
            [Column, Key]
            public string Gateway { get; set; }
            [Column, Key]
            public string Group { get; set; }
            [Column, Key]
            public string Cron { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Erp { get; set; }
            [Column]
            public string Plat { get; set; }
            [Column]
            public IControlStatusType Status { get; set; }
            [Column]
            public string Message { get; set; }
            [Column]
            public DateTime LastUpdate { get; set; }
            [Column]
            public DateTime StartDate { get; set; }
            [Column]
            public DateTime EndDate { get; set; }

            /// <summary>
            /// Equality uses only the four key columns, ignoring status, message and dates.
            /// </summary>
            public override bool Equals(object obj)
            {
                // Matches any IControlEnt.Root, not only this class; each key is compared as an
                // ordinal string, and null keys match null keys.
                return obj is IControlEnt.Root root &&
                       Environ == root.Environ &&
                       Gateway == root.Gateway &&
                       Group == root.Group &&
                       Cron == root.Cron;
            }

            public override int GetHashCode()
            {
                // Combines the same four keys as Equals, so equal records always share a hash.
                return HashCode.Combine(Environ, Gateway, Group, Cron);
            }
        }
    }
}
