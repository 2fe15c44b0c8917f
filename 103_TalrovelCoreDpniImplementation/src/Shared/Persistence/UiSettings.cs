/*
 * Stores the UI state, currently the selected trade, as XML through XmlSerializer. Archive calls
 * Save and Load on an entry path and uses Default when there is nothing to read.
 */
using System.IO;
using System.Xml.Serialization;

using Talrovel.Core.Dpni.Contracts;
using Talrovel.Core.Dpni.Contracts.Persistence;

namespace Talrovel.Core.Dpni.Implementation.Shared.Persistence
{
    public class UiSettings : IUiSettings
    {
        #region Implementation of IUiSettings

        public Trade SelectedTrade { get; set; }

        #endregion

        /// <summary>
        /// Each access builds a new instance, so a caller that changes its copy does not affect
        /// later defaults.
        /// </summary>
        public static IUiSettings Default { get { return new UiSettings(); } }

        public static void Save(IUiSettings uiSettings, string filename)
        {
            // The serializer is built for UiSettings, so passing any other IUiSettings
            // implementation makes Serialize throw.
            var xmlSerializer = new XmlSerializer(typeof(UiSettings));
            using (var sw = new StreamWriter(filename))
            {
                xmlSerializer.Serialize(sw, uiSettings);
                sw.Close();
            }
        }

        public static IUiSettings Load(string filename)
        {
            UiSettings uiSettings;

            // ReadWrite sharing lets the file be read even while another handle has it open for
            // writing.
            using (var fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                var xmlSerializer = new XmlSerializer(typeof(UiSettings));
                uiSettings = (UiSettings)xmlSerializer.Deserialize(fs);
            }

            return uiSettings;
        }
    }
}
