/*
 * Holds temporary cache entries as Code and Value strings. Filter narrows listings by code,
 * RootSearch fetches one entry by Code, and Root is the entry. Listen responses are lists of Root,
 * and Search responses are a single Root.
 */
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.Models
{
    /// <summary>
    /// Armazenamento de informações temporárias do serviço em cache em memória.
    /// </summary>
    public class RedisModel
    {
        public class Filter : BaseModel.Filter, IRedisEnt.RootListen
        {
            /// <summary>
            /// Propriedade do filtro: Code
            /// </summary>
            public string[] CodeList { get; set; }
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IRedisEnt.RootSearch
        {
            public string Code { get; set; }
        }

        /// <summary>
        /// Neither property is marked Required, so validation accepts an entry whose Code or Value
        /// is null.
        /// </summary>
        public class Root : IRedisEnt.Root
        {
            public string Code { get; set; }

            public string Value { get; set; }
        }
    }

    public class ListenRedisModel
    {
        public class Root : RedisModel.RootListen { }

        public class Resp : List<RedisModel.Root> { }
    }

    public class SearchRedisModel
    {
        public class Root : RedisModel.RootSearch { }

        public class Resp : RedisModel.Root { }
    }
}
