/*
 * Models control entries for the API interface, each keyed by environment, gateway, group and
 * cron. The Filter lists mirror those four keys plus Status for listings, and RootSearch names one
 * entry by the same four values. Root adds names, a status, a message and three timestamps. Listen
 * responses are lists of Root, and Search responses are a single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Controle de interface com API.
    /// </summary>
    public class ControlModel
    {
        public class Filter : BaseModel.Filter, IControlEnt.RootListen
        {
            #region IControlEnt.Filters

            public string[] EnvironList { get; set; }
            public string[] GatewayList { get; set; }
            public string[] GroupList { get; set; }
            public string[] CronList { get; set; }
            /// <summary>
            /// StatusList uses the same type as Root.Status, unlike the string lists above it.
            /// </summary>
            public IControlStatusType[] StatusList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IControlEnt.RootSearch
        {
            #region IControlEnt.RootSearch

            public string Environ { get; set; }

            public string Gateway { get; set; }

            public string Group { get; set; }

            public string Cron { get; set; }

            #endregion
        }

        /// <summary>
        /// No property here carries a Required attribute, so DataAnnotations validation accepts a
        /// Root whose strings are all null.
        /// </summary>
        public class Root : IControlEnt.Root
        {
            #region IControlEnt.Root

            public string Environ { get; set; }
            public string Gateway { get; set; }
            public string Group { get; set; }
            public string Cron { get; set; }
            public string Name { get; set; }
            public string Erp { get; set; }
            public string Plat { get; set; }
            public IControlStatusType Status { get; set; }
            public string Message { get; set; }
            /// <summary>
            /// The three DateTime values are non-nullable; any left unset reads as
            /// DateTime.MinValue.
            /// </summary>
            public DateTime LastUpdate { get; set; }
            public DateTime StartDate { get; set; }
            public DateTime EndDate { get; set; }

            #endregion
        }
    }

    public class ListenControlModel
    {
        public class Root : ControlModel.RootListen { }

        public class Resp : List<ControlModel.Root> { }
    }

    public class SearchControlModel
    {
        public class Root : ControlModel.RootSearch { }

        public class Resp : ControlModel.Root { }
    }
}
