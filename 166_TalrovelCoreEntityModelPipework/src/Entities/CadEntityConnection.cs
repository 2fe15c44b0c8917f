/*
 * Models one connection point of a pipe-network entity. Its position is stored relative to the
 * parent's CAD object and turned into drawing coordinates through that object's matrix, so
 * ParentEntity must be set before VerbindungsPunkt, LayerID, the search methods or the layer
 * checks are used. A lowercased list of connectable layer names, in which "all" and "self" have
 * special meaning, drives the compatibility checks. GetBoundingBox defines the small area in which
 * the parent's repository is searched for touching pipes and entities, and Direction is converted
 * to and from the text values "in", "out" and "NEUTRAL".
 */
using System.Xml.Serialization;

using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.CadApi.TeighaExtensions;
using Talrovel.Core.EntityModel.Pipework.GewerkModel;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Beschriftung;
using Teigha.Geometry;

namespace Talrovel.Core.EntityModel.Pipework.Entities
{
    [Serializable]
    public class CadEntityConnection
    {
        /// <summary>
        /// Starts empty rather than null, so the getter returns an empty array until a list is set,
        /// and the checks treat that as "connects to anything".
        /// </summary>
        private string[] _anschliessbareLayer = new string[] {};

        /// <summary>
        /// Point in the parent CAD object's local coordinates; it is excluded from XML and
        /// serialized through InternalPosition instead.
        /// </summary>
        [XmlIgnore]
        public Point3d RelativerVerbindungsPunkt { get; set; }

        /// <summary>
        /// The getter applies the parent's transform matrix and the setter applies its inverse.
        /// Assigning a drawing point and reading it back gives the same point, and moving or
        /// rotating the parent moves the connection with it.
        /// </summary>
        [XmlIgnore]
        public Point3d VerbindungsPunkt
        {
            get
            {
                return RelativerVerbindungsPunkt.TransformBy(ParentEntity.GetCadObject().Matrix);
            }
            set
            {
                RelativerVerbindungsPunkt = value.TransformBy(ParentEntity.GetCadObject().Matrix.Inverse());
            }
        }
        /// <summary>
        /// Array form of RelativerVerbindungsPunkt, so the local position survives XML
        /// serialization; the setter builds a Point3d from the array.
        /// </summary>
        [Browsable(false)]
        public double[] InternalPosition
        {
            get
            {
                return RelativerVerbindungsPunkt.ToArray();
            }
            set
            {
                RelativerVerbindungsPunkt = new Point3d(value);
            }
        }
        [Category("Technische Daten")]
        public double GeodaetischeHoehe { get; set; }
        [Category("Technische Daten")]
        public Direction Direction { get; set; }
        /// <summary>
        /// Stored as a byte, so connection numbers range from 0 to 255.
        /// </summary>
        [Browsable(false)]
        public byte Id { get; set; }
        [Browsable(false)]
        public string ConnectionName { get; set; }

        [Category("Technische Daten")]
        public string[] AnschliessbareLayer
        {
            get
            {
                return _anschliessbareLayer;
            }
            set
            {
                // Each entry is lowercased, so matches against "all", "self" and lowercased
                // Talrovel layer IDs work whatever casing the input had.
                _anschliessbareLayer = value.Select(l => l.ToLower()).ToArray();
            }
        }

        /// <summary>
        /// Resolves a CAD layer ID only when the list names exactly one layer. "self" gives the
        /// parent's own layer, and any other name is looked up among the logical layers to give its
        /// CadLayerID. An unknown name, "all", an empty list or several entries give an empty
        /// string.
        /// </summary>
        public string LayerID
        {
            get
            {
                if(AnschliessbareLayer.Contains("all") || AnschliessbareLayer.Length != 1)
                {
                    return string.Empty;
                }

                if(AnschliessbareLayer.Contains("self"))
                {
                    return ParentEntity.GetCadObject().LayerID;
                }

                var logLayer = LogicalLayers.Instance[AnschliessbareLayer.First()];
                if (logLayer == null)
                {
                    return string.Empty;
                }

                return logLayer.CadLayerID;
            }
        }

        [XmlIgnore()]
        [Browsable(false)]
        public CadEntity ParentEntity { get; set; }

        /// <summary>
        /// True when GetConnectedEntities finds at least one entity; matchLayer is passed through
        /// to switch on the layer compatibility filter.
        /// </summary>
        public bool IsConnected(bool matchLayer = false)
        {
            return GetConnectedEntities(matchLayer).Any();
        }

        /// <summary>
        /// Asks the repository for pipe segments inside the search box on the given layers and
        /// drops the parent itself by handle. A segment is kept only when its line's start or end
        /// point lies inside the box, so a pipe that merely passes through the box is not returned.
        /// The query is lazy and runs again on each enumeration.
        /// </summary>
        public virtual IEnumerable<RohrsegmentEntity> GetConnectedRohre(params string[] searchedLayers)
        {
            var boundingBox = GetBoundingBox();
            return from item in ParentEntity.EntityRepository.GetEntities<RohrsegmentEntity>(boundingBox, searchedLayers)
                    select new{ item, cadline = item.GetCadObject() as CadLine}
                   into a
                   where ParentEntity.Handle != a.cadline.Handle
                   && (boundingBox.Contains(a.cadline.StartPoint) || boundingBox.Contains(a.cadline.EndPoint))
                   select a.item;
        }

        /// <summary>
        /// Collects the entities in the search box, skipping the parent and any entity whose CAD
        /// layer has no logical layer. It keeps those that own a connection whose drawing point
        /// equals this one under Point3dComparer.
        /// </summary>
        public virtual IEnumerable<RohrnetzBaseEntity> GetConnectedEntities(bool matchLayer = false)
        {
            var p3DComparer = new Point3dComparer();

            var boundingBox = GetBoundingBox();
            var alleEntitiesInSuchbox = ParentEntity.EntityRepository.GetEntities(boundingBox).OfType<RohrnetzBaseEntity>().ToArray();
            var connectedEntities = new List<RohrnetzBaseEntity>();
            foreach(var e in alleEntitiesInSuchbox)
            {
                var h = e.GetCadObject();
                if(ParentEntity.Handle == h.Handle)
                {
                    continue;
                }

                var l = e.GetCadObject();
                if (LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(l.LayerID) == null)
                {
                    continue;
                }

                if(e.Connections.Select(i => i.VerbindungsPunkt).ToArray().Contains(VerbindungsPunkt, p3DComparer))
                {
                    connectedEntities.Add(e);
                }
            }

            var filteredList = new List<RohrnetzBaseEntity>();
            // With matchLayer, an entity stays if any of its connections passes
            // CanConnectToConnection, not only the connection at the shared point; the break adds
            // each entity at most once.
            if (matchLayer)
            {
                foreach (var connectedEntity in connectedEntities)
                {
                    foreach (var connection in connectedEntity.Connections)
                    {
                        if (CanConnectToConnection(connection))
                        {
                            filteredList.Add(connectedEntity);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Without matchLayer, the unfiltered list is returned as it is.
                filteredList = connectedEntities;
            }

            return filteredList;
        }

        public virtual BoundingBox GetBoundingBox()
        {
            // The search box side is sqrt(2) × 0.02 ≈ 0.0283 drawing units in both width and
            // height, built from VerbindungsPunkt; points that fall inside it count as coinciding
            // for GetConnectedRohre.
            var suchboxHalbeMasserSeite = 0.02;
            var suchboxGanzeMasserSeite = Math.Sqrt(2) * suchboxHalbeMasserSeite;
            var box = new BoundingBox(VerbindungsPunkt, suchboxGanzeMasserSeite, suchboxGanzeMasserSeite);
            return box;
        }

        /// <summary>
        /// The rules run in order. An empty list or "all" accepts any pipe, and "self" accepts a
        /// pipe on the parent's own CAD layer. Otherwise the pipe's CAD layer must map to a logical
        /// layer whose lowercased TalrovelID is in the list, and a pipe on an unmapped layer is
        /// rejected.
        /// </summary>
        public bool CanConnectToRohr(RohrsegmentEntity rohr)
        {
            if(AnschliessbareLayer == null || AnschliessbareLayer.Length == 0)
            {
                return true;
            }

            if (AnschliessbareLayer.Contains("all"))
            {
                return true;
            }

            if (AnschliessbareLayer.Contains("self") && ParentEntity.GetCadObject().LayerID == rohr.GetCadObject().LayerID)
            {
                return true;
            }

            var logLayer = LogicalLayers.Instance.TryGetLogicalLayerByCadLayerId(rohr.GetCadObject().LayerID);
            if(logLayer == null)
            {
                return false;
            }

            if (AnschliessbareLayer.Contains(logLayer.TalrovelID.ToString().ToLower()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Applies the same rules to a bare CAD layer ID. The "self" test compares LayerID
        /// case-insensitively, and LayerID yields the parent's layer only when "self" is the sole
        /// entry. The converted Talrovel ID is matched in lowercase.
        /// </summary>
        public bool CanConnectToLayer(string cadLayerId)
        {
            var talrovelLayerId = LogicalLayers.TryCadIdToTalrovelId(cadLayerId).ToString().ToUpper();

            if (AnschliessbareLayer.Length == 0 || AnschliessbareLayer.Contains("all"))
            {
                return true;
            }

            if (AnschliessbareLayer.Contains("self") && string.Compare(LayerID, cadLayerId, true ) == 0)
            {
                return true;
            }

            if (AnschliessbareLayer.Contains(talrovelLayerId.ToLower()))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares the lists of two connections. An empty list or "all" here accepts any partner,
        /// and "self" here requires the partner to list this parent's Talrovel layer ID. Otherwise
        /// the partner's entries are walked in order: an entry containing "all" accepts, an entry
        /// containing "self" decides at once by whether this list holds the partner parent's layer
        /// ID, and any shared entry accepts. A partner with an empty list is rejected in this
        /// branch.
        /// </summary>
        public bool CanConnectToConnection(CadEntityConnection cadEntityConnection)
        {
            if (AnschliessbareLayer == null || AnschliessbareLayer.Length == 0)
            {
                return true;
            }

            if (AnschliessbareLayer.Contains("all"))
            {
                return true;
            }

            if (AnschliessbareLayer.Contains("self"))
            {
                var talrovelLayerId = LogicalLayers.TryCadIdToTalrovelId(ParentEntity.GetCadObject().LayerID).ToString().ToLower();
                return cadEntityConnection.AnschliessbareLayer.Contains(talrovelLayerId);
            }
            else
            {
                foreach (var item in cadEntityConnection.AnschliessbareLayer)
                {
                    // string.Contains is a substring test, so any entry whose text includes "all"
                    // or "self" takes these branches.
                    if (item.Contains("all"))
                    {
                        return true;
                    }

                    if (item.Contains("self"))
                    {
                        var talrovelLayerId = LogicalLayers.TryCadIdToTalrovelId(cadEntityConnection.ParentEntity.GetCadObject().LayerID).ToString().ToLower();
                        return AnschliessbareLayer.Contains(talrovelLayerId);
                    }
                    else
                    {
                        if (AnschliessbareLayer.Contains(item))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }


        /// <summary>
        /// The given names are compared exactly as passed, so callers must supply them in lowercase
        /// to match the stored list. "self" accepts when the parent's Talrovel layer ID is among
        /// them; otherwise any overlap accepts.
        /// </summary>
        public bool CanConnectToOnOfThisLayers(params string[] layer)
        {
            var result = false;
            if (AnschliessbareLayer == null || AnschliessbareLayer.Length == 0)
            {
                result = true;
            }
            else if (AnschliessbareLayer.Contains("all"))
            {
                result = true;
            }
            else
            {
                if (AnschliessbareLayer.Contains("self"))
                {
                    if (layer.Contains(LogicalLayers.TryCadIdToTalrovelId(ParentEntity.GetCadObject().LayerID).ToString().ToLower()))
                    {
                        result = true;
                        return result;
                    }
                }

                foreach (var item in AnschliessbareLayer)
                {
                    if (layer.Contains(item))
                    {
                        result = true;
                        break;
                    }
                }
            }

            return result;
        }

        public void SetConnectionTypeFromDpni(string connectionType)
        {
            // The match ignores case: "IN" gives Input, "Out" gives Output, and anything else,
            // including "NEUTRAL", gives Neutral.
            switch (connectionType.ToLower())
            {
                case "in":
                    Direction = Direction.Input;
                    break;
                case "out":
                    Direction = Direction.Output;
                    break;
                default:
                    Direction = Direction.Neutral;
                    break;
            }
        }

        /// <summary>
        /// Inverse of SetConnectionTypeFromDpni. Neutral is written as uppercase "NEUTRAL", which
        /// reads back as Neutral through the default branch.
        /// </summary>
        public string GetConnectionTypeForDpni()
        {
            switch (Direction)
            {
                case Direction.Output:
                    return "out";
                case Direction.Input:
                    return "in";
                default:
                    return "NEUTRAL";
            }
        }

        public override string ToString()
        {
            // LayerID is empty for "all" or for lists with several entries, which gives for
            // example "Connection 2 ()".
            return string.Format("Connection {0} ({1})", Id, LayerID);
        }
    }
}
