/*
 * Models terms with a code, a name and a status. Filter narrows listings by codes, documents,
 * groups, statuses, cities and states, and RootSearch fetches one term by Code. Root is the record
 * and implements IStatusCtrl. Listen responses are lists of Root, and Search responses are a
 * single Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    public class TermModel
    {
        public class Filter : BaseModel.Filter, ITermEnt.RootListen
        {
            #region ITermEnt.Filters

            public string[] CodeList { get; set; }

            /// <summary>
            /// Only CodeList and StatusList match a property on Root. DoctoList, GroupList,
            /// CityList and StateList have no property of the same base name there.
            /// </summary>
            public string[] DoctoList { get; set; }

            public string[] GroupList { get; set; }

            public string[] StatusList { get; set; }

            public string[] CityList { get; set; }

            public string[] StateList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : ITermEnt.RootSearch
        {
            #region ITermEnt.RootSearch

            public string Code { get; set; }

            #endregion
        }

        public class Root : ITermEnt.Root, IStatusCtrl
        {
            #region ITermEnt.Root

            /// <summary>
            /// Code and Name must be non-empty to validate; Status may be null.
            /// </summary>
            [Required]
            public string Code { get; set; }

            [Required]
            public string Name { get; set; }

            public string Status { get; set; }

            #endregion
        }
    }

    public class ListenTermModel
    {
        public class Root : TermModel.RootListen { }

        public class Resp : List<TermModel.Root> { }
    }

    public class SearchTermModel
    {
        public class Root : TermModel.RootSearch { }

        public class Resp : TermModel.Root { }
    }
}
