/*
 * Finds an existing person for a search model, whichever unit of work is in use. GetPersonExist
 * first runs AjustDocto and ValidateDocto on the model. It then asks GetPersonFunc for a search
 * delegate bound to the concrete unit of work.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using DRADANOR.LibManager.Models;

namespace DRADANOR.LibManager.Extensions
{
    public static class PersonManutExtensions
    {
        public static PersonEnt.Root GetPersonExist(this IUnitOfWork unitOfWork, SearchPersonModel.Root model)
        {
            model.AjustDocto();
            model.ValidateDocto();

            var funcPerson = unitOfWork.GetPersonFunc();
            if (funcPerson == null) return null;

            var personResult = funcPerson.Invoke(model);
            return personResult;
        }

        private static FuncPerson GetPersonFunc(this IUnitOfWork unitOfWork)
        {
            // The data interface is checked first, so a unit of work that implements both
            // interfaces is searched through its data side. Any other type yields null and no
            // search is made.
            if (unitOfWork is IUnitOfWorkData unitOfWorkData)
                return model => unitOfWorkData.GetPersonData(model);

            if (unitOfWork is IUnitOfWorkLogin unitOfWorkLogin)
                return model => unitOfWorkLogin.GetPersonLogin(model);

            return null;
        }

        private static PersonEnt.Root GetPersonData(this IUnitOfWorkData unitOfWorkData, SearchPersonModel.Root model)
        {
            // The as cast returns null when the search result is not a PersonEnt.Root.
            var personResult = unitOfWorkData.Person.SearchAny(model) as PersonEnt.Root;
            return personResult;
        }

        private static PersonEnt.Root GetPersonLogin(this IUnitOfWorkLogin unitOfWorkLogin, SearchPersonModel.Root model)
        {
            var personResult = unitOfWorkLogin.Person.SearchAny(model) as PersonEnt.Root;
            return personResult;
        }
    }
}
