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
    /// State record, identified by Code alone; Country and Region are codes of those records.
    /// </summary>
    [TableName("STATE"), FileName(nameof(StateEnt)), CollectionName("states"), BsonIgnoreExtraElements]
    public class StateEnt : MongoCollectEnt, IStateEnt
    {
        [Column, Key]
        public string Code { get; set; }
        [Column]
        public string Name { get; set; }
        [Column]
        public string Initials { get; set; }
        [Column]
        public string Country { get; set; }
        [Column]
        public string Region { get; set; }

        /// <summary>
        /// Two records with the same Code are equal whatever their other columns are.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is IStateEnt ent &&
                   Code == ent.Code;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Code);
        }
    }
}
