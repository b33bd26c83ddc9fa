using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Setting lookup by code and full-record write over the data unit of work; the record is
    /// mapped to a ValueParEnt.Root before it is stored.
    /// </summary>
    public class ValueParDomainService : IValueParDomainService
    {
        private readonly IUnitOfWorkData _data;

        public ValueParDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public IValueParEnt.Root Search(IValueParEnt.RootSearch request)
        {
            var data = _data.ValuePar.Search(request);
            return data;
        }

        public void UpSert(IValueParEnt.Root request)
        {
            var param = request.Mapper<ValueParEnt.Root>();
            _data.ValuePar.AddOrUpdate(param);
        }
    }
}
