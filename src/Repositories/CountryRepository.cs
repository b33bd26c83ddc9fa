/*
 * Reads country records from the store reached through IDbContextGlobal and never writes. Listen
 * runs the request through SetQueryAll and returns every match. Search runs it through SetQueryKey
 * and returns only the first match, or null when there is none.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class CountryRepository : AbstractRepository<CountryEnt>, ICountryRepository
    {
        public CountryRepository(IDbContextGlobal context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<ICountryEnt> Listen(ICountryEnt request)
        {
            var db = GetListAll();
            // ToList<ICountryEnt> widens each CountryEnt to the interface so the list matches the
            // method's return type.
            var models = db.SetQueryAll(request).ToList<ICountryEnt>();
            return models;
        }

        public ICountryEnt Search(ICountryEnt request)
        {
            var db = GetListAll();
            // The key query, not the full filter, picks the record; null is returned on no match.
            var model = db.SetQueryKey(request).FirstOrDefault();
            return model;
        }
    }
}
