/*
 * Holds one FließgeschwindigkeitImMediumEinstellungsViewModel per drinking water medium in a
 * dictionary keyed by Medium, and exposes each of them through a fixed property for binding. The
 * constructor fills the inherited _list with seven media and adds a fresh entry for each, so every
 * property accessor finds its key. IsValid adds a further rule to the base check: each of the
 * seven entries must have a Model and report itself valid.
 */
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Core.Hydraulic.Ui.Trinkwasser.OptionViewModels;
using Talrovel.Core.Hydraulic.UI.Trinkwasser.Properties;
using Talrovel.Ui.Wpf.ViewModels;

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.Dialoge.OptionenEditor.Auslegung
{
  public class TrinkwasserFließgeschwindigkeitenEinstellungsViewModel : FließgeschwindigkeitenEinstellungsViewModel
  {
    /// <summary>
    /// Backed by the ColdAndHotWaterCirculation entry, while ViewModelPwcc below is backed by the
    /// KaltwasserZirkulation entry.
    /// </summary>
    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelPwcAB
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.ColdAndHotWaterCirculation]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelPwc
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.PWC]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelPwh
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.PWH]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelPwhc
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.PWH_C]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelPwcc
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.KaltwasserZirkulation]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelNpw
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.NPW]; }
    }

    public FließgeschwindigkeitImMediumEinstellungsViewModel ViewModelHydr
    {
      get { return FließgeschwindigkeitImMediumEinstellungsViewModels[Medium.FireFightingWater]; }
    }

    public TrinkwasserFließgeschwindigkeitenEinstellungsViewModel()
    {
      // A new dictionary is assigned before the loop fills it. Add throws on a duplicate medium,
      // and the list holds seven distinct values.
      FließgeschwindigkeitImMediumEinstellungsViewModels = new Dictionary<Medium, FließgeschwindigkeitImMediumEinstellungsViewModel>();
      _list = new List<Medium>()
      {
        Medium.PWC, Medium.PWH, Medium.PWH_C,  Medium.ColdAndHotWaterCirculation, Medium.KaltwasserZirkulation, Medium.NPW, Medium.FireFightingWater
      };
      foreach (var value in _list)
        FließgeschwindigkeitImMediumEinstellungsViewModels.Add(value, new FließgeschwindigkeitImMediumEinstellungsViewModel());
    }

    public bool IsValid
    {
      get
      {
        if (!base.IsValid)
          return false;

        // All seven Model null tests come before any IsValid call, and the || chain stops at the
        // first true term, so an entry without a Model returns false before any entry's own
        // validation runs.
        if (ViewModelPwc.Model == null || ViewModelPwh.Model == null ||
            ViewModelPwhc.Model == null || ViewModelPwcAB.Model == null || ViewModelPwcc.Model == null ||
            ViewModelNpw.Model == null || ViewModelHydr.Model == null ||
            !ViewModelPwc.IsValid || !ViewModelPwh.IsValid ||
            !ViewModelPwhc.IsValid || !ViewModelPwcAB.IsValid || !ViewModelPwcc.IsValid || 
            !ViewModelNpw.IsValid || !ViewModelHydr.IsValid)
          return false;

        return true;
      }
    }
  }
}
