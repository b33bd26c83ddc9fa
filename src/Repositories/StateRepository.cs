/*
 * Reads state records from the store reached through IDbContextGlobal and never writes. Listen
 * runs the request through SetQueryAll and returns all matches. Search runs it through SetQueryKey
 * and returns the first match or null.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace DRADANOR.LibManager.Repositories
{
    public class StateRepository : AbstractRepository<StateEnt>, IStateRepository
    {
        public StateRepository(IDbContextGlobal context, IDomainNotifications notifications) : base(context, notifications) { }

        public List<IStateEnt> Listen(IStateEnt request)
        {
            var db = GetListAll();
            // The generic ToList casts each StateEnt to IStateEnt so the list fits the return
            // type.
            var models = db.SetQueryAll(request).ToList<IStateEnt>();
            return models;
        }

        public IStateEnt Search(IStateEnt request)
        {
            var db = GetListAll();
            // The key query selects the record; when nothing matches, the result is null.
            var model = db.SetQueryKey(request).FirstOrDefault();
            return model;
        }
    }
}
