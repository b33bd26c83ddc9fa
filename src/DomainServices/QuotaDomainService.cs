using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Quota service over the data unit of work; the entry is mapped to a QuotaEnt.Root before it
    /// is stored, and as QuotaEnt.Root has no key equality every UpSert adds an entry.
    /// </summary>
    public class QuotaDomainService : IQuotaDomainService
    {
        private readonly IUnitOfWorkData _data;

        public QuotaDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public List<IQuotaEnt.Root> Listen(IQuotaEnt.RootListen request)
        {
            var data = _data.Quota.Listen(request);
            return data;
        }

        public IQuotaEnt.Root Search(IQuotaEnt.RootSearch request)
        {
            var data = _data.Quota.Search(request);
            return data;
        }

        public void UpSert(IQuotaEnt.Root request)
        {
            var param = request.Mapper<QuotaEnt.Root>();
            _data.Quota.AddOrUpdate(param);
        }
    }
}
