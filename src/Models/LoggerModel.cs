/*
 * Defines the request and response shapes for log entries. Listing uses a filter of enum and
 * string arrays plus a date range, and a search goes by type, group, date and code. Root extends
 * BaseModel.RootChange and marks its text fields with [XmlAttribute], so XmlSerializer writes them
 * as attributes instead of child elements. ListenLoggerModel and SearchLoggerModel pair each
 * request with its response type by subclassing alone.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Xml.Serialization;

namespace DRADANOR.LibManager.Models
{
    public class LoggerModel
    {
        public class Filter : BaseModel.Filter, ILoggerEnt.RootListen
        {
            public ILoggerEnt.LoggerType[] TypeList { get; set; }
            public string[] CodeList { get; set; }
            public string[] GatewayList { get; set; }
            public string[] SessionList { get; set; }
            public ILoggerEnt.GroupType[] GroupList { get; set; }
            public ILoggerEnt.StatusType[] StatusList { get; set; }
            /// <summary>
            /// Both bounds are non-nullable, so an unset bound reads as DateTime.MinValue, not
            /// null, and cannot be told apart from that value.
            /// </summary>
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }
        }

        public class Option : BaseModel.Option
        {

        }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : ILoggerEnt.RootSearch
        {
            public ILoggerEnt.LoggerType Type { get; set; }
            /// <summary>
            /// Group is a plain string here, while Root.Group is the GroupType enum.
            /// </summary>
            public string Group { get; set; }
            public DateTime Date { get; set; }
            public string Code { get; set; }
        }

        public class Root : BaseModel.RootChange, ILoggerEnt.Root, IBaseEnt.RootChange
        {
            /// <summary>
            /// 'new' hides a Type member inherited from BaseModel.RootChange; code that holds the
            /// object as that base type sees the inherited member, not this enum.
            /// </summary>
            public new ILoggerEnt.LoggerType Type { get; set; }
            public ILoggerEnt.GroupType Group { get; set; }
            public DateTime Date { get; set; }
            [XmlAttribute()]
            public string Code { get; set; }
            [XmlAttribute()]
            public string Detail { get; set; }
            [XmlAttribute()]
            public string Option { get; set; }
            [XmlAttribute()]
            public string Gateway { get; set; }
            [XmlAttribute()]
            public string Session { get; set; }
            public ILoggerEnt.StatusType Status { get; set; }
            [XmlAttribute()]
            public string Message { get; set; }
            /// <summary>
            /// Nullable unlike Date, so null means no notification date has been set.
            /// </summary>
            public DateTime? NotifDate { get; set; }
        }

    }

    public class ListenLoggerModel
    {
        public class Root : LoggerModel.RootListen { }
        public class Resp : List<LoggerModel.Root> { }
    }

    public class SearchLoggerModel
    {
        public class Root : LoggerModel.RootSearch { }
        public class Resp : LoggerModel.Root { }
    }
}
