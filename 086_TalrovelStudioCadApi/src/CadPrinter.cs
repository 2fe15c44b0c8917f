/*
 * Abstract printing contract bound to one CadDocument at construction; subclasses implement
 * printing both with and without a dialog.
 */
using Talrovel.Studio.CadApi.DocumentHandling;

namespace Talrovel.Studio.CadApi
{
    public abstract class CadPrinter
    {
        protected CadPrinter(CadDocument document)
        {
            Document = document;
        }

        public CadDocument Document { get; private set; }

        public abstract void ShowPrintDialog();

        public abstract void PrintWithoutDialog();
    }
}
