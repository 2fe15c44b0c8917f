/*
 * Creates outer or inner window graphics from two points. GetUserInput reads positional arguments
 * (type at 1, short designation at 2, deduction sign at 3, points at 4 and 5). It asks for two
 * points interactively only when no point argument was given. ToCommandString writes those values
 * back in the same order. ExecuteNonInteractive picks the entity type from the options and clears
 * the points afterwards.
 */
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile.Vertikal;
using Teigha.Geometry;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
  [CommandRegistration("GripWindow", CommandAdapterType = typeof(IsHeizlastRunningAsGrundrissCommandAdapter))]
  public class CreateFensterCommand : CreateBauteilCommand
  {
    #region Public Constructors

    public CreateFensterCommand()
    {
      IsAutoRepeatCommand = true;
    }

    #endregion

    #region Public Methods

    public override void ExecuteNonInteractive()
    {
      // AF creates an AussenfensterEntity and IF creates an InnenfensterEntity.
      switch (CommandOptions.UValueType)
      {
        case BauteilTyp.AF:
          FensterGraphic<AussenfensterEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
          break;
        case BauteilTyp.IF:
          FensterGraphic<InnenfensterEntity>.Create(CadEditor, GrippedPoints, CommandOptions);
          break;
        default:
          throw new InvalidUserOperationException("Nicht definierter Fenstertyp!");
      }
      // Cleared so the next repeat starts without points; otherwise SetGrippedPointFromArgs would
      // append new argument points to the old ones.
      GrippedPoints = null;
    }

    public override bool GetUserInput()
    {
      GetUserInputUValueType(1);
      GetUserInputUValueKurzBezeichnung(2);
      GetUserInputAbzugsflaeche(3);
      if (!GetUserInputWindowPoints())
      {
        return false;
      }
      HeizlastGewerkViewModelAlt.HeizlastProvider.Erfassung.RegisterCadObjectsIfHaveBeenChanged(ProgressIndicator);
      // A sixth argument makes the command run once instead of repeating.
      if (GetCommandArgsAsPoint(6) != null)
      {
        IsAutoRepeatCommand = false;
      }

      return true;
    }

    public override string ToCommandString()
    {
      return string.Format("{0} {1} {2} {3} {4}",
        CommandRegistration.CommandString,
        CommandOptions.UValueType,
        CommandOptions.UValueKurzBezeichnung,
        CommandOptions.Abzugsflaeche ? "-" : "+",
        GrippedPoints != null ? CadApiCommand.Point3dToString(GrippedPoints) : "-");
    }

    #endregion

    #region Protected Methods

    protected override void GetUserInputUValueType(int argumentNr)
    {
      // A type parsed from the argument overrides the stored type; a type outside the window group
      // falls back to AF.
      CommandOptions.UValueType = (BauteilTypExtensions.GetTypeFromString(GetCommandArgs(argumentNr)) ?? CommandOptions.UValueType).GetValueOrDefault();
      if (CommandOptions.UValueType.Value.GetBauteilTypGruppe() != BauteilTypGruppe.Fenster)
      {
        CommandOptions.UValueType = BauteilTyp.AF;
      }
    }
    protected override bool SetGrippedPointFromArgs(int argumentNr)
    {
      var pt = GetCommandArgsAsPoint(argumentNr);
      // The first point argument starts the list; a later one is appended to it.
      if (pt.HasValue && GrippedPoints == null)
      {
        GrippedPoints = new[] { pt.Value };
      }
      else if (pt.HasValue)
      {
        GrippedPoints = GrippedPoints.Concat(new[] { pt.Value }).ToArray();
      }
      return pt.HasValue;
    }
    #endregion

    #region Private Methods

    private bool GetUserInputGrippedPointsInteractive()
    {
      // The flag is reset in finally, so it is off again even if the selection throws.
      CommandOptions.UserInputWindowEnabled = true;
      try
      {
        GrippedPoints = CadDocument.UserActions.StartTwoPointSelection("Erster Punkt", "Zweiter Punkt");
        return GrippedPoints != null;
      }
      finally
      {
        CommandOptions.UserInputWindowEnabled = false;
      }
    }
    private bool GetUserInputWindowPoints()
    {
      SetGrippedPointFromArgs(4);
      SetGrippedPointFromArgs(5);

      // Interactive picking starts only when neither argument 4 nor argument 5 supplied a point.
      return GrippedPoints != null || GetUserInputGrippedPointsInteractive();
    }

    #endregion
  }
}
