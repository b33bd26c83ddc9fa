using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Terminal lookup by code and full-record write over the data unit of work; both the request
    /// and the mapped TermEnt.Root are validated before the repository is called.
    /// </summary>
    public class TermDomainService : ITermDomainService
    {
        private readonly IUnitOfWorkData _data;

        public TermDomainService(IUnitOfWorkData data)
        {
            _data = data;
        }

        public ITermEnt.Root Search(ITermEnt.RootSearch request)
        {
            request.Validate();
            var data = _data.Term.Search(request);
            return data;
        }

        public void UpSert(ITermEnt.Root request)
        {
            var param = request.Mapper<TermEnt.Root>();
            param.Validate();
            _data.Term.AddOrUpdate(param);
        }
    }
}
