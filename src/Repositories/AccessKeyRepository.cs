/*
 * Reads and creates access keys in the store reached through IDbContextLogin. Listen and Search
 * both start from GetListAll and apply the request through SetQueryAll: Listen returns every match
 * and Search returns the first. Genere builds a new key record and saves it through AddOrUpdate.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System.Collections.Generic;
using System.Linq;
using System;

namespace DRADANOR.LibManager.Repositories
{
    public class AccessKeyRepository : AbstractRepository<Entities.AccessKeyEnt.Root>, IAccessKeyRepository
    {
        public AccessKeyRepository(IDbContextLogin context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<IAccessKeyEnt.Root> Listen(IAccessKeyEnt.RootListen request)
        {
            var db = GetListAll();
            var models = db.SetQueryAll(request).ToList();
            return models;
        }

        public IAccessKeyEnt.Root Search(IAccessKeyEnt.RootSearch request)
        {
            var db = GetListAll();
            // FirstOrDefault gives null when nothing matches, so callers must handle a missing
            // key.
            var model = db.SetQueryAll(request).FirstOrDefault();
            return model;
        }

        public IAccessKeyEnt.Root Genere(IAccessKeyEnt.RootGenere request)
        {
            // Validation runs before a GUID is made or anything is stored.
            request.Validate();
            var guid = LibDomain.Extensions.GuidExtensions.GetGuid();
            // The key value comes from the new GUID combined with the requested name.
            var key = guid.GetChave(request.Name);
            // Validity runs from DateTime.Today, midnight of the current day, to the same calendar
            // day one year later; a key made late in the day still starts at that midnight.
            var model = Entities.AccessKeyEnt.Root.New(guid, request.Name, key,
                request.Environ, request.Branch, request.Term, request.User,
                DateTime.Today, DateTime.Today.AddYears(1)
                );
            // The new record is also returned, so the caller sees the generated GUID and key.
            AddOrUpdate(model);
            return model;
        }
    }
}
