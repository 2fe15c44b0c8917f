/*
 * Wizard page view model that exposes the service's product options as TechnikZentraleOptionen, or
 * null when they are of another type; the page always counts as valid.
 */
using System;
using Talrovel.KTS.Services.Berechnung;
using Talrovel.Studio.KTS.Commands;
namespace Talrovel.Studio.KTS.ViewModels.WizardPages {
    public class TechnikZentraleViewModel: KtsWizardPageViewModel {
      public TechnikZentraleOptionen TechnikZentraleOptionen { get { return _ktsService.ProduktOptionen as TechnikZentraleOptionen; } }


      #region Methoden
      protected override bool IsPageValid() { return true; }
      #endregion
   
      public TimeSpan Test { get; }
   
   }


}
