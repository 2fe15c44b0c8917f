/*
 * Routes three kinds of change events to the Dpni calculation of one UI base. The constructor
 * binds each exposed handler property to a private method: hydraulic option changes pass the
 * changed component ids on, capture option changes reset the evaluation, and
 * BauteilOderTeilstrecken property changes reset the calculation.
 */
using Talrovel.Core.Hydraulic.Services.Events;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public class OptionsChangedHandler : IOptionsChangedHandler
  {
    private readonly DpniUiBase _dpniUiBase;

    public BauteilOderTeilstreckenPropertyChangedHandler BauteilOderTeilstreckenPropertyChangedHandler { get; }
    public ErfassungsOptionenChangedHandler ErfassungsOptionenChangedHandler { get; }
    public HydraulikOptionenChangedHandler HydraulikOptionenChangedHandler { get; }

    public OptionsChangedHandler(DpniUiBase dpniUiBase)
    {
      _dpniUiBase = dpniUiBase;

      BauteilOderTeilstreckenPropertyChangedHandler = OnBauteilOderTeilstreckenPropertyChanged;
      ErfassungsOptionenChangedHandler = OnErfassungsOptionenChanged;
      HydraulikOptionenChangedHandler = OnHydraulikOptionenChanged;
    }

    private void OnHydraulikOptionenChanged(HydraulikOptionenChangedEvent obj)
    {
      // Only the ids carried by the event are passed; nothing is reset here.
      _dpniUiBase.Dpni.InvokeComponentsChanged(obj.ChangedBauteilIds);
    }

    private void OnErfassungsOptionenChanged(ErfassungsOptionenChangedEvent obj)
    {
      _dpniUiBase.Dpni.ResetEvaluation();
    }

    private void OnBauteilOderTeilstreckenPropertyChanged(BauteilOderTeilstreckenPropertyChangedEvent obj)
    {
      _dpniUiBase.Dpni.ResetCalculation();
    }
  }
}
