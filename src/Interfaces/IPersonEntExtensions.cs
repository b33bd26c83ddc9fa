/*
 * Gathers the helpers for person records: a required-field check, rewriting of document values
 * through GetDoctoBack, and builders that turn a list or search request into Where clauses on a
 * person query. AjustDocto rewrites the request's document values in place, so running it before
 * SetQueryAll makes the filters use the rewritten values. GetCustomers/SetCustomers and
 * GetEnvirons/SetEnvirons read and replace the linked customer and environment collections.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Utils;
using System.Data;
using System.Linq;

using static DRADANOR.LibDomain.Validations.DoctoValidation;

namespace DRADANOR.LibManager.Interfaces
{
    public static class IPersonEntExtensions
    {
        /// <summary>
        /// Checks run in order, so a null person fails before any of its properties is read.
        /// </summary>
        public static void Validate(this IPersonEnt.Root person)
        {
            CheckUtil.NotNull(person, nameof(person));
            CheckUtil.NotEmpty(person.Code, nameof(person.Code));
            CheckUtil.NotEmpty(person.Name, nameof(person.Name));
            CheckUtil.NotEmpty(person.Document, nameof(person.Document));
        }

        /// <summary>
        /// Each entry of DocumentList is replaced by its GetDoctoBack result, and a null or empty
        /// list is left as it is.
        /// </summary>
        public static void AjustDocto(this IPersonEnt.RootListen root)
        {
            if (root.DocumentList.NotEmpty())
                root.DocumentList = root.DocumentList?.ConvertToArray(x => GetDoctoBack(x));
        }

        public static void AjustDocto(this IPersonEnt.RootSearch root)
        {
            if (root.Document.NotEmpty())
                root.Document = GetDoctoBack(root.Document);
        }

        public static void AjustDocto(this IPersonEnt.Root root)
        {
            if (root.Document.NotEmpty())
                root.Document = GetDoctoBack(root.Document);
        }

        /// <summary>
        /// A blank Document skips the check, so searches without a document pass.
        /// </summary>
        public static void ValidateDocto(this IPersonEnt.RootSearch root)
        {
            if (root.Document.NotEmpty())
                IsDoctoValid(root.Document);
        }

        /// <summary>
        /// Each supplied filter adds its own Where, so the filters combine with AND. A null list
        /// adds nothing, but a non-null empty list still applies and matches no row. The two flags
        /// only narrow the query: false means no filter, not "exclude customers".
        /// </summary>
        public static IQueryable<IPersonEnt.Root> SetQueryAll(this IQueryable<IPersonEnt.Root> query, IPersonEnt.RootListen request)
        {
            if (request.CodeList != null) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.NameList != null) query = query.Where(x => request.NameList.Contains(x.Name));
            if (request.DocumentList != null) query = query.Where(x => request.DocumentList.Contains(x.Document));
            if (request.StatusList != null) query = query.Where(x => request.StatusList.Contains(x.Status));
            if (request.IsCustomer) query = query.Where(x => x.IsCustomer);
            if (request.IsRepres) query = query.Where(x => x.IsRepres);
            return query;
        }

        /// <summary>
        /// Only null skips a filter here, so an empty string still filters for rows with an empty
        /// Code or Document.
        /// </summary>
        public static IQueryable<IPersonEnt.Root> SetQueryAll(this IQueryable<IPersonEnt.Root> query, IPersonEnt.RootSearch request)
        {
            if (request.Code != null) query = query.Where(x => request.Code.Equals(x.Code));
            if (request.Document != null) query = query.Where(x => request.Document.Equals(x.Document));
            return query;
        }

        /// <summary>
        /// Matches rows whose Code or Document equals the given value, and fields that are null or
        /// empty drop out of the OR. With Code "A1" and no Document, only rows with Code "A1" come
        /// back. With neither set, no row matches.
        /// </summary>
        public static IQueryable<IPersonEnt.Root> SetQueryAny(this IQueryable<IPersonEnt.Root> query, IPersonEnt.RootSearch request)
        {
            var ignores = new string[] { null, "" };
            query = query.Where(x => !ignores.Contains(request.Code) & request.Code.Equals(x.Code) |
                                     !ignores.Contains(request.Document) & request.Document.Equals(x.Document));

            return query;
        }

        public static IQueryable<IPersonEnt.Root> SetQueryKey(this IQueryable<IPersonEnt.Root> query, IPersonEnt.RootSearch request)
        {
            query = query.Where(x => x.Code.Equals(request.Code));
            return query;
        }

        /// <summary>
        /// True when at least one expression in exprList is matched by Code, Document or Name
        /// through IsContainsAct. An empty exprList gives false.
        /// </summary>
        public static bool IsFilterExpr(this IPersonEnt.Root query, IExprFilter filter)
        {
            return filter.exprList.Any(x => query.Code.IsContainsAct(x) | query.Document.IsContainsAct(x) | query.Name.IsContainsAct(x));
        }

        /// <summary>
        /// Returns null, not an empty array, when the person or its Customers is null.
        /// </summary>
        public static string[] GetCustomers(this IPersonEnt.Root request)
        {
            var result = request?.Customers?.Select(x => x.Code)?.ToArray();
            return result;
        }

        /// <summary>
        /// Calling with no values stores an empty array.
        /// </summary>
        public static void SetCustomers(this IPersonEnt.Root request, params IPersonEnt.Customer[] values)
        {
            request.Customers = values;
        }

        /// <summary>
        /// Follows the same null rule as GetCustomers, applied to Environs.
        /// </summary>
        public static string[] GetEnvirons(this IPersonEnt.Root request)
        {
            var result = request?.Environs?.Select(x => x.Code)?.ToArray();
            return result;
        }

        public static void SetEnvirons(this IPersonEnt.Root request, params IPersonEnt.Environ[] values)
        {
            request.Environs = values;
        }
    }
}
