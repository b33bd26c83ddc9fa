/*
 * Defines the terminal record as a nested Root keyed by Code, with Name and Status. New sets Code
 * and Name and leaves Status null, and equality and hashing use Code alone.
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
    public class TermEnt
    {
        public TermEnt()
        {
        }

        [TableName("TERMINAL"), FileName(nameof(TermEnt)), CollectionName("terminals"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, ITermEnt.Root, IStatusCtrl
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Status { get; set; }

            public static Root New(string code = default, string name = default)
            {
                return new()
                {
                    Code = code,
                    Name = name,
                };
            }

            /// <summary>
            /// Any ITermEnt.Root with the same Code matches, whatever its Name or Status, so a
            /// renamed terminal still equals its stored copy.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is ITermEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
