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
    /// Container for the parameter (code to value) record type.
    /// </summary>
    public class ParamEnt
    {
        public ParamEnt()
        {
        }

        /// <summary>
        /// A parameter is identified by Code alone.
        /// </summary>
        [TableName("PARAM"), FileName(nameof(ParamEnt)), CollectionName("params"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IParamEnt.Root
        {
            [Column, Key]
            public string Code { get; set; }
            [Column]
            public string Name { get; set; }
            [Column]
            public string Value { get; set; }

            /// <summary>
            /// Two parameters with the same Code are equal whatever their Name or Value are.
            /// </summary>
            public override bool Equals(object obj)
            {
                return obj is IParamEnt.Root root &&
                       Code == root.Code;
            }

            public override int GetHashCode()
            {
                return HashCode.Combine(Code);
            }
        }
    }
}
