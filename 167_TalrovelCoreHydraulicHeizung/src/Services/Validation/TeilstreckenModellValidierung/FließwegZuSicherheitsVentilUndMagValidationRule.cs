/*
 * Checks where heating safety valves and membrane expansion vessels (MAGs) sit in a sub-section
 * model and how many there are, wrapping each finding's exception object in an error or warning
 * message instead of throwing it. Execute first walks the complete flow paths: fittings with a
 * zeta value other than cap valves are flagged on paths that contain a safety valve or lead to a
 * MAG, and a MAG path without a cap valve gets a warning. It then casts the model to the heating
 * variant and counts safety valves per circulation plant and MAGs per distribution system. Plants
 * whose generator is a handover point are left out of both counts. All findings end up in one
 * list.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Exceptions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Services.Validation.TeilstreckenModellValidierung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.PipeNetwork.Model.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.TeilstreckenModellValidierung
{
    /// <summary>
    /// Holds no fields; every check builds its own list or iterator, so one instance can validate
    /// several models in turn.
    /// </summary>
    public class FließwegZuSicherheitsVentilUndMagValidationRule : ITeilstreckenModellValidationRule<HeizungsErfassungsOptionen>
    {

        public IEnumerable<IMessage> Execute(TeilstreckenModell teilstreckenModell, HeizungsErfassungsOptionen optionen)
        {
            var messages = new List<IMessage>();

            // Only paths containing a safety valve are checked, and each yields one error per
            // shut-off fitting, so a fitting shared by two valve paths is reported twice.
            foreach (var fluidFließweg in teilstreckenModell.GesamtFließwege.Where(fw => fw.Bauteile.OfType<HeizungsSicherheitsVentil>().Any()))
            {
                messages.AddRange(ValidiereSicherheitsVentilFließwegBauteile(fluidFließweg));
            }

            // Records MAGs already handled, so a MAG reached by several flow paths is validated
            // only on the first path found; without it the same messages would repeat for every
            // path.
            var entfernteMAGs = new HashSet<HeizungsMembranAusdehnungsGefäß>();
            foreach (var fluidFließweg in teilstreckenModell.GesamtFließwege)
            {
                var mag = fluidFließweg.Bauteile.OfType<HeizungsMembranAusdehnungsGefäß>().FirstOrDefault();
                // Only the first MAG on a path is considered, and a path without a MAG is skipped.
                if (mag == null || entfernteMAGs.Contains(mag))
                    continue;

                // MagTyp is nullable, so .Value throws InvalidOperationException when a MAG has no
                // type set; ToArray runs the check once so Any and AddRange see the same results.
                var magValidationMessages = ValidiereMembranAusdehnungsGefäßFließwegBauteile(fluidFließweg, mag.MagTyp.Value).ToArray();
                if (magValidationMessages.Any())
                {
                    entfernteMAGs.Add(mag);
                    messages.AddRange(magValidationMessages);
                }
                // The cap-valve check runs whatever the fitting check found, so one MAG can
                // contribute both errors and a warning.
                magValidationMessages = PrüfeExistenzVonKappenVentilInFließweg(fluidFließweg).ToArray();
                if (magValidationMessages.Any())
                {
                    entfernteMAGs.Add(mag);
                    messages.AddRange(magValidationMessages);
                }
                // The MAG is marked as handled even when both checks pass, which is what limits
                // each MAG to one validation.
                entfernteMAGs.Add(mag);
            }

            // The count checks need the heating-specific model; a model of any other type makes
            // this cast throw InvalidCastException.
            var heizungsTeilstreckenModell = (HeizungsTeilstreckenModell)teilstreckenModell;
            // This is an iterator method, so its checks only run while AddRange enumerates it.
            messages.AddRange(PrüfeExistenzVonSicherheitsVentilen(heizungsTeilstreckenModell));
            messages.AddRange(PrüfeExistenzVonMembranAusdehnungsGefäßen(heizungsTeilstreckenModell));

            return messages;
        }


        /// <summary>
        /// Returns one Error per zeta-value fitting on the path, cap valves excepted, naming that
        /// fitting; an empty list means nothing shuts off the way to the safety valve.
        /// </summary>
        internal IEnumerable<IMessage> ValidiereSicherheitsVentilFließwegBauteile(IFließweg fließweg)
        {
            var messages = new List<IMessage>();

            foreach (var bauteilMitZetaWert in fließweg.Bauteile.OfType<HeizungsArmaturMitZetaWert>().Where(a => !(a is KappenVentil)))
            {
                var message = MessageFactory.CreateMessage(new InvalidFließwegException(fließweg, DitaTextFactory.AbsperrungVorSicherheitsVentil(bauteilMitZetaWert.DisplayName))
                    , MessageLevel.Error
                );
                messages.Add(message);
            }

            return messages;
        }

        internal IEnumerable<IMessage> ValidiereMembranAusdehnungsGefäßFließwegBauteile(IFließweg fließweg, MagTyp magTyp)
        {
            var messages = new List<IMessage>();
            // Vessels of type NurRohrnetz are exempt and yield an empty list; for every other type
            // the same fitting check as for safety valves applies.
            if (magTyp == MagTyp.NurRohrnetz)
            {
                return messages;
            }
            foreach (var bauteilMitZetaWert in fließweg.Bauteile.OfType<HeizungsArmaturMitZetaWert>().Where(a => !(a is KappenVentil)))
            {
                var message = MessageFactory.CreateMessage(new InvalidFließwegException(fließweg, DitaTextFactory.AbsperrungVorMag(bauteilMitZetaWert.DisplayName)), MessageLevel.Error);
                messages.Add(message);
            }

            return messages;
        }

        internal IEnumerable<IMessage> PrüfeExistenzVonKappenVentilInFließweg(IFließweg fließweg)
        {
            var messages = new List<IMessage>();
            // Circulating sub-sections are ignored, so the cap valve must sit on a non-circulating
            // one; those same sub-sections become the location of the warning.
            var teilstreckenMitRohrnetz = fließweg.Teilstrecken.Where(ts => !ts.IstZirkulierend).ToArray();
            if (!teilstreckenMitRohrnetz.SelectMany(ts => ts.Bauteile.OfType<KappenVentil>()).Distinct().ToArray().Any())
            {
                messages.Add(MessageFactory.CreateMessage(new FehlendesKappenVentilException(teilstreckenMitRohrnetz, DitaTextFactory.KeinKappenVentilVorMag()), MessageLevel.Warning));
            }

            return messages;
        }

        /// <summary>
        /// Lazily yields nothing for a plant with exactly one end flow path ending in a safety
        /// valve, a Warning with an add-valve quick fix when there is none, and one Error naming
        /// all valves when there are several.
        /// </summary>
        internal IEnumerable<IMessage> PrüfeExistenzVonSicherheitsVentilen(HeizungsTeilstreckenModell teilstreckenModell)
        {
            foreach (var thermischeZirkulationsAnlage in teilstreckenModell.ZirkulationsAnlagen)
            {
                if (thermischeZirkulationsAnlage.ThermischerErzeuger is IAnfangsÜbergabePunkt)
                    continue;

                var ventilFließwege = thermischeZirkulationsAnlage.EndständigeFließwege
                    .Where(fw => (fw.GetEndbauteil() is HeizungsSicherheitsVentil)).ToArray();

                // The generator must also be an IRohrnetzBauteil, or the cast inside this message
                // throws.
                if (!ventilFließwege.Any())
                    yield return
                        MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithAddQuickFix("SICHERHEITSVENTIL",
                                    (IRohrnetzBauteil)thermischeZirkulationsAnlage.ThermischerErzeuger, DitaTextFactory.HzSicherheitsVentilFehlt()),
                            MessageLevel.Warning);

                else if (ventilFließwege.Length > 1)
                    yield return
                        MessageFactory.CreateMessage(
                            new InvalidBauteilException(ventilFließwege.Select(fw => fw.GetEndbauteil()),
                                DitaTextFactory.ZuvieleHzSicherheitsVentile()),
                                MessageLevel.Error);
            }
        }


        /// <summary>
        /// Gathers at most one message per distribution system, dropping systems whose check
        /// returns null.
        /// </summary>
        private IEnumerable<IMessage> PrüfeExistenzVonMembranAusdehnungsGefäßen(HeizungsTeilstreckenModell teilstreckenModell)
        {
            var messages = new List<IMessage>();
            foreach (var thermischesVerteilsystem in teilstreckenModell.ThermischeVerteilsysteme)
            {
                var message = PrüfeExistenzVonMembranAusdehnungsGefäßen(thermischesVerteilsystem);
                if (message != null)
                {
                    messages.Add(message);
                }
            }

            return messages;
        }

        /// <summary>
        /// The checks below are ordered and the first that matches is returned; null means the MAG
        /// count fits or there is no plant to check.
        /// </summary>
        internal IMessage PrüfeExistenzVonMembranAusdehnungsGefäßen(IThermischesVerteilsystem verteilsystem)
        {
            // Plants fed through a handover point need no MAG of their own and are left out of the
            // count.
            var thermischeZirkulationsAnlagenOhneUebergabestation = verteilsystem.ZirkulationsAnlagen.Where(a => !(a.ThermischerErzeuger is IAnfangsÜbergabePunkt)).ToArray();
            if (!thermischeZirkulationsAnlagenOhneUebergabestation.Any())
            {
                return null;
            }
            // Distinct keeps a path or vessel reached from several plants from being counted
            // twice.
            var magFließwege = thermischeZirkulationsAnlagenOhneUebergabestation.SelectMany(a => a.EndständigeFließwege.Where(fw => fw.GetEndbauteil() is HeizungsMembranAusdehnungsGefäß)).Distinct().ToArray();
            var magGroup = magFließwege.Select(fw => (HeizungsMembranAusdehnungsGefäß)fw.GetEndbauteil()).Distinct().ToArray();

            // One plant needs one MAG; n plants need one each plus one for the pipe network, so 3
            // plants give 4.
            var expectedNumberOfMags = thermischeZirkulationsAnlagenOhneUebergabestation.Length == 1 ? 1 : thermischeZirkulationsAnlagenOhneUebergabestation.Length + 1;
            var usedMags = magGroup.Where(mag => mag.MagTyp ==MagTyp.NurRohrnetz).ToArray();
            // Return sub-sections of the plants that lie on no MAG path, offered as places to
            // insert a missing MAG; each MAG path must be an IFluidFließweg or the cast throws.
            var teilstreckenWithAllMags =
                thermischeZirkulationsAnlagenOhneUebergabestation.SelectMany(a => a.AlleTeilstrecken.Except(magFließwege.SelectMany(fw => ((IFluidFließweg)fw).Teilstrecken))
                    .Where(ts => ts.IstRücklaufTeilstrecke())).Distinct().ToArray();
            // With a single plant a pipe-network-only MAG is unexpected: more than one MAG in
            // total is an Error, otherwise it gets a Warning as unnecessary; without one, the
            // count checks below decide.
            if (expectedNumberOfMags == 1)
            {
                if (usedMags.Length != 0)
                {
                    if (magGroup.Length > 1)
                    {
                        return MessageFactory.CreateMessage(
                            new InvalidBauteilExceptionWithoutDeleteQuickFix(magGroup,
                                DitaTextFactory.ZuvieleHzMags()), MessageLevel.Error);
                    }
                    return MessageFactory.CreateMessage(
                        new InvalidBauteilException(usedMags,
                            DitaTextFactory.UnnötigesRohrnetzMag()), MessageLevel.Warning);
                }
            }
            else if (expectedNumberOfMags > 1 && usedMags.Length < 1)
            {
                // With several plants a missing pipe-network MAG is reported first, so counts are
                // compared only once one exists.
                return MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException("AUSDEHNUNGSGEFAESS_GESCHLOSSEN", teilstreckenWithAllMags,
                        DitaTextFactory.RohrnetzMagFehlt()),
                    MessageLevel.Warning);
            }

            // Too few MAGs: 2 plants with one pipe-network MAG and one other give expected 3 and
            // found 2, so the warning names 3 required vessels.
            if (magGroup.Length < expectedNumberOfMags)
            {
                if (expectedNumberOfMags > 1)
                {
                    return MessageFactory.CreateMessage(
                        new FehlendesBauteilInTeilstreckenException("AUSDEHNUNGSGEFAESS_GESCHLOSSEN", teilstreckenWithAllMags,
                            DitaTextFactory.HzMagsFehlen((thermischeZirkulationsAnlagenOhneUebergabestation.Length + 1).ToString())),
                        MessageLevel.Warning);
                }
                return MessageFactory.CreateMessage(
                    new FehlendesBauteilInTeilstreckenException("AUSDEHNUNGSGEFAESS_GESCHLOSSEN", teilstreckenWithAllMags,
                        DitaTextFactory.HzMagFehlt()),
                    MessageLevel.Warning);
            }
            // Too many MAGs is an Error on all found vessels, citing the expected count when there
            // are several plants.
            if (magGroup.Length > expectedNumberOfMags)
            {
                if (expectedNumberOfMags > 1)
                {
                    return MessageFactory.CreateMessage(
                        new InvalidBauteilExceptionWithoutDeleteQuickFix(magGroup,
                            DitaTextFactory.ZuvieleHzMagsMehrkessel(expectedNumberOfMags.ToString())), MessageLevel.Error);
                }
                return MessageFactory.CreateMessage(
                    new InvalidBauteilExceptionWithoutDeleteQuickFix(magGroup,
                        DitaTextFactory.ZuvieleHzMags()), MessageLevel.Error);
            }
            // The number of MAGs matches the expectation.
            return null;
        }
    }
}
