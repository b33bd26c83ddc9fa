/*
 * Models client environments, each identified by ClientId and Environment and carrying
 * credentials, a status window and a list of tokens. Filter and RootSearch select on those
 * identifiers, and Filter can also match token codes. Root keeps its tokens as a List for JSON. It
 * hands them to IEnvironEnt callers as an array through an explicit interface property.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Text.Json.Serialization;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Nome dos ambientes de Produção(prod) e Homologação(dev).
    /// </summary>
    public class EnvironModel
    {
        public class Filter : BaseModel.Filter, IEnvironEnt.RootListen
        {
            #region IEnvironEnt.Filters

            public string[] ClientIdList { get; set; }
            public string[] EnvironmentList { get; set; }
            public string[] TokenCodeList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IEnvironEnt.RootSearch
        {
            #region IEnvironEnt.RootSearch

            public string ClientId { get; set; }

            public string Environment { get; set; }

            #endregion
        }

        public class Root : IEnvironEnt.Root, IStatusCtrl
        {
            #region IEnvironEnt.Root

            [Required]
            public string ClientId { get; set; }

            [Required]
            public string ClientSecret { get; set; }

            [Required]
            public string Description { get; set; }

            [Required]
            public string Environment { get; set; }

            public string Status { get; set; }

            /// <summary>
            /// StartDate and EndDate are strings, so this type checks no date format.
            /// </summary>
            public string StartDate { get; set; }

            public string EndDate { get; set; }

            public string Hash { get; set; }

            public List<Token> Tokens { get; set; }

            /// <summary>
            /// The getter copies the list into a new array on each read, or returns null when
            /// Tokens is null. The setter discards its value, so writes must go to Tokens. The copy
            /// is a Token[] viewed as IEnvironEnt.Token[], so storing any other implementation into
            /// it throws ArrayTypeMismatchException.
            /// </summary>
            [JsonIgnore]
            IEnvironEnt.Token[] IEnvironEnt.Root.Tokens { get => Tokens?.ToArray(); set { } }

            #endregion
        }

        public class Token : IEnvironEnt.Token
        {
            #region IEnvironEnt.Token

            public string Code { get; set; }
            public string Secret { get; set; }
            /// <summary>
            /// Nullable, so a missing expiry stays null rather than reading as 0.
            /// </summary>
            public long? ExpireIn { get; set; }

            #endregion
        }
    }

    public class ListenEnvironModel
    {
        public class Root : EnvironModel.RootListen { }

        public class Resp : List<EnvironModel.Root> { }
    }

    public class SearchEnvironModel
    {
        public class Root : EnvironModel.RootSearch { }

        public class Resp : EnvironModel.Root { }
    }
}
