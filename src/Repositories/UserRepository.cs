/*
 * Runs the inherited user queries against the data-tenant context and adds no members of its own.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Repositories
{
    public class UserRepository : UserBaseRepository, IUserRepository
    {
        public UserRepository(IDbContextData context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }
    }
}
