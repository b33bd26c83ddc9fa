/*
 * Shapes access-key data. Filter and Option feed a listing request through RootListen, RootGenere
 * carries the input for creating a key, RootSearch looks one up by Code, and Root is the full
 * record. ListenAccessKeyModel pairs the listing request with a response that is a list of Root.
 * SearchAccessKeyModel pairs the lookup with a response that is itself a Root. The types hold data
 * only; filtering, generation and validation happen in code that consumes them.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Chaves de acesso aos sistemas PBI.
    /// </summary>
    public class AccessKeyModel
    {
        /// <summary>
        /// Each array holds values for the Root property of the same base name, from Code through
        /// User; an array left unset stays null.
        /// </summary>
        public class Filter : BaseModel.Filter, IAccessKeyEnt.RootListen
        {
            #region IAccessKeyEnt.Filters

            public string[] CodeList { get; set; }
            public string[] EnvironList { get; set; }
            public string[] BranchList { get; set; }
            public string[] TermList { get; set; }
            public string[] UserList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        /// <summary>
        /// Input for generating a key; only Name is required, the links are optional.
        /// </summary>
        public class RootGenere : IAccessKeyEnt.RootGenere
        {
            #region IAccessKeyEnt.RootGenere

            public string Name { get; set; }
            public string Environ { get; set; }
            public string Branch { get; set; }
            public string Term { get; set; }
            public string User { get; set; }

            #endregion
        }

        public class RootSearch : IAccessKeyEnt.RootSearch
        {
            #region IAccessKeyEnt.RootSearch

            public string Code { get; set; }

            #endregion
        }

        public class Root : IAccessKeyEnt.Root
        {
            #region IAccessKeyEnt.Root

            /// <summary>
            /// Code, Name and Auth fail DataAnnotations validation when null, empty or whitespace.
            /// Code and Auth have no counterpart in RootGenere.
            /// </summary>
            [Required]
            public string Code { get; set; }

            [Required]
            public string Name { get; set; }

            [Required]
            public string Auth { get; set; }

            public string Environ { get; set; }

            public string Branch { get; set; }

            public string Term { get; set; }

            public string User { get; set; }

            /// <summary>
            /// Start and End are non-nullable, so an unset value reads as DateTime.MinValue;
            /// nothing in this type checks that Start comes before End.
            /// </summary>
            public DateTime Start { get; set; }

            public DateTime End { get; set; }

            #endregion
        }
    }

    public class ListenAccessKeyModel
    {
        public class Root : AccessKeyModel.RootListen { }

        public class Resp : List<AccessKeyModel.Root> { }
    }

    public class SearchAccessKeyModel
    {
        public class Root : AccessKeyModel.RootSearch { }

        public class Resp : AccessKeyModel.Root { }
    }
}
