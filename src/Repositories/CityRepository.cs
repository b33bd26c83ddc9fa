/*
 * Reads city records from the store reached through IDbContextGlobal, with no write method. Listen
 * applies the request through SetQueryAll and returns all matches, and Search applies it through
 * SetQueryKey and returns the first match or null.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class CityRepository : AbstractRepository<CityEnt>, ICityRepository
    {
        public CityRepository(IDbContextGlobal context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<ICityEnt> Listen(ICityEnt request)
        {
            var db = GetListAll();
            // The generic ToList casts each CityEnt to ICityEnt to fit the declared return type.
            var models = db.SetQueryAll(request).ToList<ICityEnt>();
            return models;
        }

        public ICityEnt Search(ICityEnt request)
        {
            var db = GetListAll();
            // Search relies on SetQueryKey instead of SetQueryAll; a miss yields null.
            var model = db.SetQueryKey(request).FirstOrDefault();
            return model;
        }
    }
}
