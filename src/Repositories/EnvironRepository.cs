/*
 * Reads environment records from the store reached through IDbContextLogin, with no write method.
 * Listen and Search share one path: GetListAll, then SetQueryAll with the request. Listen returns
 * every match; Search returns the first or null.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class EnvironRepository : AbstractRepository<Entities.EnvironEnt.Root>, IEnvironRepository
    {
        public EnvironRepository(IDbContextLogin context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<IEnvironEnt.Root> Listen(IEnvironEnt.RootListen request)
        {
            var db = GetListAll();
            // The query runs when ToList materialises it; the result may be empty but is never
            // null.
            var models = db.SetQueryAll(request).ToList();
            return models;
        }

        public IEnvironEnt.Root Search(IEnvironEnt.RootSearch request)
        {
            var db = GetListAll();
            // Search uses the same SetQueryAll path as Listen and keeps only the first hit, or
            // null when none matches.
            var model = db.SetQueryAll(request).FirstOrDefault();
            return model;
        }
    }
}
