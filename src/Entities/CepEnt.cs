/*
 * Maps one record to a table, a file and a document collection through its attributes, with Cep as
 * the single key column; Equals and GetHashCode both rest on that key alone.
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
    /// Postal code record, identified by the Cep itself.
    /// </summary>
    [TableName("CEP"), FileName(nameof(CepEnt)), CollectionName("ceps"), BsonIgnoreExtraElements]
    public class CepEnt : MongoCollectEnt, ICepEnt
    {
        [Column, Key]
        public string Cep { get; set; }
        [Column]
        public string Street { get; set; }
        [Column]
        public string Complement { get; set; }
        [Column]
        public string Neighborhood { get; set; }
        [Column]
        public string City { get; set; }
        [Column]
        public string State { get; set; }
        [Column]
        public string Ibge { get; set; }
        [Column]
        public string Ddd { get; set; }

        /// <summary>
        /// Two records with the same Cep are equal whatever their other columns are.
        /// </summary>
        public override bool Equals(object obj)
        {
            // Any ICepEnt implementation can match, not only CepEnt; the string comparison is
            // ordinal and case-sensitive, and two records whose Cep is null compare equal.
            return obj is ICepEnt ent &&
                   Cep == ent.Cep;
        }

        public override int GetHashCode()
        {
            // Hashes only Cep, so records that Equals treats as the same get the same hash.
            return HashCode.Combine(Cep);
        }
    }
}
