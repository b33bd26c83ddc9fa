/*
 * Runs the inherited person queries, including SearchAny, against the login context and adds no
 * members of its own.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.Repositories
{
    public class PersonEspRepository : PersonBaseRepository, IPersonEspRepository
    {
        public PersonEspRepository(IDbContextLogin context, IDomainNotifications notifications)
            : base(context, notifications)
        {
        }
    }
}
