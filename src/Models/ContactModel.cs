/*
 * Describes contacts held per environment. Filter narrows a listing by environment, code and name,
 * RootSearch picks one record by Environ and Code, and Root is the stored contact. The Listen
 * wrappers return a list of Root and the Search wrappers a single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    public class ContactModel
    {
        public class Filter : BaseModel.Filter, IContactEnt.RootListen
        {
            #region IContactEnt.RootListen

            public string[] EnvironList { get; set; }

            public string[] CodeList { get; set; }

            public string[] NameList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IContactEnt.RootSearch
        {
            #region IContactEnt.RootSearch

            public string Environ { get; set; }

            public string Code { get; set; }

            #endregion
        }

        public class Root : IContactEnt.Root
        {
            #region IContactEnt.Root

            /// <summary>
            /// Environ and Code match the two keys of RootSearch. Together with Type and Name they
            /// must pass Required validation, while Email and Phone may stay null.
            /// </summary>
            [Required]
            public string Environ { get; set; }

            [Required]
            public string Code { get; set; }

            [Required]
            public IContactEntType Type { get; set; }

            [Required]
            public string Name { get; set; }

            public string Email { get; set; }

            public string Phone { get; set; }

            #endregion
        }
    }

    public class ListenContactModel
    {
        public class Root : ContactModel.RootListen { }

        public class Resp : List<ContactModel.Root> { }
    }

    public class SearchContactModel
    {
        public class Root : ContactModel.RootSearch { }

        public class Resp : ContactModel.Root { }
    }
}
