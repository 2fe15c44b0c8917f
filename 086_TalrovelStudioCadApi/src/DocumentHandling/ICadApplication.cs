/*
 * Contract for the hosting CAD application: it turns engine DWG documents into CadDocument objects
 * by editing or opening them, exposes the active document, window handle and version, and raises
 * ApplicationClosing.
 */
using Talrovel.Studio.CadApi.Configuration;
namespace Talrovel.Studio.CadApi.DocumentHandling
{
    public interface ICadApplication
    {
        CadVersion Version { get; }

        CadDocument EditDocument(IDwgDocument engineDoc);

        CadDocument OpenFile(IDwgDocument engineDoc);

        nint GetCadWindowHandle();

        void SetCommandLineText(string p);

        void Start();

        void Close();

        CadDocument ActiveDocument { get; }

        event System.EventHandler ApplicationClosing;
    }
}
