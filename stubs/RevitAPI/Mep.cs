// Stand-in for the Revit API (RevitAPI.dll): MEP connectors and fittings, piping systems, flexible
// pipes, parameter bindings, levels and rooms with their boundaries, as the UPW converter reads them.
using System.Collections.Generic;
using Autodesk.Revit.DB.Plumbing;

namespace Autodesk.Revit.DB
{
    public enum Domain
    {
        DomainUndefined,
        DomainHvac,
        DomainElectrical,
        DomainPiping
    }

    public enum ConnectorType
    {
        Invalid,
        End,
        Curve,
        Physical,
        Logical
    }

    public enum FlowDirectionType
    {
        Bidirectional,
        In,
        Out
    }

    public enum PartType
    {
        Undefined,
        Normal,
        Elbow,
        Tee,
        Transition,
        Cross,
        Cap,
        MultiPort,
        Jog
    }

    public enum StorageType
    {
        None,
        Integer,
        Double,
        String,
        ElementId
    }

    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_PipeCurves,
        OST_PipeFitting,
        OST_PipeAccessory,
        OST_PlumbingFixtures,
        OST_MechanicalEquipment,
        OST_Rooms,
        OST_Areas
    }

    /// <summary>
    /// A connection point of a pipe, fitting or family; the position is in feet.
    /// </summary>
    public class Connector
    {
        public Connector(int id, XYZ origin, Domain domain = Domain.DomainPiping)
        {
            Id = id;
            Origin = origin;
            Domain = domain;
        }

        public int Id { get; }
        public XYZ Origin { get; set; }
        public Domain Domain { get; }
        public ConnectorType ConnectorType { get; set; } = ConnectorType.End;
        public FlowDirectionType AssignedFlowDirection { get; set; }
        public PipeSystemType PipeSystemType { get; set; }
        public string Description { get; set; } = "";
    }

    public class ConnectorSet : List<Connector>
    {
        public int Size => Count;
    }

    public class ConnectorManager
    {
        public ConnectorSet Connectors { get; } = new ConnectorSet();
    }

    public class MEPModel
    {
        public ConnectorManager ConnectorManager { get; } = new ConnectorManager();
    }

    public class Location
    {
    }

    public class LocationPoint : Location
    {
        public LocationPoint(XYZ point)
        {
            Point = point;
        }

        public XYZ Point { get; }
    }

    public class ElementBinding
    {
    }

    public class InstanceBinding : ElementBinding
    {
    }

    /// <summary>
    /// The project parameters of a document by their definition name; an unbound definition gives null.
    /// </summary>
    public class BindingMap
    {
        private readonly Dictionary<string, ElementBinding> _bindings = new Dictionary<string, ElementBinding>();

        public ElementBinding this[Definition definition] => _bindings.TryGetValue(definition.Name, out var binding) ? binding : null;

        public bool Insert(Definition definition, ElementBinding binding)
        {
            _bindings[definition.Name] = binding;
            return true;
        }
    }

    public class Level : Element
    {
        public double Elevation { get; set; }
    }

    public enum SpatialElementBoundaryLocation
    {
        Finish,
        Center
    }

    public class SpatialElementBoundaryOptions
    {
        public SpatialElementBoundaryLocation SpatialElementBoundaryLocation { get; set; }
    }

    public class BoundarySegment
    {
        private readonly Curve _curve;

        public BoundarySegment(Curve curve)
        {
            _curve = curve;
        }

        public Curve GetCurve() => _curve;
    }

    public class SpatialElement : Element
    {
        public string Number { get; set; } = "";

        /// <summary>
        /// The closed loops of the element, the outer loop first.
        /// </summary>
        public IList<IList<BoundarySegment>> Boundary { get; } = new List<IList<BoundarySegment>>();

        public IList<IList<BoundarySegment>> GetBoundarySegments(SpatialElementBoundaryOptions options) => Boundary;
    }
}

namespace Autodesk.Revit.DB.Architecture
{
    public class Room : SpatialElement
    {
        public Level Level { get; set; }

        /// <summary>
        /// Area in square feet.
        /// </summary>
        public double Area { get; set; }

        /// <summary>
        /// Height above the level in feet.
        /// </summary>
        public double UnboundedHeight { get; set; }
    }
}

namespace Autodesk.Revit.DB.Mechanical
{
    public class MechanicalFitting : MEPModel
    {
        public PartType PartType { get; set; }
    }
}

namespace Autodesk.Revit.DB.Plumbing
{
    public enum PipeSystemType
    {
        UndefinedSystemType,
        SupplyHydronic,
        ReturnHydronic,
        DomesticHotWater,
        DomesticColdWater,
        Sanitary,
        Vent,
        OtherPipe,
        Fitting
    }

    /// <summary>
    /// A piping system with the pipes, flexible pipes, fittings and families of its network.
    /// </summary>
    public class PipingSystem : Element
    {
        public ElementSet PipingNetwork { get; } = new ElementSet();
    }

    public class FlexPipe : Element
    {
        public ConnectorManager ConnectorManager { get; } = new ConnectorManager();

        /// <summary>
        /// The points of the pipe's path from its start to its end, in feet.
        /// </summary>
        public IList<XYZ> Points { get; set; } = new List<XYZ>();
    }
}
