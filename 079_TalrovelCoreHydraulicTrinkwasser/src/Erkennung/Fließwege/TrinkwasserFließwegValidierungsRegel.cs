/*
 * Validates the flow paths of a drinking water design and reports wrong medium changes along them,
 * writing errors and warnings to the inherited MessageCollection. IsValidFließweg applies rules
 * that depend on the path's medium and returns at the first failing rule. Some failures add a
 * message, while others only return false and drop the path silently. Paths with media PwZ, PwZk
 * and PwS are decided inside their own branches, and all other media end in the shared start and
 * end component checks. ProtokolliereFließwegFehler walks the segments in order and reports either
 * all segments with an undefined medium or the first change of medium that is not allowed.
 */
using System;
using System.Linq;
using Talrovel.Common;

using Talrovel.Common.UiServices.Messages;
using Talrovel.Common.Utilities;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.FließwegErkennung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwc;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Pwh;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Verteiler;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.DruckRegulierung;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.FK5_deprecated;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.LWÜ;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Rohrtrenner;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Reihenbauteile.Spülventil;

using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;

using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Erkennung.Fließwege
{
  public class TrinkwasserFließwegValidierungsRegel : FließwegValidierungsRegel
  {
    public TrinkwasserFließwegValidierungsRegel(IMessageCollection messageCollection)
      : base(messageCollection)
    {
    }
    public TrinkwasserFließwegValidierungsRegel()
    {
    }

    /// <summary>
    /// The order of checks matters. PwWw and PwW first pass their own heater or cooler rules and
    /// then fall through to the start and end checks. PwZ, PwZk and PwS always return inside their
    /// branches, so the start and end rules never apply to them.
    /// </summary>
    public override bool IsValidFließweg(IFließweg fließweg)
    {
      // An undefined path that has at most one real, non-generated component is dropped without a
      // message if it holds a GrundrissOffsetRohr or has no Tstück. Any other undefined path gets
      // an error on its last segment. For example, one real component plus a Tstück and no offset
      // pipe leads to the error.
      if (fließweg.Medium == Medium.Undefiniert)
      {
        var bauteile = fließweg.Bauteile.ToArray();
        var bauteileNichtGeneriert = bauteile.Where(b => !b.IstGeneriertesBauteil).ToArray();
        if (bauteileNichtGeneriert.Length <= 1)
        {
          if (bauteile.OfType<GrundrissOffsetRohr>().Any())
          {
            return false;
          }

          if (!bauteile.OfType<Tstück>().Any())
          {
            return false;
          }
        }

        MessageCollection.Add(
          new InvalidTeilstreckenException(fließweg.Teilstrecken.Last(), DitaTextFactory.AutoTeilstreckeAlsLetzteFliesswegTeilstrecke()),
          MessageLevel.Error);

        return false;
      }

      if (fließweg.Medium == Medium.PWH)
      {
        // Heaters are only collected from segments whose medium is not PwW. Distinct makes a
        // heater that shows up in several segments count once, so one heater across two segments
        // passes and two different heaters fail.
        var warmwasserFliessweg = fließweg.Teilstrecken
          .Where(ts => ts.Medium != Medium.PWC)
          .SelectMany(ts => ts.Bauteile.OfType<ITrinkwasserErwärmer>());
        if (warmwasserFliessweg.Distinct().ToArray().Length > 1)
        {
          var message = DitaTextFactory.EsWirdDerzeitNurEinTrinkwassererwaermerProWarmwasserfliesswegUnterstuetzt();
          // The error points at every component of the path, and CanDeleteBauteil is false on it.
          MessageCollection.Add(new InvalidBauteilException(fließweg.Bauteile, message) { CanDeleteBauteil = false }, MessageLevel.Error);
          return false;
        }
      }

      var teilstrecken = fließweg.Teilstrecken.ToArray();

      if (fließweg.Medium == Medium.PWC)
      {
        var kaltwasserKühler = fließweg.Bauteile.OfType<KaltwasserKühler>().ToArray();
        if (kaltwasserKühler.Length > 1)
        {
          var message = DitaTextFactory.EsWirdNurEinKaltwasserKuehlerProKaltwasserfliesswegUnterstuetzt();
          MessageCollection.Add(new InvalidBauteilException(fließweg.Bauteile, message) { CanDeleteBauteil = false }, MessageLevel.Error);
          return false;
        }

        // A single cooler that sits in the last segment makes the path invalid, and no message is
        // added for it.
        if (kaltwasserKühler.Length == 1 && teilstrecken.Last().Bauteile.OfType<KaltwasserKühler>().Any())
        {
          return false;
        }
      }

      if (fließweg.Medium == Medium.PWH_C)
      {
        // A circulation path needs at least two real components and a heater with circulation.
        // Otherwise it is dropped without a message.
        if (fließweg.Bauteile.Count(b => !b.IstGeneriertesBauteil) < 2)
        {
          return false;
        }

        if (!fließweg.Bauteile.OfType<ITrinkwasserErwärmerMitZirkulation>().Any())
        {
          return false;
        }

        // A count of 1 means the end node of the last segment touches only that segment. So the
        // circulation loop does not join any hot water path, and this case is reported as an
        // error.
        if (fließweg.Teilstrecken.Last().EndNode.Teilstrecken.Count() == 1)
        {
          MessageCollection.Add(new InvalidTeilstreckenException(fließweg.Teilstrecken.Last(), DitaTextFactory.EsGibtKeinenWarmwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()), MessageLevel.Error);
          return false;
        }

        return true;
      }

      if (fließweg.Medium == Medium.KaltwasserZirkulation)
      {
        // A cold circulation path has the same rules as PwZ, but it needs a KaltwasserKühler in
        // place of a heater.
        if (fließweg.Bauteile.Count(b => !b.IstGeneriertesBauteil) < 2)
        {
          return false;
        }

        if (!fließweg.Bauteile.OfType<KaltwasserKühler>().Any())
        {
          return false;
        }

        if (fließweg.Teilstrecken.Last().EndNode.Teilstrecken.Count() == 1)
        {
          MessageCollection.Add(new InvalidTeilstreckenException(fließweg.Teilstrecken.Last(), DitaTextFactory.EsGibtKeinenKaltwasserFliesswegDerMitDieserZirkulationsTeilstreckeVerbundenIst()), MessageLevel.Error);
          return false;
        }

        return true;
      }

      if (fließweg.Medium == Medium.ColdAndHotWaterCirculation)
      {
        // Zero, two or more B valves all give the same error.
        if (fließweg.Bauteile.OfType<EntnahmeSpülventilB>().Count() != 1)
        {
          MessageCollection.Add(new InvalidFließwegException(fließweg, DitaTextFactory.SpuelfliesswegMussGenauEinBVentilEnthalten()), MessageLevel.Error);
          return false;
        }

        // Among the incoming segments of the last segment's AuslegungsFall, exactly one must carry
        // PwW or PwZk. Both none and several count as not connected.
        if (fließweg.Teilstrecken.Last().AuslegungsFall.EingehendeTeilstrecken.Where(ts => ts.Medium == Medium.PWC || ts.Medium == Medium.KaltwasserZirkulation).Count() != 1)
        {
          MessageCollection.Add(new InvalidFließwegException(fließweg, DitaTextFactory.SpuelfliesswegNichtMitPwcVerbunden()), MessageLevel.Error);
          return false;
        }

        return true;
      }

      // The first segment must hold exactly one IStartBauteil, and it must not be a
      // DruckRegulierungsStartBauteil. An error is only logged when the path has more than one
      // real component. Even then, an FK5VerbraucherSegment in the first segment whose external
      // connections are all unconnected drops the path silently.
      var startBauteile = teilstrecken.First().Einbauteile.OfType<IStartBauteil>().ToArray();
      if (startBauteile.Length != 1 || startBauteile.Single() is DruckRegulierungsStartBauteil)
      {
        if (fließweg.Bauteile.Count(b => !b.IstGeneriertesBauteil) > 1)
        {
          var verbraucherSegment = teilstrecken.First().Einbauteile.OfType<FK5VerbraucherSegment>().FirstOrDefault();
          if (verbraucherSegment == null || verbraucherSegment.Anschlüsse.Any(a => a.IstExternerAnschluss && a.IsConnected))
          {
            MessageCollection.Add(new InvalidFließwegException(fließweg, DitaTextFactory.FliesswegOhneStartbauteil()), MessageLevel.Error);
          }
        }

        return false;
      }

      // The last segment must hold exactly one IEinzelVerbraucher, and it must not be an
      // IDruckRegulierungsVerbraucher. A path that begins and ends with a start component is
      // reported as having a wrong start count. Otherwise the end error is logged, but not for
      // single-component paths and not for an open pass-through of a TrinkwasserVerteiler.
      var endBauteile = teilstrecken.Last().Einbauteile.OfType<IEinzelVerbraucher>().ToArray();
      if (endBauteile.Length != 1 || endBauteile.Single() is IDruckRegulierungsVerbraucher)
      {
        if (fließweg.Bauteile.First() is IStartBauteil && fließweg.Bauteile.Last() is IStartBauteil)
        {
          MessageCollection.Add(
            new InvalidFließwegException(fließweg, DitaTextFactory.JederFliesswegMussGenauEinStartbauteilEnthalten()),
            MessageLevel.Error);
        }
        else if (fließweg.Bauteile.Count(b => !b.IstGeneriertesBauteil) > 1 && !IsNichtVerbundendenerDurchgangBeimTwVerteiler(fließweg, teilstrecken.Last()))
        {
          MessageCollection.Add(new InvalidFließwegException(fließweg, DitaTextFactory.JederFliesswegMussGenauEinEndbauteilEnthalten()), MessageLevel.Error);
        }

        return false;
      }

      return true;
    }

    /// <summary>
    /// Returns true only when the last component is a TrinkwasserVerteiler and the last segment
    /// leaves through its Anschluss1 or Anschluss2.
    /// </summary>
    private static bool IsNichtVerbundendenerDurchgangBeimTwVerteiler(IFließweg fließweg, Teilstrecke lastTeilstrecke)
    {
      if (fließweg.Bauteile.Last() is TrinkwasserVerteiler obererDurchgang)
      {
        if (lastTeilstrecke.AusgangsAnschluss == obererDurchgang.Anschluss1 || lastTeilstrecke.AusgangsAnschluss == obererDurchgang.Anschluss2)
        {
          return true;
        }
      }

      return false;
    }

    /// <summary>
    /// First, a warning is added for every segment with an undefined medium. Only then does the
    /// method return, so all of these segments are reported together and no medium change is
    /// checked.
    /// </summary>
    public override void ProtokolliereFließwegFehler(IFließweg fließweg)
    {
      var teilstrecken = fließweg.Teilstrecken.ToArray();
      var teilstreckeMitUndefiniertemMedium = teilstrecken.Where(ts => ts.Medium == Medium.Undefiniert).ToArray();
      foreach (var teilstrecke in teilstreckeMitUndefiniertemMedium)
      {
        MessageCollection.Add(
          new InvalidTeilstreckenException(
            teilstrecke,
            DitaTextFactory.Internal_MediumDerTeilstreckeNichtErkannt()),
          MessageLevel.Warning);
      }

      if (teilstreckeMitUndefiniertemMedium.Any())
      {
        return;
      }

      // medium holds the medium of the current run of segments. It is null only until the first
      // segment sets it, so vorherigeTeilstrecke is never null where it is read.
      var medium = default(Medium?);
      Teilstrecke vorherigeTeilstrecke = null;
      foreach (var teilstrecke in teilstrecken)
      {
        if (!medium.HasValue)
        {
          medium = teilstrecke.Medium;
        }
        else
        {
          // Each change is matched against the transitions allowed for the path's medium. The
          // first change that is not allowed is reported and ends the method, so later changes are
          // not reported.
          if (medium != teilstrecke.Medium)
          {
            var keinFehler = false;
            if (fließweg.Medium == Medium.PWH || fließweg.Medium == Medium.PWC)
            {
              var mediumAltesBauteilAusgang = vorherigeTeilstrecke.AusgangsAnschluss.Medium;
              var mediumNeuesBauteilEingang = teilstrecke.EingangsAnschluss.Medium;
              // In a hot water or cold water path, a heater main component may take PwW in and
              // give PwWw out. A PwW segment followed by a PwWw segment that enters the heater is
              // accepted.
              if (teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is ITrinkwasserErwärmer && mediumAltesBauteilAusgang == Medium.PWC && mediumNeuesBauteilEingang == Medium.PWH)
              {
                keinFehler = true; // Trinkwassererwärmer in TS mit unterschiedlichem Medium erlaubt, wenn W rein und Ww raus
              }
            }
            else if (fließweg.Medium == Medium.NPW)
            {
              var mediumAltesBauteilAusgang = vorherigeTeilstrecke.AusgangsAnschluss.Medium;
              var mediumNeuesBauteilEingang = teilstrecke.EingangsAnschluss.Medium;
              // Because && binds tighter than ||, this reads as two cases. In the first, a
              // Sicherheitstrennstation, FK5 or FK5_2Zuläufe takes PwW or Undefiniert from the
              // previous output and has a KaltwasserPwTrinkstatik input. In the second, a
              // RohrTrennerPwNpw goes from PwW to KaltwasserPwTrinkstatik.
              keinFehler = (teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is Sicherheitstrennstation
                || teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is FK5
                || teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is FK5_2Zuläufe)
                && ((mediumAltesBauteilAusgang == Medium.PWC || mediumAltesBauteilAusgang == Medium.Undefiniert) && mediumNeuesBauteilEingang == Medium.NPW)
                || (teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is RohrTrennerPwNpw && mediumAltesBauteilAusgang == Medium.PWC && mediumNeuesBauteilEingang == Medium.NPW);
            }
            else if (fließweg.Medium == Medium.FireFightingWater)
            {
              var mediumAltesBauteilAusgang = vorherigeTeilstrecke.AusgangsAnschluss.Medium;
              var mediumNeuesBauteilEingang = teilstrecke.EingangsAnschluss.Medium;
              // Only a Löschwasserübergabestation that turns a PwW output into a Loeschwasser
              // input is accepted.
              keinFehler = teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil is Löschwasserübergabestation
                && mediumAltesBauteilAusgang == Medium.PWC && mediumNeuesBauteilEingang == Medium.FireFightingWater;
            }
            else if (fließweg.Medium == Medium.ColdAndHotWaterCirculation)
            {
              var mediumAltesBauteilAusgang = vorherigeTeilstrecke.AusgangsAnschluss.Medium;
              var mediumNeuesBauteilEingang = teilstrecke.EingangsAnschluss.Medium;
              // By precedence, this is true when the previous output is PwZk. It is also true when
              // the previous segment is PwS and the new input is PwZk.
              if (mediumAltesBauteilAusgang == Medium.KaltwasserZirkulation || vorherigeTeilstrecke.Medium == Medium.ColdAndHotWaterCirculation && mediumNeuesBauteilEingang == Medium.KaltwasserZirkulation)
              {
                keinFehler = true; // Im Spülfließweg existieren gemischte Teilstrecken von PWC und PWS
              }
              else if (vorherigeTeilstrecke.Medium == Medium.ColdAndHotWaterCirculation && teilstrecke.Medium == Medium.KaltwasserZirkulation
                && vorherigeTeilstrecke.EingangsAnschluss.Medium == Medium.ColdAndHotWaterCirculation && teilstrecke.AusgangsAnschluss.Medium == Medium.KaltwasserZirkulation)
              {
                keinFehler = true; // Im EntnahmeSpülventil existieren gemischte Teilstrecken von PWS und PWC
              }
            }

            if (!keinFehler)
            {
              // The text depends on whether the change lies between two different main components
              // or inside one main component. The second case also names the single built-in parts
              // on both sides.
              var message = vorherigeTeilstrecke.AusgangsAnschluss.Einbauteil.HauptBauteil != teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil
                ? DitaTextFactory.UnzulaessigerWechselDesMediumsInnerhalbVonFliessweg(
                    medium.Value.GetDescription(),
                    teilstrecke.Medium.GetDescription(),
                    fließweg.Medium.GetDescription(),
                    vorherigeTeilstrecke.AusgangsAnschluss.Einbauteil.HauptBauteil.ToString(),
                    teilstrecke.EingangsAnschluss.Einbauteil.HauptBauteil.ToString())
                : DitaTextFactory.UnzulaessigerWechselDesMediumsInnerhalbVonBauteil(
                    medium.Value.GetDescription(),
                    teilstrecke.Medium.GetDescription(),
                    fließweg.Medium.GetDescription(),
                    vorherigeTeilstrecke.AusgangsAnschluss.Einbauteil.ToString(),
                    teilstrecke.EingangsAnschluss.Einbauteil.ToString(),
                    vorherigeTeilstrecke.AusgangsAnschluss.Einbauteil.HauptBauteil.ToString());

              MessageCollection.Add(
                new InvalidFließwegUndTeilstreckeException(fließweg, teilstrecke, message),
                MessageLevel.Error);
              return;
            }
            else
            {
              // After an allowed change, later segments are compared against the new medium and
              // not the old one.
              medium = teilstrecke.Medium; // Fehler zurücksetzen auf das nachfolgende Medium, wenn es ein ggf. erlaubter Wechsel des Mediums ist
            }
          }
        }

        // The previous segment is updated for every segment, including the first, so that each
        // comparison reads the connection just before it.
        vorherigeTeilstrecke = teilstrecke;
      }
    }
  }
}
