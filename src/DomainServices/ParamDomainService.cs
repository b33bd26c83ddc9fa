using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Parameter lookup by code and full-record write over the global unit of work; the record is
    /// mapped to a ParamEnt.Root before it is stored.
    /// </summary>
    public class ParamDomainService : IParamDomainService
    {
        private readonly IUnitOfWorkGlobal _global;

        public ParamDomainService(IUnitOfWorkGlobal global)
        {
            _global = global;
        }

        public IParamEnt.Root Search(IParamEnt.RootSearch request)
        {
            var data = _global.Param.Search(request);
            return data;
        }

        public void UpSert(IParamEnt.Root request)
        {
            var param = request.Mapper<ParamEnt.Root>();
            _global.Param.AddOrUpdate(param);
        }
    }
}
