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
    /// City record, identified by Code alone; State is the code of its state.
    /// </summary>
    [TableName("CITY"), FileName(nameof(CityEnt)), CollectionName("cities"), BsonIgnoreExtraElements]
    public class CityEnt : MongoCollectEnt, ICityEnt
    {
        [Column, Key]
        public string Code { get; set; }
        [Column]
        public string Name { get; set; }
        [Column]
        public string State { get; set; }
        [Column]
        public string Ddd { get; set; }
        [Column]
        public string Cep { get; set; }

        /// <summary>
        /// Two records with the same Code are equal whatever their other columns are.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ICityEnt ent &&
                   Code == ent.Code;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Code);
        }
    }
}
