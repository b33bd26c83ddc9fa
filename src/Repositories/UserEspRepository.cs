/*
 * Runs the inherited user queries, including SearchAny, against the login context and adds no
 * members of its own.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Repositories
{
    public class UserEspRepository : UserBaseRepository, IUserEspRepository
    {
        public UserEspRepository(IDbContextLogin context, IDomainNotifications notifications) 
            : base(context, notifications)
        {
        }
    }
}
