/*
 * Base for concrete document types; its protected constructor only forwards the file name.
 */
namespace Talrovel.Studio.Engine.DocumentModel
{
    public class Document : DocumentBase
    {
        protected Document(string fileName) : base(fileName)
        {
        }
    }
}
