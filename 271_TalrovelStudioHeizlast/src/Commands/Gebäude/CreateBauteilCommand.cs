/*
 * Abstract base for commands that create building components from picked points, sharing one
 * options view model. OnStartingCommand loads the saved options, passes in the view model and
 * component type, and subscribes the options to U-value changes. OnTerminatingCommand unsubscribes
 * and saves. Each protected helper reads one positional command argument into the options and
 * keeps the stored value when the argument is missing.
 */
using Talrovel.Studio.Heizlast.ViewModels;
using Teigha.Geometry;
using Talrovel.Studio.Heizlast.Entities.Gebäude.Bauteile;

namespace Talrovel.Studio.Heizlast.Commands.Gebäude
{
  public abstract class CreateBauteilCommand : HeizlastCommand
  {
    #region Public Constructors

    protected CreateBauteilCommand()
    {
    }

    #endregion

    #region Public Properties

    public BauteilTyp UValueType { get; set; }
    public Point3d[] GrippedPoints { get; set; }
    public AbgreifOptionenViewModel CommandOptions => base.CommandOptions as AbgreifOptionenViewModel;


    #endregion

    #region Public Methods

    public override void OnStartingCommand()
    {
      base.CommandOptions = new AbgreifOptionenViewModel(ApplicationDataRepository.LoadObject<Optionen.AbgreifOptionen>());
      CommandOptions.HeizlastGewerkViewModelAlt = HeizlastGewerkViewModelAlt;
      CommandOptions.UValueType = UValueType;
      // Subscribed here and removed in OnTerminatingCommand, so the options track U-value changes
      // only while the command runs.
      HeizlastGewerkViewModelAlt.HH.ActiveHHInstance.DHCI_UValuesChanged += CommandOptions.SetUValuesFromDhci;
      base.OnStartingCommand();
    }

    public override void OnTerminatingCommand()
    {
      var hhInstance = HeizlastGewerkViewModelAlt.HH.ActiveHHInstance;
      if (hhInstance != null)
      {
        // Unsubscribes only if an active instance still exists at termination.
        hhInstance.DHCI_UValuesChanged -= CommandOptions.SetUValuesFromDhci;
      }

      ApplicationDataRepository.SaveObject(CommandOptions.Model);
      base.OnTerminatingCommand();
    }

    #endregion

    #region Protected Methods

    protected void GetUserInputUValueKurzBezeichnung(int argumentNr)
    {
      var uValueKurzBezeichnung = GetCommandArgs(argumentNr);
      if (!string.IsNullOrEmpty(uValueKurzBezeichnung))
      {
        CommandOptions.UValueKurzBezeichnung = uValueKurzBezeichnung;
      }

      if (string.IsNullOrEmpty(CommandOptions.UValueKurzBezeichnung))
      {
        // The default U-value is used only when neither the argument nor the saved options
        // supplied a designation.
        CommandOptions.UValueKurzBezeichnung = CommandOptions.GetDefaultUValue();
      }
    }

    protected void GetUserInputAbzugsflaeche(int argumentNr)
    {
      // A missing argument is replaced by the sign of the current option, so the value stays the
      // same; any argument other than "-", e.g. "+" or "x", gives false.
      var tempAbzugsFlaecheString = GetCommandArgs(argumentNr) ?? (CommandOptions.Abzugsflaeche ? "-" : "+");
      CommandOptions.Abzugsflaeche = tempAbzugsFlaecheString == "-" ? true : false;
    }

    protected abstract void GetUserInputUValueType(int argumentNr);

    protected void GetUserInputUhrzeigersinn(int argumentNr)
    {
      // Uses the same pattern: "M" means clockwise, any other text means counter-clockwise, and a
      // missing argument keeps the current setting.
      var angezeigterUhrzeigersinnString = GetCommandArgs(argumentNr) ?? (CommandOptions.MitUhrzeigersinn ? "M" : "G");
      UhrZeigersinn angezeigterUhrzeigersinn = angezeigterUhrzeigersinnString == "M" ? UhrZeigersinn.Mit : UhrZeigersinn.Gegen;
      CommandOptions.MitUhrzeigersinn = angezeigterUhrzeigersinn == UhrZeigersinn.Mit ? true : false;
    }

    protected void GetUserInputWandstaerke(int argumentNr)
    {
      var commandArgWandstaerkeCm = GetCommandArgs(argumentNr);
      // Text that does not parse as a number in the current culture leaves the stored wall
      // thickness unchanged.
      if (double.TryParse(commandArgWandstaerkeCm, out double wandstaerkeCm))
      {
        CommandOptions.WandstaerkeCm = wandstaerkeCm;
      }
    }

    protected abstract bool SetGrippedPointFromArgs(int argumentNr);

    #endregion
  }
}
