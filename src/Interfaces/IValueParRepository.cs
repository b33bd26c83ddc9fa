/*
 * Extends the generic repository over ValueParEnt.Root, brought in by using static, with a list
 * query by codes and a lookup by one code.
 */
using System.Collections.Generic;
using DRADANOR.LibDomain.Interfaces;
using static DRADANOR.LibManager.Entities.ValueParEnt;
namespace DRADANOR.LibManager.Interfaces
{
    public interface IValueParRepository : IAbstractRepository<Root>
    {
        List<IValueParEnt.Root> Listen(IValueParEnt.RootListen request);
        IValueParEnt.Root Search(IValueParEnt.RootSearch request);
    }
}
