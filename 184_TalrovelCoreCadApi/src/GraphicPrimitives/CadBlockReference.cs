/*
 * Places a CadBlock in the drawing through one transformation matrix, from which position,
 * rotations and scales are read and to which they are written. Setters compose new matrices onto
 * it, and each rotation setter first undoes the current angle before applying the new one. The
 * bounding box and point tests go through the referenced block's objects mapped by that matrix.
 * Adapter scaling runs InitScaleData, then MultiplyScaleData or DivideScaleData, then
 * AssignScaleData on a matrix copy kept in ScaleData.
 */
namespace Talrovel.Core.CadApi.GraphicPrimitives
{
  using System;
  using System.Text;

  using Talrovel.Core.CadApi.TeighaExtensions;

  using Teigha.Colors;
  using Teigha.DatabaseServices;
  using Teigha.Geometry;

  using VectorDraw.Geometry;

  using TDb = Teigha.DatabaseServices;


  public class CadBlockReference : CadGraphicObject, ISupportsFiltering, IRotateableObject
  {

    public const CadObjectType CADOBJECT_TYPE = CadObjectType.BlockRef;
    public CadBlockReference.ScaleData _scaleData;

    #region Public Properties

    public override Point3d CenterPoint { get { return this.Position;  } }

    public bool HasAttributes { get; set; }
    public Point3d Position
    {
      get
      {
        // The position is the translation part of the matrix.
        return new Point3d(Matrix.Translation.ToArray());
      }
      set
      {
        this.Matrix = this.Matrix.TranslateTo(value);
      }
    }

    public CadBlock ReferencedBlock { get; set; }

    public string ReferencedBlockName { get; set; }

    public bool IsXref { get; set; }

    public double RotationX
    {
      get
      {
        return Globals.RadiansToDegrees(this.Matrix.GetRotationX());
      }
      set
      {
        // Undoing the current angle before adding the new one makes the value absolute: setting 45
        // when it reads 30 first turns by -30, then by 45.
        this.RemoveRotationX();
        this.AddRotationX(value);
      }
    }

    public double RotationY
    {
      get
      {
        return Globals.RadiansToDegrees(this.Matrix.GetRotationY());
      }
      set
      {
        this.RemoveRotationY();
        this.AddRotationY(value);
      }
    }

    public double RotationZ
    {
      get
      {
        return Globals.RadiansToDegrees(this.Matrix.GetRotationZ());
      }
      set
      {
        this.RemoveRotationZ();
        this.AddRotationZ(value);
      }
    }

    public double Scale
    {
      get
      {
        return this.Matrix.GetScale();
      }
      set
      {
        // Composes with the current matrix, so repeated sets multiply: setting 2 on a matrix with
        // scale 3 yields 6.
        this.Matrix = this.Matrix * Matrix3d.Scaling(value, this.Position);
      }
    }

    public double ScaleX
    {
      get
      {
        return Scale3d.ExtractScale(this.Matrix).X;
      }
      set
      {
        // Multiplies in a scaling along X only, about the origin, which compounds with any
        // existing X scale; ScaleY and ScaleZ work the same way.
        Matrix3d trans = new Scale3d(value, 1, 1).GetMatrix();
        this.Matrix = this.Matrix * trans;
      }
    }

    public double ScaleY
    {
      get
      {
        return Scale3d.ExtractScale(this.Matrix).Y;
      }
      set
      {
        Matrix3d trans = new Scale3d(1, value, 1).GetMatrix();
        this.Matrix = this.Matrix * trans;
      }
    }

    public double ScaleZ
    {
      get
      {
        return Scale3d.ExtractScale(this.Matrix).Z;
      }
      set
      {
        Matrix3d trans = new Scale3d(1, 1, value).GetMatrix();
        this.Matrix = this.Matrix * trans;
      }
    }
    public override void AssignScaleData()
    {
      this.Matrix = _scaleData._matrix;
    }

    #endregion

    #region Constructors and Destructors

    public CadBlockReference()
    {
      // Starting from identity lets the constructor's Scale and Position setters compose onto a
      // neutral matrix.
      this.Matrix = Matrix3d.Identity;
    }

    public CadBlockReference(CadBlock referencedBlock, Point3d position, double scale = 1)
      : this()
    {
      this.ReferencedBlock = referencedBlock;
      // referencedBlock must not be null. HasAttributes is copied once, so later changes to the
      // block do not reach it.
      this.ReferencedBlockName = referencedBlock.Name;
      HasAttributes = referencedBlock.HasAttributes;
      // Scale is set before Position: while the matrix is still identity, Position reads as the
      // origin, so the scaling adds no translation, and TranslateTo then sets the final position.
      this.Scale = scale;
      this.Position = position;
    }

    #endregion
    public override void DivideScaleData(double scaleFactor)
    {
      if (DoNotUseAdapterScaleFactor)
      {
        return;
      }
      // Multiplying on the left scales the whole placed block about the world origin, position
      // included: position (10,0) with factor 2 in MultiplyScaleData moves to (20,0) and doubles
      // the scale. Here the factor is inverted first.
      var scaleFactorMatrix = Matrix3d.Scaling(1 / scaleFactor, Point3d.Origin);
      _scaleData._matrix = scaleFactorMatrix * _scaleData._matrix;
    }
    public override BoundingBox GetBoundingBox()
    {
      // Needs ReferencedBlock; the block's objects are mapped by this reference's matrix.
      return this.ReferencedBlock.GraphicObjects.GetTransformedBoundingBox(this.Matrix);
    }

    public CadPolyLine GetBoundingLine2d()
    {
      return this.GetBoundingBox().AsPolyLine();
    }

    public override bool IsPointOn(Point3d point)
    {
      // Uses the box's strict Contains, so a point on the box border does not count.
      return this.GetBoundingBox().Contains(point);
    }

    public override bool IsPointInside(Point3d point, Tolerance tolerance)
    {
      // Tests against the bounding box outline with a default Tolerance.
      return this.GetBoundingBox().IsPointInside(point);
    }

    public override BoundingBox GetTransformedBoundingBox(Matrix3d matTransformation)
    {
      return this.ReferencedBlock.GraphicObjects.GetTransformedBoundingBox(matTransformation);
    }

    public override void InitScaleData()
    {
      _scaleData._matrix = Matrix;
    }

    public override void MultiplyScaleData(double scaleFactor)
    {
      if (DoNotUseAdapterScaleFactor)
      {
        return;
      }
      // Same composition as in DivideScaleData, using the factor itself.
      var scaleFactorMatrix = Matrix3d.Scaling(scaleFactor, Point3d.Origin);
      _scaleData._matrix = scaleFactorMatrix * _scaleData._matrix;
    }

    public override string ToStringSubClassInfo()
    {
      var sb = new StringBuilder();
      sb.Append(string.Format("Graphic Object={0}\n", CadObjectType.BlockRef));
      sb.Append(string.Format("Blockname={0}\n", this.ReferencedBlockName));
      sb.Append(
        string.Format("Position x={0}, y={1}, z={2}:\n", this.CenterPoint.X, this.CenterPoint.Y, this.CenterPoint.Z));
      sb.Append("Matrix:\n");
      // Prints the matrix row by row, tab-separated, one line per row.
      for (int i = 0; i < 4; i++)
      {
        for (int j = 0; j < 4; j++)
        {
          sb.Append(string.Format("{0}\t", this.Matrix[i, j].ToString()));
        }
        sb.Append("\n");
      }
      return sb.ToString();
    }

    public override void TransformBy(Matrix3d transformMatrix)
    {
      // Multiplying on the right makes transformMatrix act in the block's own coordinates before
      // the existing placement.
      this.Matrix = this.Matrix * transformMatrix;
    }

    private void AddRotationX(double value)
    {
      // The rotation is multiplied in on the right, so it turns about the origin of the block's
      // own coordinates.
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(value), 
                      Vector3d.XAxis,
                      Point3d.Origin);
    }

    private void AddRotationY(double value)
    {
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(value), 
                      Vector3d.YAxis,
                      Point3d.Origin);
    }

    private void AddRotationZ(double value)
    {
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(value), 
                      Vector3d.ZAxis,
                      Point3d.Origin);
    }

    private void RemoveRotationX()
    {
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(-this.RotationX), 
                      Vector3d.XAxis,
                      Point3d.Origin);
    }

    private void RemoveRotationY()
    {
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(-this.RotationY), 
                      Vector3d.YAxis,
                      Point3d.Origin);
    }

    private void RemoveRotationZ()
    {
      this.Matrix = this.Matrix
                    * Matrix3d.Rotation(
                      Globals.DegreesToRadians(-this.RotationZ),
                      Vector3d.ZAxis,
                      Point3d.Origin);
    }

    public void RotateZ(double angleInDegrees)
    {
      // Reads the current angle and sets the sum, so the setter undoes the old angle and applies
      // the new total: 30 plus 15 ends at 45.
      RotationZ += angleInDegrees;
    }

    public struct ScaleData
    {
      public Matrix3d _matrix;
    }
  }
}
