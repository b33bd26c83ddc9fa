/*
 * Holds the user queries shared by the login and data variants. The constructor takes the general
 * IDbContext so each subclass can supply its own context. Listen and Search filter with
 * SetQueryAll, and SearchAny with SetQueryAny.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Repositories;
using static DRADANOR.LibManager.Entities.UserEnt;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.Linq;
using Inter = DRADANOR.LibManager.Interfaces.IUserEnt;

namespace DRADANOR.LibManager.Repositories
{
    public class UserBaseRepository : AbstractRepository<Root>, IUserBaseRepository
    {
        public UserBaseRepository(IDbContext context, IDomainNotifications notifications)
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
            var item = GetListAll().SetQueryAll(request).FirstOrDefault();
            return item;
        }

        public Inter.Root SearchAny(Inter.RootSearch request)
        {
            // Takes the same request type as Search but filters with SetQueryAny. It returns the
            // first hit, or null if nothing matches.
            var item = GetListAll().SetQueryAny(request).FirstOrDefault();
            return item;
        }
    }
}
