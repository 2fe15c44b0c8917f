namespace Talrovel.Api.Upw.Ui.Contracts
{
    /// <summary>
    /// A symbol that the CAD view asks its host to fill, through the CreateSymbolDefinition event, with the geometry
    /// and connections of the library component ComponentId.
    /// </summary>
    public interface IUpwSymbolDefinition
    {
        string ComponentId { get; }
        SymbolKind SymbolKind { get; }
        void SetComponentName(string name);
        void SetUpwSymbolType(UpwSymbolType upwSymbolType);
        void AddLine(Point3D startpoint, Point3D endPoint);
        void AddRectangle(Point3D insertionPoint, double width, double heigth);
        void AddCircle(Point3D insertionPoint, double width, double heigth);
        void AddArc(Point3D insertionPoint, double radius, double startAngle, double endAngle);
        void AddSolid(Point3D[] points);
        void AddConnection(string id, Point3D point);
        void Add3DObject(Point3D insertionPt, Point3D[] vertexList, int[] faceList, double rotation, Point3D XYZscales,
            System.Windows.Media.Media3D.Vector3D extrusionVector);
    }
}
