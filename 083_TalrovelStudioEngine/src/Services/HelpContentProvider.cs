/*
 * Builds the HTML shown as help for a command. It picks the command's DITA file from the help
 * folder, falling back to the default page, and runs it through the folder's XSLT stylesheet. It
 * then rewrites the stylesheet and image references so they point at the local-resources host.
 * GetCommandHelpText drives these steps in order and hands the chosen file name to the reader
 * through the _helpFileName field, so that field must be set before GetHelpText runs, and an
 * instance handles one call at a time.
 */
using System;
using System.IO;
using System.Text;
using System.Xml;
using System.Xml.Xsl;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Studio.Engine.Contracts.UserInterface;

namespace Talrovel.Studio.Engine.Services
{
    public class HelpContentProvider : IHelpContentProvider
    {
        #region Fields 

        public const string DefaultPage = "Default.dita";
        public const string HelpPageFileExtension = ".dita";
        public const string DitaStyleSheet = "ditahelpstylesheet.xsl";
        
        private readonly IApplicationFolders _applicationFolders;
        private string _helpFileName;
        #endregion

        #region Constructor
        public HelpContentProvider(IApplicationFolders applicationFolders)
        {
            _applicationFolders = applicationFolders;
        }
        #endregion


        #region Implementation of IHelpContentProvider

        public String GetCommandHelpText(string commandRegistrationString)
        {
            // For a registration string such as Line, the file is HelpFileDirectory\Line.dita if
            // it exists, else HelpFileDirectory\Default.dita; if the default page is missing as
            // well, the read below throws.
            _helpFileName = GetHelpFileName(commandRegistrationString);
            String htmlText = GetHelpText();
            string transformed = ProcessXsltTransformation(htmlText);
            // Every occurrence of the stylesheet name in the output is replaced, not only those
            // inside link tags.
            transformed = ChangeRelativeCssRefToAbsolute(transformed, "commonltr.css");
            transformed = AddIconFolderToPath(transformed);
            return transformed;
        }
        private String AddIconFolderToPath(String htmlText)
        {
            // Only image sources starting with ../ are rewritten: ../icons/a.png becomes
            // icons/a.png under the local-resources host, while other src values stay as they are.
            return htmlText.Replace("<img src=\"../", "<img src=\"http://localResources/");
        }
        private String GetHelpFileName(string commandName)
        {
            string htmlFileName = Path.Combine(_applicationFolders.HelpFileDirectory, commandName + HelpPageFileExtension);

            if (!File.Exists(htmlFileName))
            {
                htmlFileName = Path.Combine(_applicationFolders.HelpFileDirectory, DefaultPage);
            }
            return htmlFileName;
        }

        private String ChangeRelativeCssRefToAbsolute(String htmlText, String cssFileName)
        {
            return htmlText.Replace(cssFileName, "http://localResources/_Help/" + cssFileName);
        }

        private static String MakeRelative(String filePath, String referencePath)
        {
            var fileUri = new Uri(filePath);
            var referenceUri = new Uri(referencePath);
            return Uri.UnescapeDataString(referenceUri.MakeRelativeUri(fileUri).ToString())
                .Replace('/', Path.DirectorySeparatorChar);
        }

        private String GetHelpText()
        {
            // Encoding.Default is the system ANSI code page on .NET Framework, so the file is
            // decoded that way unless it starts with a byte order mark, whatever its XML
            // declaration says.
            return File.ReadAllText(_helpFileName, Encoding.Default);
        }

        private String ProcessXsltTransformation(string htmlContent)
        {
            var xPathDocument = new System.Xml.XPath.XPathDocument(new XmlTextReader(new StringReader(htmlContent)));
            var xslTransform = new XslCompiledTransform();
            string transformationDefinitionFile = Path.Combine(_applicationFolders.HelpFileDirectory, DitaStyleSheet);
            // The stylesheet is loaded and compiled again on every call.
            xslTransform.Load(transformationDefinitionFile);
            // A plain StringWriter reports UTF-16, which the transform would write into the
            // output's XML declaration; this writer reports UTF-8 instead, while the text itself
            // stays an ordinary .NET string.
            var result = new EncodingStringWriter();
            xslTransform.Transform(xPathDocument, null, result);
            return result.ToString();
        }
        #endregion

        internal class EncodingStringWriter : StringWriter
        {
            public override Encoding Encoding
            {
                get { return Encoding.UTF8; }
            }
        }
    }
}
