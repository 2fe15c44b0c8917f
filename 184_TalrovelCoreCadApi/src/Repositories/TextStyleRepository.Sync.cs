namespace Talrovel.Core.CadApi.Repositories;

public abstract partial class TextStyleRepository
{
	/// <summary>
	/// Reads the text styles of the drawing into the list; each CAD engine implements it.
	/// </summary>
	public abstract void SyncWithDocument();
}
