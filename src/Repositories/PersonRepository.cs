/*
 * Runs the inherited person queries against the data-tenant context and adds no members of its
 * own.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Repositories
{
    public class PersonRepository : PersonBaseRepository, IPersonRepository
    {
        public PersonRepository(IDbContextData context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }
    }
}
