/*
 * Changes the FestgelegteNennweite of the Teilstrecken in the calculation's TeilstreckenModell in
 * bulk, then hands the changed ones to the UI object in one HandleTeilstreckenPropertyChanged
 * call. UnlockDimensions clears the value wherever it is set, and LockDimensions copies each
 * eligible Rohr's Nennweite into it.
 */
using Talrovel.Core.Dpni.Implementation.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Dpni.Ui.Implementation.Shared
{
  public class DpniActions
  {
    private readonly DpniCalculationBase _dpni;
    private readonly DpniUiBase _dpniUi;

    private IEnumerable<Teilstrecke> Teilstrecken
    {
      get
      {
        // A missing model yields an empty sequence, so both actions then pass an empty list.
        return this._dpni.TeilstreckenModell?.AlleTeilstrecken ?? Enumerable.Empty<Teilstrecke>();
      }
    }

    public DpniActions(DpniCalculationBase dpni, DpniUiBase dpniUi)
    {
      this._dpni = dpni;
      this._dpniUi = dpniUi;
    }

    public void UnlockDimensions()
    {
      List<Teilstrecke> teilstreckenList = new List<Teilstrecke>();
      foreach (Teilstrecke teilstrecken in this.Teilstrecken)
      {
        if (teilstrecken.Merkmale.FestgelegteNennweite.HasValue)
        {
          teilstrecken.Merkmale.FestgelegteNennweite = new int?();
          teilstreckenList.Add(teilstrecken);
        }
      }
      // Only the cleared entries are listed, and the call is made even when the list is empty.
      this._dpniUi.HandleTeilstreckenPropertyChanged(teilstreckenList, true, true);
    }

    public void LockDimensions()
    {
      List<Teilstrecke> teilstreckenList = new List<Teilstrecke>();
      foreach (Teilstrecke teilstrecken in this.Teilstrecken)
      {
        // Bauteil-internal Teilstrecken and those without a Rohr are left unchanged.
        if (!teilstrecken.IstBauteilInterneTeilstrecke && teilstrecken.Rohr != null)
        {
          int? nullable = teilstrecken.Merkmale.FestgelegteNennweite;
          int nennweite = teilstrecken.Rohr.Nennweite;
          // Entries that already hold the Rohr value are skipped. A null value with Nennweite 50
          // becomes 50 and is listed, while 50 with 50 is left out.
          if (!(nullable.GetValueOrDefault() == nennweite & nullable.HasValue))
          {
            teilstrecken.Merkmale.FestgelegteNennweite = new int?(teilstrecken.Rohr.Nennweite);
            teilstreckenList.Add(teilstrecken);
          }
        }
      }
      this._dpniUi.HandleTeilstreckenPropertyChanged(teilstreckenList, true, true);
    }
  }
}
