namespace Talrovel.Studio.CadApi.DwgDocumentProvider
{
    /// <summary>
    /// Converts a drawing file into a DWG file of the given version number.
    /// </summary>
    public interface IDrawingConverterService
    {
        void ConvertDrawing(string inputFileName, string outputFileName, string fileVersion);
    }
}
