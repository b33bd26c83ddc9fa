/*
 * Defines a parameter record as a nested Root keyed by Code. It holds a record-level Value and an
 * optional Branches list of per-branch Code and Value pairs.
 */
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Entities
{
    public class ValueParEnt
    {
        public ValueParEnt()
        {
        }

        [TableName("VALUE_PAR"), FileName(nameof(ValueParEnt)), CollectionName("valuespar"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IValueParEnt.Root
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string? Value { get; set; }
            /// <summary>
            /// BsonIgnoreIfNull leaves this field out of the stored document while the list is
            /// null, and New never creates the list.
            /// </summary>
            [BsonIgnoreIfNull]
            public List<Branch>? Branches { get; set; }

            /// <summary>
            /// Returns a new array of the same Branch objects, so changing an element's Value
            /// through it edits the list item. The empty setter drops any assignment.
            /// </summary>
            [JsonIgnore]
            IValueParEnt.Branch[]? IValueParEnt.Root.Branches { get => Branches?.ToArray(); set { } }

            public static Root New(string code = default, string value = default)
            {
                return new()
                {
                    Code = code,
                    Value = value
                };
            }

            public override bool Equals(object obj)
            {
                return obj is IValueParEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return System.HashCode.Combine(Code);
            }
        }
        /// <summary>
        /// BsonIgnoreExtraElements lets nested branch entries be read even when stored ones carry
        /// more fields.
        /// </summary>
        [BsonIgnoreExtraElements]
        public class Branch : IValueParEnt.Branch
        {
            public string Code { get; set; }
            public string Value { get; set; }
        }
    }
}
