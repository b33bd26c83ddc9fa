using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Extensions;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;
using DRADANOR.LibManager.Types;
using System.Collections.Generic;

namespace DRADANOR.LibManager.DomainServices
{
    /// <summary>
    /// User service over the login unit of work, the twin of UserDomainService. Users are returned
    /// without their password and secret key.
    /// </summary>
    public class UserEspDomainService : IUserEspDomainService
    {
        private readonly IUnitOfWorkLogin _login;

        public UserEspDomainService(IUnitOfWorkLogin login)
        {
            _login = login;
        }

        public List<IUserEnt.Root> Listen(IUserEnt.RootListen request)
        {
            var data = _login.User.Listen(request);
            data.ClrPass();
            return data;
        }

        public IUserEnt.Root Search(IUserEnt.RootSearch request)
        {
            request.Validate();
            var data = _login.User.Search(request);
            data?.ClrPass();
            return data;
        }

        /// <summary>
        /// An existing user (same code or e-mail) takes the request's non-empty fields; a new one
        /// gets its code from the e-mail when none is given. The password arrives in Base64 and is
        /// stored ciphered.
        /// </summary>
        public void UpSert(IUserEnt.Root request)
        {
            var model = SearchUserModel.Root.New()
                                .WithCode(request.Code)
                                .WithEmail(request.Email);
            var param = _login.GetUserExist(model);

            if (param != null)
            {
                param.SetUserUpdate<UserPrivType>(request);
            }
            else
            {
                param = request.Mapper<UserEnt.Root>();
                param.SetUserCreate<UserPrivType>(_login);
            }

            param.Validate();
            _login.User.AddOrUpdate(param);
        }
    }
}
