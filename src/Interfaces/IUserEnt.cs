/*
 * Defines the user shapes as nested interfaces. Root is the user record and carries status control
 * through IStatusCtrl. RootListen carries array filters for list queries, and RootSearch carries
 * single-value lookup criteria.
 */
using DRADANOR.LibDomain.Interfaces;
namespace DRADANOR.LibManager.Interfaces
{
	public interface IUserEnt
	{
		public interface Root : IStatusCtrl
		{
			string Code { get; set; }
			string Name { get; set; }
			string Pass { get; set; }
			string Priv{ get; set; }
			string Status { get; set; }
			string Address { get; set; }
			string City { get; set; }
			string State { get; set; }
			string Email { get; set; }
			string Phone { get; set; }
			string Person { get; set; }
			string Docto { get; set; }
			string Group { get; set; }
			string Avatar { get; set; }
			string Branch { get; set; }
			string Super { get; set; }
			string Repres { get; set; }
			string Seller { get; set; }
			/// <summary>
			/// Branches and Tags are plain strings, unlike the string arrays in RootListen, so any
			/// list they hold is encoded in the text.
			/// </summary>
			string Branches { get; set; }
			string SecretKey { get; set; }
			string Depto { get; set; }
			string Place { get; set; }
			string Tags{ get; set; }
			string ErpCode { get;set; }
		}
		public interface RootListen
		{
			/// <summary>
			/// Each array matches one Root field of the same base name. Address, phone, avatar,
			/// secret key and the other location fields have no list filter.
			/// </summary>
			string[] CodeList { get; set; }
			string[] NameList { get; set; }
			string[] PrivList { get; set; }
			string[] StatusList { get; set; }
			string[] EmailList { get; set; }
			string[] PersonList { get; set; }
			string[] DoctoList { get; set; }
			string[] GroupList { get; set; }
			string[] BranchList { get; set; }
			string[] SuperList { get; set; }
			string[] RepresList { get; set; }
			string[] SellerList { get; set; }
		}
		/// <summary>
		/// Holds one value per field, and every one of these fields also has a list filter in
		/// RootListen.
		/// </summary>
		public interface RootSearch
		{
			string Code { get; set; }
			string Name { get; set; }
			string Priv { get; set; }
			string Email { get; set; }
			string Person { get; set; }
			string Docto { get; set; }
			string Group { get; set; }
		}
	}
}
