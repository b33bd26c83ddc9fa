/*
 * Reads Redis configuration records from the store reached through IDbContextGlobal and has no
 * write method. Listen and Search both apply the request to GetListAll through SetQueryAll. Listen
 * returns the full result and Search only its first element.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class RedisRepository : AbstractRepository<Entities.RedisEnt.Root>, IRedisRepository
    {
        public RedisRepository(IDbContextGlobal context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<IRedisEnt.Root> Listen(IRedisEnt.RootListen request)
        {
            var db = GetListAll();
            // ToList runs the filtered query and returns all matches, possibly none.
            var models = db.SetQueryAll(request).ToList();
            return models;
        }

        public IRedisEnt.Root Search(IRedisEnt.RootSearch request)
        {
            var db = GetListAll();
            // Same filter as Listen, but only the first match is kept; null is returned when
            // nothing matches.
            var model = db.SetQueryAll(request).FirstOrDefault();
            return model;
        }
    }
}
