/*
 * Holds general system parameter values, each with a Code, a Value and an optional list of Branch
 * entries that have their own Code and Value. Filter lists by code, and RootSearch fetches one
 * value by Code. The Listen and Search wrappers return a list of Root or a single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Valores geral de parâmetros do sistema.
    /// </summary>
    public class ValueParModel
    {
        public class Filter : BaseModel.Filter, IValueParEnt.RootListen
        {
            /// <summary>
            /// Propriedade do filtro: Code
            /// </summary>
            public string[] CodeList { get; set; }
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IValueParEnt.RootSearch
        {
            public string Code { get; set; }
        }

        public class Root : IValueParEnt.Root
        {
            [Required]
            public string Code { get; set; }

            public string Value { get; set; }

            /// <summary>
            /// With WhenWritingNull, a null Branches is left out of the serialized JSON, while an
            /// empty list is still written as [].
            /// </summary>
            [JsonIgnore(Condition = JsonIgnoreCondition.WhenWritingNull)]
            public List<ValueParModel.Branch> Branches { get; set; }

            /// <summary>
            /// Copies Branches into a new array on each read, returns null for a null list and
            /// ignores assignment through the interface.
            /// </summary>
            [JsonIgnore]
            IValueParEnt.Branch[] IValueParEnt.Root.Branches { get => Branches?.ToArray(); set { } }
        }

        public class Branch : IValueParEnt.Branch
        {
            [Required]
            public string Code { get; set; }

            public string Value { get; set; }
        }
    }

    public class ListenValueModel
    {
        public class Root : ValueParModel.RootListen { }

        public class Resp : List<ValueParModel.Root> { }
    }

    public class SearchValueModel
    {
        public class Root : ValueParModel.RootSearch { }

        public class Resp : ValueParModel.Root { }
    }
}
