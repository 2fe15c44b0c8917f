/*
 * Builds a command's help page and returns it as a UTF-8 stream. The page and a stylesheet are
 * both read from the application's resource assembly. The stylesheet text is placed in front of
 * the closing head tag, and the result is wrapped in a MemoryStream. The page's resource name
 * comes from one of three constructors: either a command's registration name plus ".htm", or a
 * name taken as given. The application info used for both reads is resolved on first use and
 * cached.
 */
namespace Talrovel.Studio.Engine.CommandModel
{
    #region Using Directives

    using System;
    using System.IO;
    using System.Text;

    using Talrovel.Util;
    using Talrovel.Studio.Engine.Help;
    using System.Reflection;
    using System.Linq;
    using Talrovel.Studio.Engine.Infos;
    using Talrovel.Studio.Engine.ExceptionHandling;
    using Talrovel.Studio.Infos;
    #endregion

    public class HelpContentProvider
    {
        #region Constants and Fields

        public const string DefaultPage = "Default.htm";
        public const string HelpPageFileExtension = ".htm";

        readonly CommandRegistrationAttribute _CommandRegistrationAttribute;
        IApplicationInfo _applicationInfo;
        readonly string _HelpFileName;

        #endregion Constants and Fields

        #region Static Helper

        /// <summary>
        /// Appends the page extension to the name, so "Print" gives "Print.htm".
        /// </summary>
        public static string GetHelpFileName(string commandName)
        {
            string helpFileName = commandName + HelpPageFileExtension;
            return helpFileName;
        }

        #endregion Static Helper

        #region Properties: Public

        /// <summary>
        /// Each read rebuilds the page from the resources and returns a new stream, which the
        /// caller then owns.
        /// </summary>
        public Stream HelpStream
        {
            get { return GetHelpStream(); }
        }

        #endregion

        #region Properties: Private

        /// <summary>
        /// The constructors never set this field, so the first access resolves the info through
        /// Globals and later accesses reuse it.
        /// </summary>
        IApplicationInfo ApplicationInfo
        {
            get
            {
                if (_applicationInfo.IsNull())
                {
                    _applicationInfo = Globals.Resolve<IApplicationInfo>();
                }

                return _applicationInfo;
            }
        }

        #endregion

        #region Methods: Constructors

        public HelpContentProvider(StudioCommand studioCommand)
        {
            var commandType = studioCommand.GetType();
            const bool inherit = false;

            // Single throws if the command's own class has no CommandRegistrationAttribute or has
            // more than one. With inherit false, an attribute placed only on a base class is not
            // found.
            _CommandRegistrationAttribute = commandType.GetCustomAttributes(inherit).OfType<CommandRegistrationAttribute>().Single();
            _HelpFileName = GetHelpFileName(_CommandRegistrationAttribute.Name);
        }


        public HelpContentProvider(CommandRegistrationAttribute commandRegistrationAttribute)
        {
            _CommandRegistrationAttribute = commandRegistrationAttribute;
            _HelpFileName = GetHelpFileName(_CommandRegistrationAttribute.Name);
        }


        /// <summary>
        /// The name is used unchanged as the resource name, so it must already carry its extension.
        /// The attribute field stays null here.
        /// </summary>
        public HelpContentProvider(string helpFileName)
        {
            _HelpFileName = helpFileName;
        }

        #endregion Methods: Constructors

        #region Methods: Non-Public


        string GetCssFileContent()
        {
            // The stylesheet's resource name comes from the application info and is read from the
            // same assembly as the help pages.
            using (var helpContentFileStream = ApplicationInfo.ResourceAssembly.GetManifestResourceStream(ApplicationInfo.HelpContentCssFileName))
            {
                var helpContentBytes = new byte[helpContentFileStream.Length];
                helpContentFileStream.Read(helpContentBytes, 0, helpContentBytes.Length);

                string content = Encoding.UTF8.GetString(helpContentBytes);

                return content;
            }
        }

        Stream GetHelpStream()
        {
            var helpText = GetHelpText();

            byte[] helpBytes = Encoding.UTF8.GetBytes(helpText);
            Stream helpStream = new MemoryStream(helpBytes);

            return helpStream;
        }

        string GetHelpText()
        {
            // The stylesheet is injected before the header step, so both steps work on the loaded
            // page text.
            var htmlContent = _HelpFileName.LoadTextUtf8FromAssembly(ApplicationInfo.ResourceAssembly);
            htmlContent = InjectStyleSheet(htmlContent);
            htmlContent = InjectHeader(htmlContent);

            return htmlContent;
        }

        string InjectHeader(string htmlContent)
        {
            return htmlContent;
        }

        string InjectStyleSheet(string htmlContent)
        {
            string cssContent = GetCssFileContent();
            // Replace acts on every "</head>" in the page. A page without one is returned with no
            // stylesheet. For example, "<head></head>" becomes "<head>" + css + "</head>".
            htmlContent = htmlContent.Replace("</head>", string.Format("{0}</head>", cssContent));

            return htmlContent;
        }


        #endregion Methods: Non-Public
    }
}
