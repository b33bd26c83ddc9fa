/*
 * Defines the request and response shapes for backup records. Listing uses a filter with entity,
 * key and date arrays. A single search goes by entity, key and date, and the record itself holds
 * content and a hash. ListenBackupModel and SearchBackupModel add no members: they pair the
 * listing request with a list of records and the search request with one record.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    public class BackupModel
    {
        public class Filter : BaseModel.Filter, IBackupEnt.RootListen
        {
            /// <summary>
            /// Each array lists accepted values for one field of Root; how a null or empty array is
            /// treated is left to the code that applies the filter.
            /// </summary>
            public string[] EntityList { get; set; }
            public string[] KeyList { get; set; }
            public string[] DateList { get; set; }
        }

        public class Option : BaseModel.Option
        {

        }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IBackupEnt.RootSearch
        {
            public string Entity { get; set; }
            public string Key { get; set; }
            public string Date { get; set; }

            /// <summary>
            /// Sets all three search fields in one call; no argument is checked, so any of them may
            /// be null.
            /// </summary>
            public static RootSearch New(string entity, string key, string date)
            {
                var model = new RootSearch
                {
                    Entity = entity,
                    Key = key,
                    Date = date
                };
                return model;
            }
        }

        public class Root : IBackupEnt.Root, IStatusCtrl
        {
            /// <summary>
            /// Entity, Key, Date and Content carry [Required], so DataAnnotations validation
            /// rejects a record where any of them is null or empty; Hash may be left out.
            /// </summary>
            [Required]
            public string Entity { get; set; }
            [Required]
            public string Key { get; set; }
            [Required]
            public string Date { get; set; }
            [Required]
            public string Content { get; set; }
            public string Hash { get; set; }
        }

    }

    public class ListenBackupModel
    {
        public class Root : BackupModel.RootListen { }
        public class Resp : List<BackupModel.Root> { }
    }

    public class SearchBackupModel
    {
        public class Root : BackupModel.RootSearch { }
        public class Resp : BackupModel.Root { }
    }
}
