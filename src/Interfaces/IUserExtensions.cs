/*
 * Holds the helpers for user records: defaults loaded from application settings, required-field,
 * document and email checks, password ciphering, query builders, and the comma-joined branch list.
 * The cipher key is derived from the user's Code, so Code must be set, and kept unchanged, before
 * CipherPass or DecipherPass runs. Validate with a password ciphers the supplied value and
 * compares it with the stored Pass. AjustDocto rewrites request document values in place, so
 * running it before SetQueryAll makes the filters use the rewritten values.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Types;
using DRADANOR.LibDomain.Utils;
using System.Linq;

using static DRADANOR.LibDomain.Validations.DoctoValidation;

namespace DRADANOR.LibManager.Interfaces
{
    public static class IUserExtensions
    {
        public static IUserEnt.Root SetDefault(this IUserEnt.Root user)
        {
            // Every field, Pass included, is copied straight from the "user:" settings keys, and
            // nothing here ciphers Pass.
            var config = ConfigFileExtensions.GetConfigBuild(ConfigFile.AppSettings);
            user.Code = config["user:code"];
            user.Name = config["user:name"];
            user.Pass = config["user:pass"];
            user.Priv = config["user:priv"];
            user.Status = config["user:status"];
            user.Address = config["user:address"];
            user.City = config["user:city"];
            user.State = config["user:state"];
            user.Email = config["user:email"];
            user.Phone = config["user:phone"];
            user.Person = config["user:person"];
            user.Docto = config["user:docto"];
            user.Avatar = config["user:avatar"];
            user.Branch = config["user:branch"];
            user.Super = config["user:super"];
            user.Repres = config["user:repres"];
            user.Seller = config["user:seller"];
            user.Branches = config["user:branches"];
            return user;
        }

        /// <summary>
        /// Entries are replaced one by one through GetDoctoBack, and a null or empty list is left
        /// alone.
        /// </summary>
        public static void AjustDocto(this IUserEnt.RootListen user)
        {
            if (user.DoctoList.NotEmpty())
                user.DoctoList = user.DoctoList?.ConvertToArray(x => GetDoctoBack(x));
        }

        public static void AjustDocto(this IUserEnt.RootSearch user)
        {
            // Only a non-blank Docto is rewritten.
            if (user.Docto.NotEmpty()) user.Docto = GetDoctoBack(user.Docto);
        }

        public static void AjustDocto(this IUserEnt.Root user)
        {
            if (user.Docto.NotEmpty()) user.Docto = GetDoctoBack(user.Docto);
        }

        public static void ValidateDocto(this IUserEnt.RootSearch user)
        {
            if (user.Docto.NotEmpty())
                IsDoctoValid(user.Docto);
        }

        /// <summary>
        /// A blank Email skips the check.
        /// </summary>
        public static void ValidateEmail(this IUserEnt.RootSearch user)
        {
            if (user.Email.NotEmpty())
                user.Email.IsEmailValidNew();
        }

        public static void Validate(this IUserEnt.RootListen user)
        {
            CheckUtil.NotNull(user, nameof(user));
        }

        public static void Validate(this IUserEnt.RootSearch user)
        {
            CheckUtil.NotNull(user, nameof(user));
            CheckUtil.NotEmpty(user.Code, nameof(user.Code));
        }

        /// <summary>
        /// Code is only required when Email is empty, so a user can be identified by Email alone.
        /// </summary>
        public static void ValidateKey(this IUserEnt.Root user)
        {
            CheckUtil.NotNull(user, nameof(user));
            if (user.Email.IsEmpty())
                CheckUtil.NotEmpty(user.Code, nameof(user.Code));
        }

        /// <summary>
        /// Applies the same Code/Email rule as ValidateKey, and always requires Name, Pass and
        /// Priv.
        /// </summary>
        public static void Validate(this IUserEnt.Root user)
        {
            CheckUtil.NotNull(user, nameof(user));
            if (user.Email.IsEmpty())
                CheckUtil.NotEmpty(user.Code, nameof(user.Code));
            CheckUtil.NotEmpty(user.Name, nameof(user.Name));
            CheckUtil.NotEmpty(user.Pass, nameof(user.Pass));
            CheckUtil.NotEmpty(user.Priv, nameof(user.Priv));
        }

        /// <summary>
        /// Both checks use the same message, so a caller cannot tell a missing user from a wrong
        /// password. The supplied pass is ciphered with this user's key before the comparison, so
        /// the stored Pass must already be in ciphered form.
        /// </summary>
        public static void Validate(this IUserEnt.Root user, string pass)
        {
            CheckUtil.NotNull(user, nameof(user), "User/Pass invalid");
            CheckUtil.That(!user.Pass.Equals(user.CipherPass(pass)), nameof(user), "User/Pass invalid");
        }

        /// <summary>
        /// The key comes from Code, with 32 passed as CreateKeyBase64's second argument. A Pass
        /// ciphered under one Code cannot be deciphered after Code changes.
        /// </summary>
        public static string KeyCipher(this IUserEnt.Root user)
        {
            return CipherKEY.CreateKeyBase64(user.Code, 32);
        }

        public static string CipherPass(this IUserEnt.Root user, string pass)
        {
            return pass.EncryptAES(user.KeyCipher());
        }

        /// <summary>
        /// Overwrites Pass with its cipher. Running it on an already ciphered Pass ciphers it a
        /// second time.
        /// </summary>
        public static void CipherPass(this IUserEnt.Root user)
        {
            user.Pass = user.CipherPass(user.Pass);
        }

        public static string DecipherPass(this IUserEnt.Root user, string pass)
        {
            return pass.DecryptAES(user.KeyCipher());
        }

        /// <summary>
        /// Overwrites Pass with the deciphered value and also returns it.
        /// </summary>
        public static string DecipherPass(this IUserEnt.Root user)
        {
            return user.Pass = user.DecipherPass(user.Pass);
        }

        /// <summary>
        /// Each non-empty list adds a Where, and the filters combine with AND. Null or empty lists
        /// add nothing.
        /// </summary>
        public static IQueryable<IUserEnt.Root> SetQueryAll(this IQueryable<IUserEnt.Root> query, IUserEnt.RootListen request)
        {
            if (request.CodeList.NotEmpty()) query = query.Where(x => request.CodeList.Contains(x.Code));
            if (request.NameList.NotEmpty()) query = query.Where(x => request.NameList.Contains(x.Name));
            if (request.PrivList.NotEmpty()) query = query.Where(x => request.PrivList.Contains(x.Priv));
            if (request.StatusList.NotEmpty()) query = query.Where(x => request.StatusList.Contains(x.Status));
            if (request.EmailList.NotEmpty()) query = query.Where(x => request.EmailList.Contains(x.Email));
            if (request.PersonList.NotEmpty()) query = query.Where(x => request.PersonList.Contains(x.Person));
            if (request.DoctoList.NotEmpty()) query = query.Where(x => request.DoctoList.Contains(x.Docto));
            if (request.GroupList.NotEmpty()) query = query.Where(x => request.GroupList.Contains(x.Group));
            if (request.BranchList.NotEmpty()) query = query.Where(x => request.BranchList.Contains(x.Branch));
            if (request.SuperList.NotEmpty()) query = query.Where(x => request.SuperList.Contains(x.Super));
            if (request.RepresList.NotEmpty()) query = query.Where(x => request.RepresList.Contains(x.Repres));
            if (request.SellerList.NotEmpty()) query = query.Where(x => request.SellerList.Contains(x.Seller));
            return query;
        }

        /// <summary>
        /// Every non-empty field must match exactly, and blank fields are skipped.
        /// </summary>
        public static IQueryable<IUserEnt.Root> SetQueryAll(this IQueryable<IUserEnt.Root> query, IUserEnt.RootSearch request)
        {
            if (request.Code.NotEmpty()) query = query.Where(x => x.Code.Equals(request.Code));
            if (request.Name.NotEmpty()) query = query.Where(x => x.Name.Equals(request.Name));
            if (request.Priv.NotEmpty()) query = query.Where(x => x.Priv.Equals(request.Priv));
            if (request.Email.NotEmpty()) query = query.Where(x => x.Email.Equals(request.Email));
            if (request.Person.NotEmpty()) query = query.Where(x => x.Person.Equals(request.Person));
            if (request.Docto.NotEmpty()) query = query.Where(x => x.Docto.Equals(request.Docto));
            if (request.Group.NotEmpty()) query = query.Where(x => x.Group.Equals(request.Group));
            return query;
        }

        /// <summary>
        /// Priv and Group must both match when given. Beyond that, a row needs to match at least
        /// one of Code, Name, Email, Person or Docto, and blank ones are left out of the OR. With
        /// Code "U1" and Priv "ADM", only rows with that Code and that Priv come back. With none of
        /// the five set, no row matches.
        /// </summary>
        public static IQueryable<IUserEnt.Root> SetQueryAny(this IQueryable<IUserEnt.Root> query, IUserEnt.RootSearch request)
        {
            var ignores = new string[] { null, "" };
            if (request.Priv.NotEmpty()) query = query.Where(x => x.Priv.Equals(request.Priv));
            if (request.Group.NotEmpty()) query = query.Where(x => x.Group.Equals(request.Group));
            query = query.Where(x => !ignores.Contains(request.Code) & request.Code.Equals(x.Code) |
                                     !ignores.Contains(request.Name) & request.Name.Equals(x.Name) |
                                     !ignores.Contains(request.Email) & request.Email.Equals(x.Email) |
                                     !ignores.Contains(request.Person) & request.Person.Equals(x.Person) |
                                     !ignores.Contains(request.Docto) & request.Docto.Equals(x.Docto));

            return query;
        }

        /// <summary>
        /// Keys on Code only, even for users identified by Email.
        /// </summary>
        public static IQueryable<IUserEnt.Root> SetQueryKey(this IQueryable<IUserEnt.Root> query, IUserEnt.Root request)
        {
            return query.Where(x => x.Code.Equals(request.Code));
        }

        /// <summary>
        /// True when any expression matches Code, Name, Email, Docto or Person. An empty exprList
        /// gives false.
        /// </summary>
        public static bool IsFilterExpr(this IUserEnt.Root query, IExprFilter filter)
        {
            return filter.exprList.Any(x => query.Code.IsContainsAct(x) | query.Name.IsContainsAct(x) |
            query.Email.IsContainsAct(x) | query.Docto.IsContainsAct(x) | query.Person.IsContainsAct(x));
        }

        /// <summary>
        /// Splits on commas with no trimming, and a null Branches gives null.
        /// </summary>
        public static string[] GetBranches(this IUserEnt.Root root)
        {
            var result = root.Branches?.Split(',');
            return result;
        }

        /// <summary>
        /// SetBranches("01", "02") stores "01,02", and GetBranches returns both entries back.
        /// SetBranches() stores "", after which GetBranches returns one empty entry. A value that
        /// contains a comma comes back split in two.
        /// </summary>
        public static void SetBranches(this IUserEnt.Root root, params string[] values)
        {
            root.Branches = values != null ? string.Join(",", values) : null;
        }

        /// <summary>
        /// True only when both Super and Branch are non-empty.
        /// </summary>
        public static bool IsHierarchy(this IUserEnt.Root root) => root.Super.NotEmpty() & root.Branch.NotEmpty();
    }
}
