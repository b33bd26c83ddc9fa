/*
 * Defines the request and response shapes for branch records. Listing uses a filter with one array
 * per filterable field, and a search goes by branch code. The full record carries identity,
 * address, contact and opening-hours fields. ListenBranchModel pairs the listing request with a
 * list of records and SearchBranchModel pairs the code search with one record; both only subclass
 * the BranchModel shapes.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    public class BranchModel
    {
        public class Filter : BaseModel.Filter, IBranchEnt.RootListen
        {
            /// <summary>
            /// The arrays cover Code, Docto, Group, Status, City and State of Root; a listing
            /// cannot filter by name, address, contact or country.
            /// </summary>
            public string[] CodeList { get; set; }
            public string[] DoctoList { get; set; }
            public string[] GroupList { get; set; }
            public string[] StatusList { get; set; }
            public string[] CityList { get; set; }
            public string[] StateList { get; set; }
        }

        public class Option : BaseModel.Option
        {

        }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        /// <summary>
        /// A search names a branch by Code alone, the field Root marks as required.
        /// </summary>
        public class RootSearch : IBranchEnt.RootSearch
        {
            public string Code { get; set; }
        }

        public class Root : IBranchEnt.Root, IStatusCtrl
        {
            /// <summary>
            /// Only Code and Name are [Required]; every other field, Status included, may be null
            /// or empty and still pass DataAnnotations validation.
            /// </summary>
            [Required]
            public string Code { get; set; }
            [Required]
            public string Name { get; set; }
            public string Docto { get; set; }
            public string Group { get; set; }
            public string Status { get; set; }
            public string Fantasy { get; set; }
            public string Address { get; set; }
            public string Number { get; set; }
            public string Compl { get; set; }
            public string Neigh { get; set; }
            public string Cep { get; set; }
            public string Email { get; set; }
            public string Phone { get; set; }
            public string City { get; set; }
            public string State { get; set; }
            public string Country { get; set; }
            public string Hours { get; set; }
        }

    }

    public class ListenBranchModel
    {
        public class Root : BranchModel.RootListen { }
        public class Resp : List<BranchModel.Root> { }
    }

    public class SearchBranchModel
    {
        public class Root : BranchModel.RootSearch { }
        public class Resp : BranchModel.Root { }
    }
}
