using static DRADANOR.LibManager.Entities.UserEnt;
namespace DRADANOR.LibManager.Models
{
	/// <summary>
	/// Maps a SearchUserModel.Root to a UserEnt.Root, imported through using static.
	/// </summary>
	public delegate Root FuncUser(SearchUserModel.Root model);
}
