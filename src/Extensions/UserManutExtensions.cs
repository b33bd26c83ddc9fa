/*
 * Looks up users through whichever unit of work is supplied and builds user defaults from an
 * e-mail address. GetUserExist and GetUserCode share GetUserFunc, which binds a search delegate to
 * the data or the login unit of work. GetUserCode runs that delegate repeatedly until it finds a
 * code no user holds.
 */
using System;
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;

namespace DRADANOR.LibManager.Extensions
{
    public static class UserManutExtensions
    {
        public static UserEnt.Root GetUserExist(this IUnitOfWork unitOfWork, SearchUserModel.Root model)
        {
            model.AjustDocto();
            model.ValidateDocto();
            // Besides the document checks also done for persons, the e-mail on the model is
            // validated before any search.
            model.ValidateEmail();

            var funcUser = unitOfWork.GetUserFunc();
            if (funcUser == null) return null;

            var usrResult = funcUser.Invoke(model);
            return usrResult;
        }

        private static FuncUser GetUserFunc(this IUnitOfWork unitOfWork)
        {
            // The data interface is checked first, so a unit of work that implements both uses its
            // data User repository. An unsupported type makes the public callers return null.
            if (unitOfWork is IUnitOfWorkData unitOfWorkData)
                return model => unitOfWorkData.GetUserData(model);

            if (unitOfWork is IUnitOfWorkLogin unitOfWorkLogin)
                return model => unitOfWorkLogin.GetUserLogin(model);

            return null;
        }

        private static UserEnt.Root GetUserData(this IUnitOfWorkData unitOfWorkData, SearchUserModel.Root model)
        {
            var userResult = unitOfWorkData.User.SearchAny(model) as UserEnt.Root;
            return userResult;
        }

        private static UserEnt.Root GetUserLogin(this IUnitOfWorkLogin unitOfWorkLogin, SearchUserModel.Root model)
        {
            var userResult = unitOfWorkLogin.User.SearchAny(model) as UserEnt.Root;
            return userResult;
        }

        public static string GetUserCode(this string userEmail, IUnitOfWork unitOfWork)
        {
            userEmail.IsEmailValidNew();
            var funcUser = unitOfWork.GetUserFunc();
            if (funcUser == null) return null;

            string codeStart = userEmail.GetEmailName();
            string codeResult = codeStart;
            SearchUserModel.Root model = SearchUserModel.Root.New();
            while (true)
            {
                // The same model is reused, and WithCode sets the code to try on each pass.
                model.WithCode(codeResult);
                var usrCode = funcUser.Invoke(model);
                if (usrCode == null) break;

                string codeNewSecret = SecretKeyGenerator.GenereCode(4);
                codeResult = codeStart + "_" + codeNewSecret;
            }
            return codeResult;
        }

        public static string GetUserName(this string userEmail)
        {
            string userName = userEmail.GetEmailName().AjustUserName();
            return userName;
        }

        public static string AjustUserName(this string userName)
        {
            string nameNovo = userName?.Replace(".", " ").Replace("-", " ").PriMaiuscula();
            return nameNovo;
        }

        /// <summary>
        /// The receiver is ignored; it only lets the call be written as an extension method.
        /// </summary>
        public static string GetUserPass(this object obj)
        {
            string senha = SecretKeyGenerator.GenerePass(8);
            return senha;
        }

        public static string GetUserSecret(this object obj)
        {
            string userSecretKey = SecretKeyGenerator.GenereCode(4);
            return userSecretKey;
        }
    }
}
