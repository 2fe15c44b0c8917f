/*
 * Recomputes the partial-filling transitions of pressure-drainage systems. It first clears the
 * transition on every section of those systems, which removes transitions left from an earlier
 * run. Then each system with a successor gets a new transition on its shared end section, with an
 * ObjectId of "Übergang-" plus the section id; for example, T7 gives Übergang-T7.
 */
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Erkennung.Teilstrecken
{
  public class TeilfüllungsÜbergangErmittlungsRegel
  {
    public void ErmittleTeilfüllungsÜbergänge(IEnumerable<IAbwassersystem> systeme)
    {
      IAbwassersystem[] abwassersysteme = systeme.Where(s => s.AbwassersystemTyp == AbwassersystemTyp.Druckentwässerung).ToArray();
      // The cast requires every section of these systems to be a DruckentwässerungsTeilstrecke;
      // any other type throws InvalidCastException.
      foreach (var teilstrecke in abwassersysteme.SelectMany(s => s.Teilstrecken).Cast<DruckentwässerungsTeilstrecke>())
        teilstrecke.TeilfüllungsÜbergang = null;
      foreach (var druckentwässerungssystem in abwassersysteme.Where(ds => ds.Nachfolger != null))
      {
        var druckentwässerungsTeilstrecke = (DruckentwässerungsTeilstrecke)druckentwässerungssystem.GemeinsameEndTeilstrecke;
        var teilfüllungsubergang = new TeilfüllungsÜbergang { ObjectId = ("Übergang-" + druckentwässerungsTeilstrecke.TeilstreckenId) };
        druckentwässerungsTeilstrecke.TeilfüllungsÜbergang = teilfüllungsubergang;
      }
    }
  }
}
