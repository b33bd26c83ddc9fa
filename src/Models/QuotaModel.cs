using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Consumo de cota das requisições à API.
    /// </summary>
    public class QuotaModel
    {
        /// <summary>
        /// Each array narrows the usage list; StartDate and EndDate bound it when they are set.
        /// </summary>
        public class Filter : BaseModel.Filter, IQuotaEnt.RootListen
        {
            public string[] CodeList { get; set; }
            public string[] GatewayList { get; set; }
            public string[] SessionList { get; set; }
            public string[] GroupList { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IQuotaEnt.RootSearch
        {
            public string Code { get; set; }
            public DateTime Date { get; set; }
        }

        /// <summary>
        /// One request's usage: its payload size and the counts of requests and records.
        /// </summary>
        public class Root : IQuotaEnt.Root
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
            public int SizeInByte { get; set; }
            public int QtdeRequest { get; set; }
            public int QtdeRegister { get; set; }
        }
    }
}
