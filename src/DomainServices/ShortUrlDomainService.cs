using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// Short-link service over the login unit of work; Genere is left to the repository, which
    /// validates the request and picks the code.
    /// </summary>
    public class ShortUrlDomainService : IShortUrlDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public ShortUrlDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public IShortUrlEnt.Root Search(IShortUrlEnt.RootSearch request)
        {
            var data = _login.ShortUrl.Search(request);
            return data;
        }

        public IShortUrlEnt.Root Upsert(IShortUrlEnt.Root request)
        {
            var param = request.Mapper<ShortUrlEnt.Root>();
            param.Validate();
            _login.ShortUrl.AddOrUpdate(param);
            return param;
        }

        public IShortUrlEnt.Root Genere(IShortUrlEnt.RootGenere request)
        {
            var data = _login.ShortUrl.Genere(request);
            return data;
        }
    }
}
