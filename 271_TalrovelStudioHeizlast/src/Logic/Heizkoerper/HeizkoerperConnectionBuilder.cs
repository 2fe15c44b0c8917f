/*
 * Builds the plan connection points of a radiator, placing a Vorlauf and a Rücklauf point at or
 * near the x1 and x2 ends. A T6HeizkoerperSymbol always uses a fixed layout. Other symbols choose
 * a layout from AnschlussArt, and within it from VentilPosition. Each point becomes a small
 * CadCircle on the VL or RL logical layer, added to the given block. It also becomes a
 * CadEntityConnection stored in the builder. After every point the entity's Connections array is
 * replaced with all connections gathered so far. Ids follow creation order, so the order of the
 * Create calls determines them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic.Heizkoerper;
using Talrovel.Core.EntityModel.Pipework.Entities;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Studio.Heizlast.Symbole;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Logic.Heizkoerper
{
    public class HeizkoerperConnectionBuilder
    {
        /// <summary>
        /// These values double as logical-layer keys and as the comma-separated list of layers a
        /// connection accepts.
        /// </summary>
        [XmlIgnore]
        internal const string ConnectionLayerRuecklauf = "RL";

        [XmlIgnore]
        internal const string ConnectionLayerVorlauf = "VL";

        /// <summary>
        /// Base height of every connection; top connections add the radiator height divided by
        /// 1000, so Hoehe 600 gives 0.2 + 0.6 = 0.8.
        /// </summary>
        private const double ConnectionPlanZPosition = 0.2;

        private readonly HeizkoerperEntity _heizkoerperEntity;

        private readonly HeizkoerperSymbol _heizkoerperSymbol;

        private readonly List<CadEntityConnection> _connections = new List<CadEntityConnection>();

        public HeizkoerperConnectionBuilder(HeizkoerperEntity heizkorperEntity, HeizkoerperSymbol heizkoeperSymbol)
        {
            _heizkoerperEntity = heizkorperEntity;
            _heizkoerperSymbol = heizkoeperSymbol;
        }

        public void AddConnectionsForPlan(CadBlock cadBlock, double x1, double x2, bool einseitigUebereinander = false)
        {
            // Checked before AnschlussArt, so a T6 symbol ignores both the connection type and the
            // valve side.
            if (_heizkoerperSymbol is T6HeizkoerperSymbol)
            {
                AddConnectionsForPlanT6(cadBlock, x1, x2);
                return;
            }

            // An AnschlussArt other than these three adds no connections.
            switch (_heizkoerperEntity.AnschlussArt)
            {
                case AnschlussArt.Einseitig:
                    AddConnectionsForPlanEinseitig(cadBlock, x1, x2, einseitigUebereinander);
                    break;

                case AnschlussArt.Wechselseitig:
                    AddConnectionsForPlanWechselseitig(cadBlock, x1, x2);
                    break;

                case AnschlussArt.Reitend:
                    AddConnectionsForPlanReitend(cadBlock, x1, x2);
                    break;
            }
        }

        private void AddConnectionsForPlanEinseitig(
            CadBlock cadBlock,
            double x1,
            double x2,
            bool uebereinander)
        {
            // Stacked: both points share the valve-side x, with Rücklauf at y 0.05 and a top
            // Vorlauf at y -0.05. Otherwise both sit at base height along x.
            if (uebereinander)
            {
                if (_heizkoerperEntity.VentilPosition == VentilPosition.Links)
                {
                    CreateRuecklaufConnection(cadBlock, x1, 0.05);
                    CreateVorlaufConnection(cadBlock, x1, -0.05, true);
                }
                else
                {
                    CreateRuecklaufConnection(cadBlock, x2, 0.05);
                    CreateVorlaufConnection(cadBlock, x2, -0.05, true);
                }
            }
            else
            {
                if (_heizkoerperEntity.VentilPosition == VentilPosition.Links)
                {
                    // Example with x1 = 0: Rücklauf at 0.05 and Vorlauf at 0.15, so Rücklauf gets
                    // Id 1 here.
                    CreateRuecklaufConnection(cadBlock, x1 + 0.05, 0.0);
                    CreateVorlaufConnection(cadBlock, x1 + 0.15, 0.0, false);
                }
                else
                {
                    CreateRuecklaufConnection(cadBlock, x2 - 0.05, 0.0);
                    CreateVorlaufConnection(cadBlock, x2 - 0.15, 0.0, false);
                }
            }
        }

        private void AddConnectionsForPlanWechselseitig(CadBlock cadBlock, double x1, double x2)
        {
            if (_heizkoerperEntity.VentilPosition == VentilPosition.Links)
            {
                // Top Vorlauf on the valve side and Rücklauf at the opposite end; Vorlauf is
                // created first here, so it gets Id 1.
                CreateVorlaufConnection(cadBlock, x1, 0.0, true);
                CreateRuecklaufConnection(cadBlock, x2, 0.0);
            }
            else
            {
                CreateVorlaufConnection(cadBlock, x2, 0.0, true);
                CreateRuecklaufConnection(cadBlock, x1, 0.0);
            }
        }

        private void AddConnectionsForPlanReitend(CadBlock cadBlock, double x1, double x2)
        {
            if (_heizkoerperEntity.VentilPosition == VentilPosition.Links)
            {
                // Same end assignment as Wechselseitig, but the Vorlauf stays at base height.
                CreateVorlaufConnection(cadBlock, x1, 0.0, false);
                CreateRuecklaufConnection(cadBlock, x2, 0.0);
            }
            else
            {
                CreateVorlaufConnection(cadBlock, x2, 0.0, false);
                CreateRuecklaufConnection(cadBlock, x1, 0.0);
            }
        }

        private void AddConnectionsForPlanT6(CadBlock cadBlock, double x1, double x2)
        {
            // Vorlauf at x1 and Rücklauf at x2, both at base height, whichever side the valve is
            // on.
            CreateVorlaufConnection(cadBlock, x1, 0.0, false);
            CreateRuecklaufConnection(cadBlock, x2, 0.0);
        }

        private void CreateVorlaufConnection(CadBlock cadBlock, double x, double y, bool topPosition)
        {
            var z = topPosition ? ConnectionPlanZPosition + _heizkoerperEntity.Hoehe / 1000d : ConnectionPlanZPosition;
            cadBlock.Add(CreateConnection(new Point3d(x, y, z), ConnectionLayerVorlauf, Direction.Input));
        }

        private void CreateRuecklaufConnection(CadBlock cadBlock, double x, double y)
        {
            cadBlock.Add(CreateConnection(new Point3d(x, y, ConnectionPlanZPosition), ConnectionLayerRuecklauf,
                Direction.Output));
        }

        public CadCircle CreateConnection(Point3d position, string layer, Direction direction)
        {
            var cadCircle = new CadCircle(position, 0.01);
            // Any other layer string gets an empty name; the layer must still be a registered key
            // for the lookup below.
            var connectionName = layer == ConnectionLayerVorlauf
                ? "Vorlauf"
                : layer == ConnectionLayerRuecklauf
                    ? "Rücklauf"
                    : string.Empty;
            _connections.Add(new CadEntityConnection
            {
                ConnectionName = connectionName,
                AnschliessbareLayer = layer.Split(','),
                Direction = direction,
                Id = (byte)(_connections.Count + 1),
                RelativerVerbindungsPunkt = position,
                ParentEntity = _heizkoerperEntity
            });
            // A new array after every point, so the entity always holds every connection this
            // builder has created so far.
            _heizkoerperEntity.Connections = _connections.ToArray();
            cadCircle.LayerID = LogicalLayers.Instance[layer].CadLayerID;
            return cadCircle;
        }
    }
}
