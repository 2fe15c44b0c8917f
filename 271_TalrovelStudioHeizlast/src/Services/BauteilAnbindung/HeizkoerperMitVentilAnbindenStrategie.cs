/*
 * Connects radiators that lack a built-in valve to a pipe: it draws a branch from the radiator's
 * outside connection point to the nearest point on the pipe, splits the pipe there, and inserts a
 * fitting chosen by the pipe's layer. Every other entity falls through to the
 * MitStichleitungAnbindenStrategie base behaviour. ErstelleAnbindung rebuilds the layer-to-fitting
 * map from the options at the start of each call, and GetToAddSymbolId reads that map, so the map
 * only holds valid data after that first step.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Contracts;
using Talrovel.Core.BauteilLibrary.Model;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Core.EntityModel.Pipework.BauteilAnbindung;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.EntityModel.Pipework.Services;
using Talrovel.Studio.Hydraulic.Cad.SymbolLibrary;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Services.BauteilAnbindung
{
    public class HeizkoerperMitVentilAnbindenStrategie : MitStichleitungAnbindenStrategie
    {
        /// <summary>
        /// Component ids looked up in the symbol library when a fitting is inserted.
        /// </summary>
        private const string ThermostatventilL = "THERMOSTATVENTIL_L";
        private const string VvthermostatventilL = "VVTHERMOSTATVENTIL_L";
        private const string RuecklaufverschraubungFussventil = "RUECKLAUFVERSCHRAUBUNG_STATISCH";
        private readonly IComponentRepository _bauteilRepository;
        /// <summary>
        /// Filled by SetArmaturenMatrix and null until the first ErstelleAnbindung call. It maps
        /// the flow layer to a thermostat valve id and the return layer to the return fitting id.
        /// </summary>
        Dictionary<string, string> _armaturenMatrix;

        public HeizkoerperMitVentilAnbindenStrategie(IComponentRepository bauteilRepository) : base("Stichleitung mit Ventil") => _bauteilRepository = bauteilRepository;

        /// <summary>
        /// Returns true only when the entity has a non-blank OriginalSymbolId, the repository finds
        /// that component, and its symbol flags contain "buildinvalve". Any missing step gives
        /// false.
        /// </summary>
        bool HasEingebautesVentil(CadEntity bauteilEntity)
        {
            if (string.IsNullOrWhiteSpace(bauteilEntity.OriginalSymbolId)) { return false; }
            var symbolRegistrationRepository = _bauteilRepository;
            var symbolRegistration = symbolRegistrationRepository.TryGetComponent(new ComponentId(bauteilEntity.OriginalSymbolId));
            if (symbolRegistration == null) { return false; }
            return symbolRegistration.Symbol.Flags.Contains("buildinvalve");
        }

        /// <summary>
        /// Selects this strategy only for HeizkoerperEntity instances without a built-in valve.
        /// Radiators that have one, and all other entities, use the base strategy.
        /// </summary>
        private bool UseThisStrategie(CadEntity bauteilEntity)
        {
            if (bauteilEntity is HeizkoerperEntity heizkoerperEntity)
            {
                if (!HasEingebautesVentil(heizkoerperEntity)) { return true; };
            }
            return false;
        }

        public override bool CanConnect(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr,
            IComponentRepository bauteilRepository)
        {
            // The base check runs on the radiator's outside connection point, not on the raw
            // connector.
            if (!UseThisStrategie(anzubindenderAnschluss.ParentEntity)) return base.CanConnect(anzubindenderAnschluss, anzubindendesRohr, bauteilRepository);

            var heizkoerperEntity = (HeizkoerperEntity)anzubindenderAnschluss.ParentEntity;

            // Always false here, because UseThisStrategie only lets radiators without a built-in
            // valve through.
            var isBauteilMitEingabautemVentil = HasEingebautesVentil(anzubindenderAnschluss.ParentEntity);
            var connection = new CadEntityConnection() { ParentEntity = heizkoerperEntity, VerbindungsPunkt = heizkoerperEntity.GetOutsideConnection(anzubindenderAnschluss, isBauteilMitEingabautemVentil).VerbindungsPunkt };

            if (!base.CanConnect(connection, anzubindendesRohr, bauteilRepository)) { return false; }

            // Rejects the connection when the point on the pipe closest to the connector is the
            // connector itself, because a connector lying on the pipe leaves no room for a branch.
            return !(anzubindendesRohr.GetCadObject().As<Talrovel.Core.CadApi.GraphicPrimitives.CadLine>().LineSegment3d.GetClosestPointTo_(anzubindenderAnschluss.VerbindungsPunkt) - anzubindenderAnschluss.VerbindungsPunkt).IsZeroLength();
        }





        public override RohrsegmentEntity[] ErstelleAnbindung(CadEntityConnection anzubindenderAnschluss,
            RohrsegmentEntity anzubindendesRohr,
            Talrovel.Core.CadApi.IDrawing cadDocument,
            BauteilAnbindungsOptionen optionen,
            IComponentRepository bauteilRepository)
        {
            //Stichleitung anbinden

            SetArmaturenMatrix(optionen.IsVolumenstromRegulierventil);

            if (!UseThisStrategie(anzubindenderAnschluss.ParentEntity)) return base.ErstelleAnbindung(anzubindenderAnschluss, anzubindendesRohr, cadDocument, optionen, bauteilRepository);

            var heizkoerper = (HeizkoerperEntity)anzubindenderAnschluss.ParentEntity;
            var rohr = anzubindendesRohr.GetCadObject().As<Talrovel.Core.CadApi.GraphicPrimitives.CadLine>();

            var isMitVentilEingebaut = HasEingebautesVentil(heizkoerper);
            var outsideConnection = heizkoerper.GetOutsideConnection(anzubindenderAnschluss, isMitVentilEingebaut);
            // The branch ends where the pipe comes closest to the outside connection point.
            var naechsterPunktMitStichleitung = rohr.LineSegment3d.GetClosestPointTo_(outsideConnection.VerbindungsPunkt);

            var rohrSymbol = new RohrsegmentSymbol(outsideConnection.VerbindungsPunkt, naechsterPunktMitStichleitung, rohr.LayerID);
            rohrSymbol.DataEntity.IstAutomatischEingebaut = true;
            rohrSymbol.AddToDrawing(cadDocument);

            // The original pipe is split at the branch end. The piece returned here is the only
            // entity this method returns.
            var temp = OriginalLeitungAuftrennen(cadDocument, rohr, rohrSymbol.CadObject.As<Talrovel.Core.CadApi.GraphicPrimitives.CadLine>().EndPoint);

            // Yields null for a radiator with a built-in valve. Any layer other than the heating
            // flow or return layer makes the dictionary lookup throw KeyNotFoundException.
            string toAddSymbolId = GetToAddSymbolId(heizkoerper, rohr.LayerID);

            if (!string.IsNullOrEmpty(toAddSymbolId))
            {
                //symbolabstand auswählen
                var richtungsVektor = (outsideConnection.VerbindungsPunkt - anzubindenderAnschluss.VerbindungsPunkt).GetNormal();
                const double distanzHeizkoerper = 0.1;

                // Example: connector (0,0,0) and outside point (0,0.5,0) give direction (0,1,0)
                // and symbolStart (0,0.1,0). The flow segment then runs from (0,0.1,0) to
                // (0,0.5,0).
                var symbolStart = anzubindenderAnschluss.VerbindungsPunkt + distanzHeizkoerper * richtungsVektor;
                var toSymbolEnd = outsideConnection.VerbindungsPunkt;
                var vorlauf = new RohrsegmentSymbol(symbolStart, toSymbolEnd, rohr.LayerID);

                // When the outside point coincides with symbolStart the segment has no length, so
                // it is not drawn.
                if (!vorlauf.CadObject.As<Talrovel.Core.CadApi.GraphicPrimitives.CadLine>().IsZeroLength())
                {
                    vorlauf.DataEntity.IstAutomatischEingebaut = true;
                    vorlauf.AddToDrawing(cadDocument);
                }

                var drawingType = cadDocument.AsDrawing().EngineDocument.DrawingInfo.DrawingType;
                var component = BauteilLibrary.Instance.GetSymbol(new ComponentId(toAddSymbolId));
                var symbol = BauteilLibrary.Instance.CreateEntity(component, cadDocument, drawingType);

                (symbol as RohrnetzBaseEntity).IstAutomatischEingebaut = true;

                // The block reference is created on the radiator's layer, not on the pipe's layer.
                var cadSymbol = BauteilLibrary.Instance.GetCadBlockReference(component, heizkoerper.Layer, cadDocument, false);

                bool drehen = false;

                // Flow3d drawings with the valve on the right, and Heating2d drawings with the
                // valve on the left, take the rotated placement. All other combinations point the
                // symbol back toward the radiator and anchor it at the connector.
                if (drawingType == Core.CadApi.DrawingInfos.DrawingType.Flow3d &&
                    heizkoerper.VentilPosition == VentilPosition.Rechts)
                {
                    drehen = true;
                }
                if (drawingType == Core.CadApi.DrawingInfos.DrawingType.Heating2d &&
                    heizkoerper.VentilPosition == VentilPosition.Links)
                {
                    drehen = true;
                }

                if (drehen)
                {
                    cadSymbol.RotationZ = Talrovel.Core.CadApi.CadMath.GetRotation(new Vector2d(richtungsVektor.ToArray()));
                    cadSymbol.Position = symbolStart;
                }
                else
                {
                    cadSymbol.RotationZ = Talrovel.Core.CadApi.CadMath.GetRotation(new Vector2d(richtungsVektor.MultiplyBy(-1).ToArray()));
                    cadSymbol.Position = anzubindenderAnschluss.VerbindungsPunkt;
                }
                // The entity data is written into the block reference before that reference is
                // added to the document.
                symbol.Save(cadSymbol);

                cadDocument.CadObjects.Add(cadSymbol, true);
            }

            return new RohrsegmentEntity[] { temp };
        }

        /// <summary>
        /// Flow-rate regulating valve options select the VV thermostat valve for the flow layer.
        /// The return layer always gets the return fitting.
        /// </summary>
        private void SetArmaturenMatrix(bool isVolumenstromRegulierventil)
        {
            var toAddId = isVolumenstromRegulierventil ? VvthermostatventilL : ThermostatventilL;
            _armaturenMatrix = new Dictionary<string, string> { { RohrnetzLayers.HZ_VL.CadLayerID, toAddId }, { RohrnetzLayers.HZ_RL.CadLayerID, RuecklaufverschraubungFussventil }, };
        }

        /// <summary>
        /// Needs SetArmaturenMatrix to have run first, since it reads _armaturenMatrix.
        /// </summary>
        private string GetToAddSymbolId(HeizkoerperEntity heizkoerperEntity, string layerId)
        {
            var isMitVentilEingebaut = HasEingebautesVentil(heizkoerperEntity);
            if (isMitVentilEingebaut) { return null; }
            return _armaturenMatrix[layerId];
        }
    }
}
