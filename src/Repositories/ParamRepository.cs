/*
 * Reads parameter records through the global context, unlike most repositories here, which use the
 * data context. Listen and Search both filter with SetQueryAll.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.ParamEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IParamEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class ParamRepository : AbstractRepository<Root>, IParamRepository
    {
        public ParamRepository(IDbContextGlobal context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }

        public List<Inter.Root> Listen(Inter.RootListen request)
        {
            var list = GetListAll().SetQueryAll(request).ToList();
            return list;
        }

        public Inter.Root Search(Inter.RootSearch request)
        {
            // With the same filter as Listen, this returns the first element of what Listen would
            // list, or null if there is none.
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }
    }
}
