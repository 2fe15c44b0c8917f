/*
 * The building-services tool bar of one drawing, as the heat-load side asks for it (written from its callers:
 * HaustechnikContext, the heat-load commands, quick fixes and providers of 271, 102's tool view model, 168's
 * document, 225's 3D viewer). The drawing's own container holds one (102's plug-in registers it per drawing). It
 * holds the drawing's trade view models of the older trade model (GewerkViewModelAlt: of this version only the
 * heat-load trade; the pipe-network trades are 194's contexts of Talrovel.Core.HaustechnikToolbar), the active one,
 * the heat-load messages of the drawing and the heat-load trade's material configuration ("HH") of the drawing.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Installation;
using Talrovel.Common.Services.Contracts.Configuration;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Dpni.Contracts;
using Talrovel.Interface;
using Talrovel.Interface.Global;
using Talrovel.Studio.CadApi;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Studio.CadApi.DwgDocumentProvider;
using Talrovel.Studio.Engine.DocumentModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.GewerkModel;
using Talrovel.Studio.Heizlast.MaterialSelection;

using Talrovel.Core.CadApi;
namespace Talrovel.Studio.Heizlast.ViewModels
{
    public class HaustechnikToolbarViewModel : INotifyPropertyChanged
    {
        private readonly CadDocument _cadDocument;
        private readonly List<GewerkViewModelAlt> _gewerke = new List<GewerkViewModelAlt>();
        private GewerkViewModelAlt _aktivesGewerkViewModelAlt;
        private MaterialConfiguration _materialConfiguration;

        public HaustechnikToolbarViewModel(ICadDocument cadDocument)
        {
            _cadDocument = (CadDocument)cadDocument;
            _gewerke.Add(new HeizlastGewerkViewModelAlt(this));
            // The heat-load trade is the only trade of the older model, so it is the active one from the start.
            AktivesGewerkViewModelAlt = _gewerke[0];
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public CadDocument CadDocument => _cadDocument;

        public MessageCollection HeizlastMessages { get; } = new MessageCollection();

        public IEnumerable<GewerkViewModelAlt> Gewerke => _gewerke;

        public GewerkViewModelAlt AktivesGewerkViewModelAlt
        {
            get => _aktivesGewerkViewModelAlt;
            set
            {
                if (_aktivesGewerkViewModelAlt == value)
                {
                    return;
                }

                _aktivesGewerkViewModelAlt = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsActive));
            }
        }

        /// <summary>Whether a trade of the tool bar is active.</summary>
        public bool IsActive => AktivesGewerkViewModelAlt != null;

        /// <summary>The Talrovel base of the heat-load document whose program runs for the drawing.</summary>
        public TalrovelBase TalrovelBase => GetGewerk<HeizlastGewerkViewModelAlt>()?.TalrovelBase;

        /// <summary>The project of the drawing.</summary>
        public Project Project => _cadDocument.EngineDocument.Project;

        public T GetGewerk<T>() where T : GewerkViewModelAlt
        {
            return _gewerke.OfType<T>().FirstOrDefault();
        }

        public bool HasGewerk<T>() where T : GewerkViewModelAlt
        {
            return GetGewerk<T>() != null;
        }

        /// <summary>
        /// Selects the drawing's objects among the given ones (those of another drawing are left alone).
        /// </summary>
        public void SelectObjects(IEnumerable<TalrovelSelectedObject> selectedObjects)
        {
            var documentGuid = _cadDocument.ObjectRepository.GetObject<CadDocumentGuid>("", true).Guid;
            var handles = selectedObjects
                .Select(selectedObject => selectedObject.Source as ObjectLink ?? ObjectLink.CreateObjectLink(selectedObject.ID))
                .Where(link => link.DocumentId == Guid.Empty || link.DocumentId == documentGuid)
                .Select(link => new CadHandle(link.ObjectId))
                .ToArray();
            _cadDocument.SetSelectedHandles(handles);
        }

        /// <summary>
        /// A drawing that has no material configuration yet gets one chosen, and the handler gets the default
        /// configurations of the choice, for the drawing's other trades.
        /// </summary>
        public void TryInitializeNewDocument(EventHandler<MaterialConfigurationEventArgs> initDefaultConfigurations)
        {
            if (GetCurrentConfiguration() != null)
            {
                return;
            }

            var materialConfiguration = CreateMaterialSelector().SelectMaterialConfiguration(out var defaultConfigurations);
            initDefaultConfigurations?.Invoke(this, new MaterialConfigurationEventArgs { MaterialConfiguration = materialConfiguration, DefaultConfigurations = defaultConfigurations });
        }

        public void SetDefaultMaterialConfigurations(MaterialConfigurationEventArgs args)
        {
            CreateMaterialSelector().SetDefaultMaterialConfigurations(args);
        }

        public void SelectMaterialConfiguration()
        {
            CreateMaterialSelector().SelectMaterialConfiguration(out _);
        }

        public MaterialConfiguration GetCurrentConfiguration()
        {
            return CreateMaterialSelector().GetCurrentConfiguration() ?? _materialConfiguration;
        }

        /// <summary>
        /// The heat-load trade's selector for this drawing: a drawing has no manufacturer parameters of its own, so
        /// its configuration is the one chosen for it.
        /// </summary>
        private MaterialSelector CreateMaterialSelector()
        {
            return new MaterialSelector(ServiceLocator.Resolve<IApplicationFolders>(), () => null, configuration => _materialConfiguration = configuration);
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
