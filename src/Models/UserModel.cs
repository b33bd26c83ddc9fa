/*
 * Models users. Filter narrows listings across twelve single-value fields, RootSearch carries
 * seven of them as single lookup values, and Root is the full record, including Pass and
 * SecretKey. UserModelExtensions adds chainable setters for the RootSearch fields, and
 * SearchUserModel.Root.New starts such a chain. Listen responses are lists of Root, and Search
 * responses are a single Root.
 */
using DRADANOR.LibDomain.Interfaces;
using DRADANOR.LibDomain.Models;
using DRADANOR.LibManager.Interfaces;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;

namespace DRADANOR.LibManager.Models
{
    public class UserModel
    {
        /// <summary>
        /// Each array holds values for the Root property of the same base name. For example,
        /// BranchList pairs with Branch, not with the string Branches.
        /// </summary>
        public class Filter : BaseModel.Filter, IUserEnt.RootListen
        {
            #region IUserEnt.Filters

            public string[] CodeList { get; set; }
            public string[] NameList { get; set; }
            public string[] PrivList { get; set; }
            public string[] StatusList { get; set; }
            public string[] EmailList { get; set; }
            public string[] PersonList { get; set; }
            public string[] DoctoList { get; set; }
            public string[] GroupList { get; set; }
            public string[] BranchList { get; set; }
            public string[] SuperList { get; set; }
            public string[] RepresList { get; set; }
            public string[] SellerList { get; set; }

            #endregion
        }

        public class Option : BaseModel.Option { }

        public class RootListen : BaseModel.Root<Filter, Option> { }

        public class RootSearch : IUserEnt.RootSearch
        {
            #region IUserEnt.RootSearch

            public string Code { get; set; }

            public string Name { get; set; }

            public string Priv { get; set; }

            public string Email { get; set; }

            public string Person { get; set; }

            public string Docto { get; set; }

            public string Group { get; set; }

            #endregion
        }

        /// <summary>
        /// Full user record. Pass and SecretKey travel in this same type; the user services clear
        /// both (ClrPass) before they return users.
        /// </summary>
        public class Root : IUserEnt.Root, IStatusCtrl
        {
            #region IUserEnt.Root

            [Required]
            public string Code { get; set; }

            [Required]
            public string Name { get; set; }

            /// <summary>
            /// Pass and Priv are required alongside Code and Name, so any Root validated against
            /// these attributes needs a non-empty Pass.
            /// </summary>
            [Required]
            public string Pass { get; set; }

            [Required]
            public string Priv { get; set; }

            public string Status { get; set; }

            public string Address { get; set; }

            public string City { get; set; }

            public string State { get; set; }

            public string Email { get; set; }

            public string Phone { get; set; }

            public string Person { get; set; }

            public string Docto { get; set; }

            public string Group { get; set; }

            public string Avatar { get; set; }

            public string Branch { get; set; }

            public string Super { get; set; }

            public string Repres { get; set; }

            public string Seller { get; set; }

            /// <summary>
            /// Branches is a single string, separate from Branch; this type does not parse or split
            /// it.
            /// </summary>
            public string Branches { get; set; }

            public string SecretKey { get; set; }

            public string Depto { get; set; }

            public string Place { get; set; }

            public string Tags { get; set; }

            public string ErpCode { get; set; }

            #endregion
        }
    }

    public static class UserModelExtensions
    {
        #region IUserEnt.RootSearch
        /// <summary>
        /// Each With method assigns one RootSearch field on the same instance and returns it typed
        /// as TUser, so a chain keeps the derived type. For example,
        /// SearchUserModel.Root.New().WithCode("a").WithGroup("g") yields a SearchUserModel.Root
        /// with Code "a" and Group "g". A repeated call overwrites the earlier value, and a null
        /// model throws NullReferenceException.
        /// </summary>
        public static TUser WithCode<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Code = value; return model; }
        public static TUser WithName<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Name = value; return model; }
        public static TUser WithPriv<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Priv = value; return model; }
        public static TUser WithEmail<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Email = value; return model; }
        public static TUser WithPerson<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Person = value; return model; }
        public static TUser WithDocto<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Docto = value; return model; }
        public static TUser WithGroup<TUser>(this TUser model, string value) where TUser : UserModel.RootSearch { model.Group = value; return model; }
        #endregion
    }

    public class ListenUserModel
    {
        public class Root : UserModel.RootListen { }

        public class Resp : List<UserModel.Root> { }
    }

    public class SearchUserModel
    {
        public class Root : UserModel.RootSearch
        {
            /// <summary>
            /// Static factory that returns a new SearchUserModel.Root with every field null, as the
            /// start of a With chain.
            /// </summary>
            public static SearchUserModel.Root New() => new Root();
        }

        /// <summary>
        /// As a UserModel.Root, the search response has the same Pass and SecretKey properties.
        /// </summary>
        public class Resp : UserModel.Root { }
    }
}
