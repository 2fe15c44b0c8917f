/*
 * Feeds the drawing's floors, vertical and horizontal components and symbols from the Heizlast
 * layers into the IDHCIPlan, then has the plan record them. A dirty flag is set by the provider's
 * CadObjectChanged event unless IgnoreChanges is on. It lets RegisterCadObjectsIfHaveBeenChanged
 * skip resending when nothing changed. Every path except Intersect sends inside an
 * AllLayersVisibleSection scope. IgnoreHeizlastDocumentChanges turns IgnoreChanges on for the
 * lifetime of a using block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.CadApi.CodeSections;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Pipework.GebaeudeModel;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Interface.DHCI;
using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Studio.Engine.Resolver;
using Talrovel.Studio.Heizlast.Commands.Gebäude;
using Talrovel.Studio.Heizlast.Contracts;
using Talrovel.Studio.Heizlast.Dhci;
using Talrovel.Studio.Heizlast.ExtensionMethods;
using Talrovel.Studio.Heizlast.ViewModels;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Horizontal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Daten;
using Talrovel.Studio.Heizlast.Errors;
using Talrovel.Studio.Heizlast.Services.Validation;
using System.Windows.Threading;
using Talrovel.Common.UiServices.Progress;
using Talrovel.Ui.Wpf;
using Talrovel.Messages.Contracts;

namespace Talrovel.Studio.Heizlast.Services.Erfassung
{
    public class HeizlastErfassung
    {
        private readonly HeizlastProvider _HeizlastProvider;
        readonly BuildingData _BuildingData;

        public IDHCIPlan Plan
        {
            get { return _HeizlastProvider.Plan; }
        }

        public BuildingData BuildingData
        {
            get { return _BuildingData; }
        }

        public bool IgnoreChanges { get; set; }

        /// <summary>
        /// Starts true, so the first RegisterCadObjectsIfHaveBeenChanged call always sends and
        /// registers; it is cleared only after RegisterAllBtls has run.
        /// </summary>
        private bool _IsCadObjectChanged = true;

        public HeizlastErfassung(HeizlastProvider heizlastProvider)
        {
            _HeizlastProvider = heizlastProvider;
            _HeizlastProvider.CadObjectChanged += this.CadObjectChanged;
            
            this._BuildingData = heizlastProvider.BuildingData;
        }

        /// <summary>
        /// While IgnoreChanges is true, change events are dropped and do not mark the plan for
        /// resending.
        /// </summary>
        internal void CadObjectChanged(object sender, EventArgs e)
        {
            if (IgnoreChanges)
            {
                return;
            }

            _IsCadObjectChanged = true;
        }

        private void SendEtagenPerformanceOptimized()
        {
            using (new AllLayersVisibleSection(_HeizlastProvider.CadDocument.Drawing))
            {
                this.SendEtagen();
            }
        }

        /// <summary>
        /// Clears the plan and sends only the floors, not other components, before recording the
        /// single DF component.
        /// </summary>
        internal void ErfasseHorizontalesBauteil(IDHCIObjDFBtl dhciHorizontalesBauteil)
        {
            this.Plan.Clear();
            this.SendEtagenPerformanceOptimized();
            this.Plan.RecordSingleDF(dhciHorizontalesBauteil);
        }

        internal bool ErfasseWand(WandEntity wand)
        {
            this.Plan.Clear();
            this.SendEtagenPerformanceOptimized();
            // Precondition: the active command must be a CreateBauteilCommand, since its options
            // supply the U-value short name passed to CreateDhciBtl.
            var uValueKurzbezeichnung = (ServiceLocator.Resolve<ICommandInterpreter>().ActiveCommand as CreateBauteilCommand).CommandOptions.
                UValueKurzBezeichnung;
            var dhciBtl = wand.CreateDhciBtl(this.Plan, uValueKurzbezeichnung);
            var resultOk = this.Plan.AddAndRecordSingleBtl(dhciBtl);
            return resultOk;
        }

        internal bool Erfassen(string createDeckenHandles, string createBodenHandles, IMessageCollection messageCollection)
        {
            using (new AllLayersVisibleSection(_HeizlastProvider.CadDocument.Drawing))
            {
                IsDAsGAsChanged = false;

                _HeizlastProvider.Init();
                // Floors, ceilings and roofs whose outline is no simple closed polygon are reported.
                ValidiereHorizontaleBauteileValidationRule.ValidateEntities(_HeizlastProvider.CadDocument.Drawing.GetEntityRepository().GetEntities(), messageCollection);

                // SendObjects clears the plan itself, so each RecordData call works on a freshly
                // sent set.
                this.SendObjects();
                bool isBibliothekRiss;
                var recordResult = this.Plan.RecordData(createDeckenHandles, createBodenHandles, true, out isBibliothekRiss);
                _HeizlastProvider.ActualizeSymbolsFromDhci();


                // When RecordData reports isBibliothekRiss, the messages gathered so far are
                // dropped and the send, record and actualize steps run a second time; the second
                // result replaces the first.
                if (isBibliothekRiss)
                {
                    messageCollection.Clear();
                    this.SendObjects();
                    recordResult = this.Plan.RecordData(createDeckenHandles, createBodenHandles, true, out isBibliothekRiss);
                    _HeizlastProvider.ActualizeSymbolsFromDhci();
                }

                _HeizlastProvider.HeizlastGewerkViewModelAlt.Viewer3dViewModel.RefreshAfterScan();

                return recordResult;
            }
        }

        /// <summary>
        /// Sends only the given horizontal components, without floors. It then records with
        /// "INTERSECT" in the createDeckenHandles position and null for the floor handles.
        /// </summary>
        internal void Intersect(IEnumerable<HorizontalesBauteilEntity> horizontaleEntities)
        {
            this.Plan.Clear();
            this.SendHorizontaleBauteile(horizontaleEntities);
            bool isBibliothekRiss;
            this.Plan.RecordData("INTERSECT", null, true, out isBibliothekRiss);
        }

        internal void RegisterBtl(IDHCIObjBtl dhciBauteil)
        {
            this.Plan.RegisterBtl(dhciBauteil);
        }

        internal void RegisterCadObjectsIfHaveBeenChanged(IExceptionalProgressIndicator progressIndicator)
        {
            if (!_IsCadObjectChanged)
            {
                return;
            }

            using (new AllLayersVisibleSection(_HeizlastProvider.CadDocument.Drawing))
            {
                this.SendObjects();
            }

            // Registration and clearing the dirty flag run through ExecuteInUiThread on
            // Dispatcher.CurrentDispatcher, the calling thread's dispatcher; if sending throws
            // first, the flag stays true.
            DispatcherExtensions.ExecuteInUiThread(Dispatcher.CurrentDispatcher, () =>
            {
                this.Plan.RegisterAllBtls();
                _IsCadObjectChanged = false;
            });
        }

        private void SendEtagen()
        {
            // Holds the largest absolute X or Y over all floor corners; for example, corners (3,
            // -2e7) and (5e6, 1) give 2e7, which exceeds 1e7 and raises the warning.
            var maximaleKoordinate = 0d;
            using (var building = new DrawnBuilding(_HeizlastProvider.CadDocument.Drawing))
            {
                foreach (var etage in building.EtagenEntities)
                {
                    // Reference point and corners go out with Z = 0. Height information comes from
                    // the floor height, slab thickness and GetHoeheFussbodenOberkante, computed
                    // against BuildingData's BezugsGeschossnummer and
                    // BezugsHoeheFussbodenOberkante.
                    this.Plan.AddEtage(
                        etage.Handle,
                        etage.FloorNr,
                        etage.LocalizedEntityTypeName,
                        etage.GetHeizlastGeschoßHöhe(building),
                        etage.GetHeizlastDeckendicke(building),
                        building.GetHoeheFussbodenOberkante(etage.FloorNr, this.BuildingData.BezugsGeschossnummer, this.BuildingData.BezugsHoeheFussbodenOberkante),
                        etage.ReferencePoint.X,
                        etage.ReferencePoint.Y,
                        0
                    );

                    foreach (var punkt in etage.Eckpunkte)
                    {
                        this.Plan.AddPoint(etage.Handle, punkt.X, punkt.Y, 0);
                        maximaleKoordinate = Math.Max(maximaleKoordinate, Math.Max(Math.Abs(punkt.X), Math.Abs(punkt.Y)));
                    }
                }
            }

            if (maximaleKoordinate > 1e7)
            {
                HaustechnikContext.Instance.HaustechnikToolbarViewModel.HeizlastMessages.Add(
                    new HeizlastMessage("Es wurden Objekte erfasst, die sehr weit vom Ursprung entfernt sind. Bitte verschieben Sie die Objekte in die Nähe des Ursprungs.",
                                        "MSG_AbstandUrsprungWarnung", MessageLevel.Warning), true);
            }
        }

        private void SendHorizontaleBauteile(IEnumerable<HorizontalesBauteilEntity> horizontaleBauteile)
        {
            foreach (var horizontalBauteil in horizontaleBauteile)
            {
                // The third argument is "-" for an Abzugsfläche component and empty otherwise. The
                // boolean is true only for PrimaerDachEntity and PrimaerGaubeEntity. Unlike floors
                // and vertical components, these corners keep their Z.
                this.Plan.AddHorizontalBtl(horizontalBauteil.Handle,
                    horizontalBauteil.Type.ToString(),
                    horizontalBauteil.Abzugsfläche ? "-" : "",
                    "", horizontalBauteil is PrimaerDachEntity || horizontalBauteil is PrimaerGaubeEntity,
                    "");
                foreach (var punkt in horizontalBauteil.GetBauteilEckPunkte())
                {
                    this.Plan.AddPoint(horizontalBauteil.Handle, punkt.X, punkt.Y, punkt.Z);
                }
            }
        }

        private void SendObjects()
        {
            this.Plan.Clear();

            // Only entities on the layers specific to GewerkId.HH are collected; ToArray
            // enumerates the repository once for the four OfType filters below.
            var allHeizlastLayers = LogicalLayers.Instance.GetGewerkSpecificLayers(GewerkId.HH, false).Select(
                layer => layer.CadLayerID).ToArray();
            var entities = _HeizlastProvider.CadDocument.Drawing.GetEntityRepository().
                GetEntities(null, allHeizlastLayers).ToArray();

            // Floors are sent first, then vertical and horizontal components, then symbols.
            this.SendEtagen();
            this.SendVertikaleBauteile(entities.OfType<VertikalesBauteilEntity>());
            this.SendHorizontaleBauteile(entities.OfType<HorizontalesBauteilEntity>());
            this.SendSymbols(entities.OfType<GebäudeDatenEntity>());
        }

        private void SendSymbols(IEnumerable<GebäudeDatenEntity> symbole)
        {
            foreach (var symbol in symbole)
            {
                var position = symbol.GetPosition();
                this.Plan.AddSymbol(symbol.Handle, symbol.SymbolId, position.X, position.Y, 0);
                var localDirectionPoint = symbol.GetLocalDirectionPoint();
                // A symbol without a local direction point sends only its position; otherwise that
                // point is converted to absolute coordinates and added under the symbol's handle.
                if (localDirectionPoint != null)
                {
                    var globalPoint = symbol.GetAbsolutePosition(localDirectionPoint.Value);
                    this.Plan.AddPoint((string) symbol.Handle, globalPoint.X, globalPoint.Y, 0);
                }
            }
        }

        private void SendVertikaleBauteile(IEnumerable<VertikalesBauteilEntity> vertikaleBauteile)
        {
            foreach (var vertikalerbauteil in vertikaleBauteile)
            {
                this.Plan.AddVerticalBtl(vertikalerbauteil.Handle, vertikalerbauteil.Type.ToString(), vertikalerbauteil.Abzugsfläche ? "-" : "");
                try
                {
                    foreach (var punkt in vertikalerbauteil.GetBauteilEckPunkte())
                    {
                        this.Plan.AddPoint(vertikalerbauteil.Handle, punkt.X, punkt.Y, 0);
                    }
                }
                catch (NullReferenceException)
                {
                }
            }
        }

        public bool IsDAsGAsChanged { get; set; }
    }

    public class IgnoreHeizlastDocumentChanges : IDisposable
    {
        private readonly HeizlastErfassung _HeizlastErfassung;

        /// <summary>
        /// Precondition: the active Gewerk view model must be a HeizlastGewerkViewModelAlt. Create
        /// this in a using block so Dispose switches IgnoreChanges back off.
        /// </summary>
        public IgnoreHeizlastDocumentChanges()
        {
            _HeizlastErfassung = (ServiceLocator.Resolve<IHaustechnikContext>().AktivesGewerkViewModelAlt as HeizlastGewerkViewModelAlt).HeizlastProvider.Erfassung;
            _HeizlastErfassung.IgnoreChanges = true;
        }

        public void Dispose()
        {
            _HeizlastErfassung.IgnoreChanges = false;
        }
    }
}
