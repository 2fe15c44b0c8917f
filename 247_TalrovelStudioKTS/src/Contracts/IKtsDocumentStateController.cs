/*
 * Gives access to the KTS document data and to a read-write flag for changed calculation options.
 */
using Talrovel.Studio.KTS.DokumentHandling;

namespace Talrovel.Studio.KTS.Contracts
{
	public interface IKtsDocumentStateController
	{
		KtsDocumentData KtsDocumentData { get; }

		bool BerechnungsoptionenModified { get; set; }
	}
}
