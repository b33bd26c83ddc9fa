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
    /// Country record, identified by Code alone.
    /// </summary>
    [TableName("COUNTRY"), FileName(nameof(CountryEnt)), CollectionName("countries"), BsonIgnoreExtraElements]
    public class CountryEnt : MongoCollectEnt, ICountryEnt
    {
        [Column, Key]
        public string Code { get; set; }
        [Column]
        public string Name { get; set; }
        [Column]
        public string Initials { get; set; }

        /// <summary>
        /// Two records with the same Code are equal whatever their other columns are.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is ICountryEnt ent &&
                   Code == ent.Code;
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(Code);
        }
    }
}
