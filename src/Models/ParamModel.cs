/*
 * Holds system parameters as code, name and value. Filter narrows a listing by code alone,
 * RootSearch looks one up by Code, and Root is the record. The Listen wrappers return a list of
 * Root, and the Search wrappers a single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Parametros de envio de informações para API.
    /// </summary>
    public class ParamModel
    {
        public class Filter : BaseModel.Filter, IParamEnt.RootListen
        {
            /// <summary>
            /// Propriedade do filtro: Code
            /// </summary>
            public string[] CodeList { get; set; }
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IParamEnt.RootSearch
        {
            public string Code { get; set; }
        }

        public class Root : IParamEnt.Root
        {
            /// <summary>
            /// Code and Name must be non-empty to pass Required validation; Value may be null.
            /// </summary>
            [Required]
            public string Code { get; set; }

            [Required]
            public string Name { get; set; }

            public string Value { get; set; }
        }
    }

    public class ListenParamModel
    {
        public class Root : ParamModel.RootListen { }

        public class Resp : List<ParamModel.Root> { }
    }

    public class SearchParamModel
    {
        public class Root : ParamModel.RootSearch { }

        public class Resp : ParamModel.Root { }
    }
}
