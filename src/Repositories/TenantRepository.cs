/*
 * Reads tenant records from the store reached through IDbContextLogin, with no write method.
 * Listen and Search both apply the request to GetListAll through SetQueryAll. Listen returns every
 * match and Search returns the first match, or null.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class TenantRepository : AbstractRepository<Entities.TenantEnt.Root>, ITenantRepository
    {
        public TenantRepository(IDbContextLogin context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<ITenantEnt.Root> Listen(ITenantEnt.RootListen request)
        {
            var db = GetListAll();
            // The query is run by ToList; an empty list, not null, means no tenant matched.
            var models = db.SetQueryAll(request).ToList();
            return models;
        }

        public ITenantEnt.Root Search(ITenantEnt.RootSearch request)
        {
            var db = GetListAll();
            // Search shares Listen's filter and keeps only the first result, which is null when
            // there is no match.
            var model = db.SetQueryAll(request).FirstOrDefault();
            return model;
        }
    }
}
