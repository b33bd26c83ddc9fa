/*
 * Adds user queries to the generic repository over the UserEnt.Root entity class. Listen filters
 * by lists of values. Search and SearchAny take single-value criteria and return one
 * IUserEnt.Root.
 */
using System.Collections.Generic;
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IUserBaseRepository : IAbstractRepository<DRADANOR.LibManager.Entities.UserEnt.Root>
    {
        List<IUserEnt.Root> Listen(IUserEnt.RootListen request);
        IUserEnt.Root Search(IUserEnt.RootSearch request);
        IUserEnt.Root SearchAny(IUserEnt.RootSearch request);
    }
}
