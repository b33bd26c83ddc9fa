/*
 * Prepares user entities for creation, update and output. Creation fills a unique code, ciphers
 * the incoming password and converts the privilege through the TPriv enum, in that order. Update
 * copies fields from a source, then reprocesses the password and privilege when the source
 * supplied them.
 */
using DRADANOR.LibDomain.Extensions;
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibManager.Entities;
using DRADANOR.LibManager.Interfaces;
using System;

namespace DRADANOR.LibManager.Extensions
{
    public static class UserSertExtensions
    {
        public static void SetUserCreate<TPriv>(this IUserEnt.Root target, IUnitOfWork unitOfWork)
            where TPriv : struct, Enum
        {
            target.SetUserCode(unitOfWork);
            target.SetUserPass();
            target.SetUserPriv<TPriv>();
        }

        public static void SetUserUpdate<TPriv>(this IUserEnt.Root target, IUserEnt.Root source)
            where TPriv : struct, Enum
        {
            // Each field goes through SetObjectValue, which receives the source value and a setter
            // lambda for the matching target property.
            target.SetObjectValue(source.Name, (t, s) => t.Name = s);
            target.SetObjectValue(source.Priv, (t, s) => t.Priv = s);
            target.SetObjectValue(source.Pass, (t, s) => t.Pass = s);
            target.SetObjectValue(source.Status, (t, s) => t.Status = s);
            target.SetObjectValue(source.Address, (t, s) => t.Address = s);
            target.SetObjectValue(source.Email, (t, s) => t.Email = s);
            target.SetObjectValue(source.Phone, (t, s) => t.Phone = s);
            target.SetObjectValue(source.Person, (t, s) => t.Person = s);
            target.SetObjectValue(source.Docto, (t, s) => t.Docto = s);
            target.SetObjectValue(source.Group, (t, s) => t.Group = s);
            target.SetObjectValue(source.Avatar, (t, s) => t.Avatar = s);
            target.SetObjectValue(source.Branch, (t, s) => t.Branch = s);
            target.SetObjectValue(source.Super, (t, s) => t.Super = s);
            target.SetObjectValue(source.Repres, (t, s) => t.Repres = s);
            target.SetObjectValue(source.Seller, (t, s) => t.Seller = s);
            target.SetObjectValue(source.Branches, (t, s) => t.Branches = s);
            target.SetObjectValue(source.SecretKey, (t, s) => t.SecretKey = s);
            target.SetObjectValue(source.Depto, (t, s) => t.Depto = s);
            target.SetObjectValue(source.Place, (t, s) => t.Place = s);
            target.SetObjectValue(source.Tags, (t, s) => t.Tags = s);

            // The copied password is still the Base64 text from the source, so it is decoded and
            // ciphered here. An empty source password skips this step.
            if (source.Pass.NotEmpty()) target.SetUserPass();
            if (source.Priv.NotEmpty()) target.SetUserPriv<TPriv>();
        }

        /// <summary>
        /// An existing code is kept. Only an empty code is generated from the e-mail, and the new
        /// code is checked against existing users through the unit of work.
        /// </summary>
        public static void SetUserCode(this IUserEnt.Root root, IUnitOfWork unitOfWork)
        {
            //Email deve ser Código + @ + Empresa (padrão RFC 822 e padrão e-mail no Brasil)
            if (root.Code.IsEmpty()) root.Code = root.Email.GetUserCode(unitOfWork);
        }

        public static void ClrPass(this System.Collections.Generic.IEnumerable<IUserEnt.Root> list)
        {
            list.ForEachEnum((IUserEnt.Root user) => user.ClrPass());
        }

        public static void ClrPass(this IUserEnt.Root root)
        {
            // Blanks the password and the secret key, for example before returning users to a
            // caller.
            root.Pass = null;
            root.SecretKey = null;
        }

        /// <summary>
        /// SetUserPass decodes and ciphers whatever is in Pass, so it must run once per incoming
        /// value. A second call would treat the ciphered text as Base64.
        /// </summary>
        public static void SetUserPass(this IUserEnt.Root root)
        {
            // A senha que vem é Base64 e deve ser criptografada antes de ser armazenada
            if (root.Pass.NotEmpty())
                root.Pass = root.CipherPass(root.Pass.Base64Decode());
        }

        public static void SetUserPriv<TPriv>(this IUserEnt.Root root)
            where TPriv : struct, Enum
        {
            // The privilege text is converted to a TPriv value and back to a string, so stored
            // values follow that enum's form.
            if (root.Priv.NotEmpty())
                root.Priv = root.Priv?.ToValueType<TPriv>().ToStr();
        }
    }
}
