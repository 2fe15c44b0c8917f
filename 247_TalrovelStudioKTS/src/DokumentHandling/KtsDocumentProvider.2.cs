using Talrovel.Studio.Engine.DocumentModel;

namespace Talrovel.Studio.KTS.DokumentHandling
{
    public class KtsDocumentProvider : DocumentTypeProvider
    {
    }
}
