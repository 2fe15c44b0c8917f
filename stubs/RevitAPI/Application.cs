// Stand-in for the Revit API (RevitAPI.dll): the application that opens family documents from a
// family template file.
using System.IO;
using Autodesk.Revit.DB;

namespace Autodesk.Revit.ApplicationServices
{
    public class Application
    {
        /// <summary>
        /// A fixed, settable default in this stub; Revit's is read-only and gives the running
        /// program's version.
        /// </summary>
        public string VersionNumber { get; set; } = "2022";
        public string Language { get; set; } = "German";

        public Document NewFamilyDocument(string templateFileName)
        {
            if (!File.Exists(templateFileName))
                throw new Autodesk.Revit.Exceptions.FileNotFoundException("The family template '" + templateFileName + "' does not exist.");
            return new Document(Path.GetFileNameWithoutExtension(templateFileName), true);
        }

        public Autodesk.Revit.Creation.Application Create { get; } = new Autodesk.Revit.Creation.Application();
    }
}

namespace Autodesk.Revit.Exceptions
{
    public class FileNotFoundException : System.IO.IOException
    {
        public FileNotFoundException(string message) : base(message)
        {
        }
    }
}
