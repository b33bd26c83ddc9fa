using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Branch lookup by code and full-record write over the data unit of work; the record is mapped
    /// to a BranchEnt.Root before it is stored.
    /// </summary>
    public class BranchDomainService : IBranchDomainService
    {
        private readonly IUnitOfWorkData _data;

        public BranchDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public IBranchEnt.Root Search(IBranchEnt.RootSearch request)
        {
            var data = _data.Branch.Search(request);
            return data;
        }

        public void UpSert(IBranchEnt.Root request)
        {
            var param = request.Mapper<BranchEnt.Root>();
            _data.Branch.AddOrUpdate(param);
        }
    }
}
