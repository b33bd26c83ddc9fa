/*
 * Reads and creates short links in the store reached through IDbContextLogin. Listen and Search
 * filter GetListAll through SetQueryAll, returning all matches or the first one. Genere validates
 * the request, picks a code and stamps the current time, then saves the record through AddOrUpdate
 * and returns it.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class ShortUrlRepository : AbstractRepository<Entities.ShortUrlEnt.Root>, IShortUrlRepository
    {
        public ShortUrlRepository(IDbContextLogin context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<IShortUrlEnt.Root> Listen(IShortUrlEnt.RootListen request)
        {
            var db = GetListAll();
            var models = db.SetQueryAll(request).ToList();
            return models;
        }

        public IShortUrlEnt.Root Search(IShortUrlEnt.RootSearch request)
        {
            var db = GetListAll();
            // FirstOrDefault gives null when no short link matches.
            var model = db.SetQueryAll(request).FirstOrDefault();
            return model;
        }

        public IShortUrlEnt.Root Genere(IShortUrlEnt.RootGenere request)
        {
            // Validation runs before a code is generated or anything is saved.
            request.Validate();
            // A caller-supplied Code is kept as given; only a null Code is replaced by a generated
            // one, so an empty string passes through unchanged.
            var code = request.Code ?? LibDomain.Extensions.ChaveEntExtensions.GetChaveEnt();
            // DateTime.Now is local time including the clock time, unlike the date-only values
            // used for access keys.
            var model = Entities.ShortUrlEnt.Root.New(code, request.Link, DateTime.Now);
            AddOrUpdate(model);
            return model;
        }
    }
}
