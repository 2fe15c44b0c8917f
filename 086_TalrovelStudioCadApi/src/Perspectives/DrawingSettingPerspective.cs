/*
 * Temporarily overrides four CAD document properties (object snap, pick-add, snap and grid) from
 * an XML file in the configuration folder while the perspective is active. The constructor
 * registers an activation behavior. Its activation step reads the file, captures the current
 * values and applies the loaded ones, and its deactivation step applies the captured values again.
 * If there is no file name, or no file on disk, neither step changes anything.
 */
using System.IO;
using System.Xml.Serialization;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Studio.CadApi.CustomizingHandling.DrawingSettings;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.CadApi.Perspectives
{
    /// <summary>
    /// Perspektive die CAD-Dokument-Einstellungen wie z.B. Raster oder Pick-Add temporär anpasst.
    /// </summary>
    public abstract class DrawingSettingPerspective : Perspective
    {
        protected readonly IExtendedCadEditor CadDocument;
        readonly string _drawingSettingFileName;

        /// <summary>
        /// Values captured at the last activation that applied a file. Null means deactivation has
        /// nothing to restore.
        /// </summary>
        DrawingSettings _previousDrawingSettings;


        protected DrawingSettingPerspective(IApplicationFolders applicationFolders,
                                            IExtendedCadEditor cadDocument,
                                            string drawingSettingToActivate = null)
        {
            CadDocument = cadDocument;
            // A null setting name becomes an empty string, which OnActivate treats as "no settings
            // to apply".
            _drawingSettingFileName = drawingSettingToActivate == null ? string.Empty : Path.Combine(applicationFolders.ConfigDirectory, drawingSettingToActivate);

            AddActivationBehavior(new ActivationBehavior(activationAction: p => OnActivate(),
                                                         deactivationAction: p => OnDeactivate()));
        }

        void OnActivate()
        {
            if (string.IsNullOrEmpty(_drawingSettingFileName))
                return;

            DrawingSettings drawingSettings = TryLoadDrawingSettings();
            if (drawingSettings != null)
            {
                // The current values must be read before the new ones are written, otherwise the
                // restore would capture the loaded settings.
                _previousDrawingSettings = GetCurrentDrawingSettings();
                ApplyDrawingSettings(drawingSettings);
            }
            else
            {
                // Cleared so that a deactivation after a missing file does not re-apply values
                // from an earlier activation.
                _previousDrawingSettings = null;
            }
        }

        void OnDeactivate()
        {
            if (_previousDrawingSettings != null)
                ApplyDrawingSettings(_previousDrawingSettings);
        }

        DrawingSettings GetCurrentDrawingSettings()
        {
            return new DrawingSettings
            {
                IsOsnapActive = CadDocument.Properties.OsnapMode,
                IsPickAddActive = CadDocument.Properties.PickAdd,
                IsRasterfangActive = CadDocument.Properties.SnapMode,
                IsShowRasterActive = CadDocument.Properties.GridMode
            };
        }

        void ApplyDrawingSettings(DrawingSettings drawingSettings)
        {
            // All four properties are written inside one IgnoreCadDocumentModificationsSection,
            // which is disposed when the block ends, even on an exception.
            using (new IgnoreCadDocumentModificationsSection(CadDocument.Drawing))
            {
                CadDocument.Properties.PickAdd = drawingSettings.IsPickAddActive;
                CadDocument.Properties.OsnapMode = drawingSettings.IsOsnapActive;
                CadDocument.Properties.SnapMode = drawingSettings.IsRasterfangActive;
                CadDocument.Properties.GridMode = drawingSettings.IsShowRasterActive;
            }
        }

        DrawingSettings TryLoadDrawingSettings()
        {
            if (!File.Exists(_drawingSettingFileName))
                return null;

            using (StreamReader reader = new StreamReader(_drawingSettingFileName))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(DrawingSettings));
                // The file must hold a serialized DrawingSettings root. XmlSerializer throws on
                // anything else, and the exception is not caught here.
                return (DrawingSettings)xmlSerializer.Deserialize(reader);
            }
        }
    }
}
