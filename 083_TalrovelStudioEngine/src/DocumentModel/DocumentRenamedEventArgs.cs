/*
 * Rename event data that carries the renamed document together with its previous absolute and
 * relative file names, all fixed at construction.
 */
namespace Talrovel.Studio.Engine.DocumentModel
{
    public class DocumentRenamedEventArgs : DocumentEventArgs
    {
        public string OldAbsoluteFilename {get;}

        public string OldRelativeFilename { get; }

        public DocumentRenamedEventArgs(IDocument document, string oldAbsoluteFilename, string oldRelativeFilename)
        {
            OldAbsoluteFilename = oldAbsoluteFilename;
            this.Document = document;
            OldRelativeFilename = oldRelativeFilename;
        }
    }
}
