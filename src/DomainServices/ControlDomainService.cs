using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Job control service over the global unit of work; the record is mapped to a ControlEnt.Root
    /// before it is stored.
    /// </summary>
    public class ControlDomainService : IControlDomainService
    {
        private readonly IUnitOfWorkGlobal _global;

        public ControlDomainService(IUnitOfWorkGlobal global)
        {
            _global = global;
        }

        public List<IControlEnt.Root> Listen(IControlEnt.RootListen request)
        {
            var data = _global.Control.Listen(request);
            return data;
        }

        public IControlEnt.Root Search(IControlEnt.RootSearch request)
        {
            var data = _global.Control.Search(request);
            return data;
        }

        public void UpSert(IControlEnt.Root request)
        {
            var param = request.Mapper<ControlEnt.Root>();
            _global.Control.AddOrUpdate(param);
        }
    }
}
