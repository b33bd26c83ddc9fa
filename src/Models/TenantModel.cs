using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Banco de dados de cada ambiente.
    /// </summary>
    public class TenantModel
    {
        /// <summary>
        /// Each environment narrows the tenant list, and a null array can be left out of the filter.
        /// </summary>
        public class Filter : BaseModel.Filter, ITenantEnt.RootListen
        {
            public string[] EnvironmentList { get; set; }
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : ITenantEnt.RootSearch
        {
            public string Environment { get; set; }
        }

        /// <summary>
        /// The database of one environment with its login; Instance names its server, if any.
        /// </summary>
        public class Root : ITenantEnt.Root
        {
            [Required]
            public string Environment { get; set; }

            public string Database { get; set; }

            [Required]
            public string Username { get; set; }

            [Required]
            public string Password { get; set; }

            public string Instance { get; set; }
        }
    }
}
