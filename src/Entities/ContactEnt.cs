/*
 * Defines a contact record that is mapped both to a MongoDB document and to a table row. Equality
 * and hashing use only Environ and Code, so two contacts with the same pair are equal even if
 * their name, email, phone or type differ.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using DRADANOR.LibDomain.Attributes;
using DRADANOR.LibDomain.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Entities
{
    public class ContactEnt
    {
        /// <summary>
        /// Root
        /// </summary>
        [BsonIgnoreExtraElements]
        [CollectionName("contacts")]
        [TableName("CONTACT")]
        [FileName(nameof(ContactEnt))]
        public class Root : MongoCollectEnt, IContactEnt.Root
        {
            #region Propertys

            /// <summary>
            /// Environ and Code together form the composite key.
            /// </summary>
            [System.ComponentModel.DataAnnotations.Schema.Column]
            [System.ComponentModel.DataAnnotations.Key]
            public string Environ { get; set; }

            [System.ComponentModel.DataAnnotations.Schema.Column]
            [System.ComponentModel.DataAnnotations.Key]
            public string Code { get; set; }


            [System.ComponentModel.DataAnnotations.Schema.Column]
            public IContactEntType Type { get; set; }


            [System.ComponentModel.DataAnnotations.Schema.Column]
            public string Name { get; set; }


            [System.ComponentModel.DataAnnotations.Schema.Column]
            public string Email { get; set; }


            [System.ComponentModel.DataAnnotations.Schema.Column]
            public string Phone { get; set; }

            #endregion

            #region Create


            /// <summary>
            /// Any argument left out keeps its default: null for the strings and NotInformed for
            /// Type.
            /// </summary>
            public static Root New(string environ = null, string code = null, IContactEntType type = IContactEntType.NotInformed, string name = null, string email = null, string phone = null) => new Root { Environ = environ, Code = code, Type = type, Name = name, Email = email, Phone = phone };


            #endregion


            #region Equal Impl

            public override bool Equals(object obj)
            {
                // Any IContactEnt.Root implementation can match, not only this class. String ==
                // compares ordinally, so case matters.
                return obj is IContactEnt.Root root &&
                       this.Environ == root.Environ &&
                       this.Code == root.Code
                    ;
            }

            #endregion

            #region GetHashCode Impl
            public override int GetHashCode()
            {
                // This must use the same fields as Equals, or equal contacts could hash apart in
                // sets and dictionaries.
                return HashCode.Combine(Environ,Code);
            }

            #endregion

        }

    }
}
