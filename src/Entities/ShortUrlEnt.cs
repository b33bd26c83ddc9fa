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
    /// Container for the short link record type.
    /// </summary>
    public class ShortUrlEnt
    {
        public ShortUrlEnt()
        {
        }

        /// <summary>
        /// A short link is identified by Code alone; Link is its target and Last a time stamp.
        /// </summary>
        [TableName("SHORT_URL"), FileName(nameof(ShortUrlEnt)), CollectionName("shorturls"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IShortUrlEnt.Root
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Link { get; set; }
            [Column]
            public DateTime Last { get; set; }

            public static Root New(string code = default, string link = default, DateTime last = default)
            {
                return new()
                {
                    Code = code,
                    Link = link,
                    Last = last
                };
            }

            /// <summary>
            /// Two short links with the same Code are equal whatever their Link or Last are.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IShortUrlEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
