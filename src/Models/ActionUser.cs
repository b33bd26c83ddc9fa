namespace DRADANOR.LibManager.Models
{
	/// <summary>
	/// Callback that receives a SearchUserModel.Root and returns nothing.
	/// </summary>
	public delegate void ActionUser(SearchUserModel.Root model);
}
