/*
 * Checks each pressure-drainage flow path for sections whose internal pressure lies below the
 * allowed vacuum limit and reports one warning per offending section. Per flow path, the section
 * with the lowest pressure under the limit is chosen. The sections are then collected in a
 * dictionary so that each section is reported only once. For each reported section, the message
 * states the height that is currently used and the largest permitted height. These heights come
 * from the section's geodetic exit height and the pressure by which the section exceeds the limit.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.BauteilLibrary.Events;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Model.Everything;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Validation.ErgebnisValidierung
{
  public class DruckentwässerungUnterdruckValidierungsRegel : ServiceRule, IAbwasserResultValidationRule, IResultValidationRule<AbwasserOptionen>
  {
    /// <summary>
    /// Vacuum limit of -900 hPa: a section's InnenDruck counts as too low only when it is strictly
    /// less than this value.
    /// </summary>
    private readonly Druck _maxZulUnterdruck = Druck.FromHPa(-900);

    public DruckentwässerungUnterdruckValidierungsRegel() : 
      base("Druckentwässerungsvalidierung", "Druckentwässerungsvalidierung: Unterdruck") { }

    public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, AbwasserOptionen validationOptions)
    {
      var messageSources = new List<IMessage>();

      var unterdruckMessages = ValidiereDruckentwässerungUnterdruck(auslegungsErgebnis.Fließwege.OfType<IDruckentwässerungsFließweg>());
      messageSources.AddRange(unterdruckMessages);

      return messageSources;
    }

    private IEnumerable<IMessage> ValidiereDruckentwässerungUnterdruck(IEnumerable<IDruckentwässerungsFließweg> abwasserFließwege)
    {
      // The dictionary is keyed by section. When several flow paths share the same worst section,
      // only the first flow path is kept, so that section yields a single message.
      var fwWithHighestUnterdruck = new Dictionary<DruckentwässerungsTeilstrecke, IDruckentwässerungsFließweg>();
      foreach (var fließweg in abwasserFließwege)
      {
        DruckentwässerungsTeilstrecke maxUnterdruckTeilstrecke = null;
        foreach (var teilstrecke in fließweg.Teilstrecken)
        {
          // A null InnenDruck makes the lifted comparison false, so such sections are never
          // chosen. This keeps the later InnenDruck.Value safe. With strict less-than, a tie keeps
          // the section that was found first.
          if (teilstrecke.InnenDruck < _maxZulUnterdruck && 
              (maxUnterdruckTeilstrecke == null || teilstrecke.InnenDruck < maxUnterdruckTeilstrecke.InnenDruck))
          {
            maxUnterdruckTeilstrecke = teilstrecke;
          }
        }

        if (maxUnterdruckTeilstrecke != null && !fwWithHighestUnterdruck.ContainsKey(maxUnterdruckTeilstrecke))
        {
          fwWithHighestUnterdruck.Add(maxUnterdruckTeilstrecke, fließweg);
        }
      }

      // Messages are produced lazily as the caller enumerates. Execute materialises them at once
      // through AddRange.
      foreach (var pair in fwWithHighestUnterdruck)
      {
        var druckentwässerungsFließweg = (DruckentwässerungsFließweg)pair.Value;
        var druckEntwässerungsTeilstrecke = pair.Key;

        Länge anstranshohe = DruckentwässerungsFließweg.BerechneGeodätischeHöheVonTeilstreckenAusgang(druckEntwässerungsTeilstrecke);
        Länge endhohe = DruckentwässerungsFließweg.BerechneGeodätischeHöheVonTeilstreckenAusgang(druckentwässerungsFließweg.TeilstreckenInFließrichtung.Last());
        // Height between the exit of the offending section and the exit of the last section in
        // flow direction.
        Länge aktuelleHöhe = anstranshohe - endhohe;

        // Pressure beyond the limit, converted to a height. For example, an InnenDruck of -1000
        // hPa against the -900 hPa limit gives +100 hPa, which becomes a positive height that is
        // subtracted from the current height.
        Länge überschritteneFallleitungshöhe = (_maxZulUnterdruck - druckEntwässerungsTeilstrecke.InnenDruck.Value).AsHeight();
        Länge maximalZulässigeFallleitungshöhe = aktuelleHöhe - überschritteneFallleitungshöhe;

        yield return CreateMessage(druckEntwässerungsTeilstrecke, druckentwässerungsFließweg, maximalZulässigeFallleitungshöhe, aktuelleHöhe);
      }
    }


    private IMessage CreateMessage(DruckentwässerungsTeilstrecke druckEntwässerungsTeilstrecke, IDruckentwässerungsFließweg druckentwässerungsFließweg, Länge maximalZulässigeFallleitungshöhe, Länge aktuelleHöhe)
    {
      var unzulässigerUnterdruckException = new InvalidFließwegException(druckentwässerungsFließweg,
        DitaTextFactory.AW_DruckEntwaesserungMaxUnterdruckUeberschritten(
          _maxZulUnterdruck.GetGlobalDisplayStringInHPa(),
          druckEntwässerungsTeilstrecke.InnenDruck?.GetGlobalDisplayStringInHPa(),
          maximalZulässigeFallleitungshöhe.GetGlobalDisplayStringInM(), 
          aktuelleHöhe.GetGlobalDisplayStringInM()));

      // Exceeding the vacuum limit is reported as a warning, not as an error.
      return MessageFactory.CreateMessage(unzulässigerUnterdruckException, MessageLevel.Warning);
    }

    private Druck? CalculateIstFließdruck(IDruckentwässerungsFließweg druckentwässerungsFließweg)
    {
      return druckentwässerungsFließweg.BerechneIstFließdruck();
    }
  }
}
