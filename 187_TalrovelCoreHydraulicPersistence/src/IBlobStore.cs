namespace Talrovel.Core.Hydraulic.Persistence
{
	/// <summary>
	/// Reads and writes the single persisted blob in the database.
	/// </summary>
	public interface IBlobStore
	{
		/// <summary>
		/// Mit dieser Methode kann man das in der Datenbank persistente Blob auslesen
		/// </summary>
		byte[] TryGetBlob();

		/// <summary>
		/// Mit dieser Methode kann man das aktuell im FileAccessor aktive Blob in
		/// die Datenbank schreiben.
		/// </summary>
		void SaveBlob(byte[] bytes);
	}
}
