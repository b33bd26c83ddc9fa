/*
 * Defines the quota-consumption record as a nested Root holding code, date, gateway, session,
 * group, URL, method, request and response text, plus three counters. Unlike the other entities
 * here, it has no [Column] or [Key] attributes, no factory and no equality override.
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
    public class QuotaEnt
    {
        public QuotaEnt()
        {

        }

        [TableName("QUOTACONSUMER"), FileName(nameof(QuotaEnt)), CollectionName("quotaconsumer"), BsonIgnoreExtraElements]
        public class Root : MongoCollectEnt, IQuotaEnt.Root
        {
            public string Code { get; set; }
            public DateTime Date { get; set; }
            public string Gateway { get; set; }
            public string Session { get; set; }
            public string Group { get; set; }
            public string Url { get; set; }
            public string Method { get; set; }
            public string Request { get; set; }
            public string Response { get; set; }
            /// <summary>
            /// The three counters are int, so each is capped at 2,147,483,647.
            /// </summary>
            public int SizeInByte { get; set; }
            public int QtdeRequest { get; set; }
            public int QtdeRegister { get; set; }
           
        }
    }
}
