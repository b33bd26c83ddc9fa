/*
 * Models shortened URLs, each mapping a Code to a Link with a Last timestamp. RootGenere carries
 * Code and Link as input for creating one, RootSearch fetches one by Code, and Filter lists by
 * codes and the LastStart and LastEnd values. Root derives from BaseModel.Root as well as
 * implementing IShortUrlEnt.Root. Listen responses are lists of Root, and Search responses are a
 * single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Encurtador de url.
    /// </summary>
    public class ShortUrlModel
    {
        public class Filter : BaseModel.Filter, IShortUrlEnt.RootListen
        {
            #region IShortUrlEnt.Filters

            public string[] CodeList { get; set; }
            /// <summary>
            /// Both bounds are non-nullable, so an unset bound reads as DateTime.MinValue.
            /// </summary>
            public DateTime LastStart { get; set; }
            public DateTime LastEnd { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IShortUrlEnt.RootSearch
        {
            #region IShortUrlEnt.RootSearch

            public string Code { get; set; }

            #endregion
        }

        public class Root : BaseModel.Root, IShortUrlEnt.Root
        {
            #region IShortUrlEnt.Root

            [Required]
            public string Code { get; set; }

            [Required]
            public string Link { get; set; }

            /// <summary>
            /// Required never fails on a non-nullable DateTime, because it always holds a value; an
            /// unset Last passes as DateTime.MinValue.
            /// </summary>
            [Required]
            public DateTime Last { get; set; }

            #endregion
        }

        public class RootGenere : IShortUrlEnt.RootGenere
        {
            #region IShortUrlEnt.RootGenere

            public string Code { get; set; }

            public string Link { get; set; }

            #endregion
        }
    }

    public class ListenShortUrlModel
    {
        public class Root : ShortUrlModel.RootListen { }

        public class Resp : List<ShortUrlModel.Root> { }
    }

    public class SearchShortUrlModel
    {
        public class Root : ShortUrlModel.RootSearch { }

        public class Resp : ShortUrlModel.Root { }
    }
}
