/*
 * Reads the project file named by the first command-line argument and exposes the license and
 * version of the program that last saved it, for the label text and for preselecting a list entry.
 */
using System;
using System.Xml;
using Talrovel.VersionSelector.Licenses;

namespace Talrovel.VersionSelector
{

    public class ProjectInfo
    {


        public string ProjectFile { get; }

        public LicenseInfo License { get; }

        public Version Version { get; }

        private ProjectInfo(string license, Version version, string projectFile)
        {
            License = new LicenseInfo(license);
            Version = version;
            ProjectFile = projectFile;
        }

        public string VersionDescription =>
            $"Projekt wurde zuletzt bearbeitet mit \"{VersionName} - Version {Version}\"";

        /// <summary>
        /// For example, a license whose VersionName is "12" gives "STUDIO (12)". MainWindow uses
        /// this string as a prefix to match registry entry names.
        /// </summary>
        public string VersionName => "STUDIO (" + License.VersionName + ")";


        /// <summary>
        /// Returns null without an argument. Only the first ProgramInfo node is read; a missing
        /// node or attribute, or a malformed version string, throws to the caller. Leaving
        /// XmlResolver null stops external resources from being resolved while loading.
        /// </summary>
        public static ProjectInfo GetProjectInfo()
        {

            var arguments = Environment.GetCommandLineArgs();
            if (arguments.Length <= 1)
                return null;
            var projectFile = arguments[1];
            var xmlDocument = new XmlDocument();
            xmlDocument.XmlResolver = null;
            xmlDocument.Load(projectFile);
            var nodeList = xmlDocument.SelectNodes("Project/ProgramInfos/ProgramInfo");

            var license = nodeList[0].Attributes["License"].Value;
            var version = new Version(nodeList[0].Attributes["Version"].Value);
            return new ProjectInfo(license, version, projectFile);
        }
    }
}
