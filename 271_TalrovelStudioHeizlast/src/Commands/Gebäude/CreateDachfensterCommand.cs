/*
 * Creates a roof window as a horizontal component. It fixes the type to DF and marks it as a
 * deduction area. Before the base class creates the component, it lifts every picked point to the
 * building height at its plan position.
 */
using System.Collections.Generic;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
  [CommandRegistration("GripRoofWindow", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
  public class CreateDachfensterCommand : CreateHorizontalesBauteilCommand
  {
    #region Public Constructors

    public CreateDachfensterCommand()
    {
      IsAutoRepeatCommand = true;
    }

    #endregion

    #region Public Methods

    public override void ExecuteNonInteractive()
    {
      {
        List<Point3d> tempGrippedPoints = new List<Point3d>();
        foreach (var pt in GrippedPoints)
        {
          // Keeps X and Y and replaces Z with the height the provider returns for that 2D
          // position, e.g. (2, 3, 0) becomes (2, 3, h).
          double bauhoeheAnPunkt = HeizlastGewerkViewModelAlt.HeizlastProvider.GetGebäudehöheFromPoint2D(new Point2d(pt.X, pt.Y));
          tempGrippedPoints.Add(new Point3d(pt.X, pt.Y, bauhoeheAnPunkt));
        }
        GrippedPoints = tempGrippedPoints.ToArray();

      }
      base.ExecuteNonInteractive();
    }

    public override bool GetUserInput()
    {
      CommandOptions.UserInputHorizontalesBauteilEnabled = true;
      CommandOptions.UValueType = BauteilTyp.DF;
      CommandOptions.Abzugsflaeche = true;
      // Reads the designation from argument 2; the points are read starting at argument 3.
      GetUserInputUValueKurzBezeichnung(2);
      return GetUserInputGrippedPoints(3);
    }

    #endregion
  }
}
