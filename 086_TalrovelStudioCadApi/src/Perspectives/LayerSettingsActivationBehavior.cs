/*
 * Activation behavior that applies a layer preset file from the configuration folder to a CAD
 * document's layers. On deactivation it puts back the layer state stored for that document's file
 * name. While active, it listens for the document's save event and restores the stored state
 * before each save, except for a file name ending in \temp.vdml. The restore only acts if some
 * other code has stored a state for that file name.
 */
using System.IO;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Core.CadApi;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.CadApi.Repositories;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.Repositories;
using Talrovel.Studio.Engine.Perspectives;

namespace Talrovel.Studio.CadApi.Perspectives
{
	public class LayerSettingsActivationBehavior : IActivationBehavior
	{
        readonly ICadDocument _cadDocument;
		readonly string _layerSettingsFileName;
        readonly ILayerRepository _layerRepository;

        public LayerSettingsActivationBehavior(string layerSettingsFileName,
                                               IApplicationFolders applicationFolders,
                                               ICadDocument cadDocument)
		{
			_cadDocument = cadDocument;
		    // The repository is fetched once here, while Deactivate reads Drawing.Layers again.
		    _layerRepository = cadDocument.Drawing.Layers;
            _layerSettingsFileName = Path.Combine(applicationFolders.ConfigDirectory, layerSettingsFileName);
		}
	    
        
		public void Activate(Perspective altePerspektive)
		{
            LoadPreset(_layerSettingsFileName);
            _cadDocument.Regenerate();
            // Subscribed after the preset is loaded. Deactivate unsubscribes before it restores
            // anything.
            _cadDocument.DrawingSaving+= CadDocumentOnDrawingSaving;
		}

        void CadDocumentOnDrawingSaving(object sender,
                                        DrawingSavingEventArgs e)
        {
            using(new IgnoreCadDocumentModificationsSection(_cadDocument.Drawing, false))
            {
                if(!e.Filename.EndsWith(@"\temp.vdml"))
                    _layerRepository.RestoreSavedLayerState(_cadDocument,false);
            }
            
        }

        void LoadPreset(string layerPresetFileName)
		{
			using (new IgnoreCadDocumentModificationsSection(_cadDocument.Drawing))
			{
				_layerRepository.Load(layerPresetFileName);
			}
		}
       
		public void Deactivate(Perspective neuePerspektive)
		{
            _cadDocument.DrawingSaving -= CadDocumentOnDrawingSaving;
		    var layerRepository = _cadDocument.Drawing.Layers;

            using (new IgnoreCadDocumentModificationsSection(_cadDocument.Drawing))
            {
                // Line types are skipped here, so line types set by the preset remain after
                // deactivation. Without a stored state for the file name, this restores nothing.
                layerRepository.RestoreSavedLayerState(_cadDocument, ignoreLineTypes: true);
            }

            _cadDocument.Regenerate();
		}
	}
}
