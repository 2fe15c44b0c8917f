/*
 * Colours the pipe sections of a heating design result by whether their circuit flow is constant
 * or variable in quantity. Execute fills a per-run map from section to flow type in a fixed order.
 * Mixing-system outputs and inner sections come first, then generator branches of circulation
 * plants that inherit types already set, then mixer inputs traced upstream where conflicting types
 * turn variable, and last any remaining circulating sections as constant. The map is then grouped
 * into one result item per type, listing component object IDs with a green or blue colour.
 */
using Talrovel.Core.Hydraulic.Heizung.Properties;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    internal class MengenKonstantVariabelAnalyseRegel : ErgebnisAnalyseRegel
    {
        /// <summary>
        /// Maps each visited section to its flow type; a null value marks a section reached without
        /// a known type, and such entries are left out of the result. It is rebuilt at the start of
        /// every Execute, so the helper methods only work when called from it.
        /// </summary>
        private Dictionary<FluidTeilstrecke, KreisstromTyp?> _teilstreckenMitKreisstromTyp;

        /// <summary>
        /// Passes the localised rule name and tooltip to the base rule together with the design
        /// result and the options accessor.
        /// </summary>
        public MengenKonstantVariabelAnalyseRegel(IHeizungsAuslegungsErgebnis auslegungsErgebnis,
            Func<IImmutableOptions> optionsGetter)
            : base(
                Resources.MengenKonstantVariabelAnalyseRegel_Name,
                Resources.MengenKonstantVariabelAnalyseRegel_Name_ToolTip,
                auslegungsErgebnis,
                optionsGetter)
        {
        }

        public override RohrnetzAnalyseResult Execute()
        {
            // Reset first so entries from an earlier run cannot carry over; a result that is not a
            // heating result yields an empty analysis.
            _teilstreckenMitKreisstromTyp = new Dictionary<FluidTeilstrecke, KreisstromTyp?>();
            if (!(AuslegungsErgebnis is IHeizungsAuslegungsErgebnis ergebnis))
            {
                return new RohrnetzAnalyseResult();
            }

            var mischsysteme = ergebnis.ThermischeVerteilsysteme.SelectMany(v => v.MischSysteme).ToArray();

            foreach (var mischSystem in mischsysteme)
            {
                // Add throws on a key already present, so an outgoing supply or return section
                // must not belong to two mixing systems or appear among an earlier system's
                // sections. Inner sections use the ContainsKey guard instead and keep the first
                // type they were given.
                _teilstreckenMitKreisstromTyp.Add(mischSystem.AusgehendeVorlaufTeilstrecke, mischSystem.AusgangsKreisstromTyp);
                _teilstreckenMitKreisstromTyp.Add(mischSystem.AusgehendeRücklaufTeilstrecke, mischSystem.AusgangsKreisstromTyp);

                foreach (var teilstrecke in mischSystem.Teilstrecken)
                {
                    if (!_teilstreckenMitKreisstromTyp.ContainsKey(teilstrecke))
                    {
                        _teilstreckenMitKreisstromTyp.Add(teilstrecke, mischSystem.AusgangsKreisstromTyp);
                    }
                }
            }

            foreach (var thermischeZirkulationsAnlage in ergebnis.ThermischeZirkulationsAnlagen)
            {
                // Starts at the first section of each circuit that holds a thermal generator and
                // walks downstream along supply sections. It passes null, so sections only get a
                // type once the walk has passed a section that already had one.
                foreach (var zirkuTs in thermischeZirkulationsAnlage.HydraulischeKreise.Select(f => f.Teilstrecken.First()).Where(ts => ts.GetThermischeErzeugerBauteile<IThermischerErzeuger>().Any()).Distinct())
                {
                    SetzeAstAufKreisstromTyp(zirkuTs, null,
                        teilstrecke => teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstVorlaufMedium()));
                }

                // Mirror walk for the return side, from the last generator section upstream along
                // incoming return sections.
                foreach (var zirkuTs in thermischeZirkulationsAnlage.HydraulischeKreise.Select(f => f.Teilstrecken.Last()).Where(ts => ts.GetThermischeErzeugerBauteile<IThermischerErzeuger>().Any()).Distinct())
                {
                    SetzeAstAufKreisstromTyp(zirkuTs, null,
                        teilstrecke => teilstrecke.AuslegungsFall.EingehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstRücklaufMedium()));
                }
            }

            // Runs after the generator walks so mixer inputs can change their entries; only
            // MischerSchaltung instances have inputs to trace.
            foreach (var mischerSchaltung in mischsysteme.OfType<MischerSchaltung>())
            {
                // Follows only circulating supply sections upstream from the mixer's supply input,
                // and only circulating return sections downstream from its return input.
                SetzeEingangsTeilstreckenRekursiv(mischerSchaltung.EingehendeVorlaufTeilstrecke, mischerSchaltung.EingangsKreisstromTyp,
                    teilstrecke => teilstrecke.AuslegungsFall.EingehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstVorlaufMedium() && t.IstZirkulierend));

                SetzeEingangsTeilstreckenRekursiv(mischerSchaltung.EingehendeRücklaufTeilstrecke, mischerSchaltung.EingangsKreisstromTyp,
                    teilstrecke => teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstRücklaufMedium() && t.IstZirkulierend));
            }

            // Zirculating sections with no entry yet become MengenKonstant here, before the result
            // groups are built, so they appear in the returned items.
            foreach (var ts in ergebnis.Teilstrecken.Where(ts => ts.IstZirkulierend && !_teilstreckenMitKreisstromTyp.ContainsKey(ts)))
            {
                _teilstreckenMitKreisstromTyp.Add(ts, KreisstromTyp.MengenKonstant);
            }

            var ergebnis2 = new Dictionary<KreisstromTyp, HashSet<FluidTeilstrecke>>();
            // Groups sections by type and skips null entries; ContainsKey decides between
            // appending to an existing set and starting a new one.
            foreach (var _ in _teilstreckenMitKreisstromTyp.Where(t => t.Value.HasValue))
            {
                if (ergebnis2.ContainsKey(_.Value.Value))
                {
                    ergebnis2[_.Value.Value].Add(_.Key);
                }
                else
                {
                    ergebnis2.Add(_.Value.Value, new HashSet<FluidTeilstrecke> { _.Key });
                }
            }

            var zuUmgehendeTeilstreckenDictionary = new List<AnalyseErgebnisItem>();
            foreach (var _ in ergebnis2)
            {
                // One item per type; ObjectIds stays a lazy query over the set's sections and
                // their components, and a missing display name becomes an empty string.
                zuUmgehendeTeilstreckenDictionary.Add(new AnalyseErgebnisItem
                {
                    Name = EnumTranslator.GetDisplayValue(_.Key) ?? "",
                    ObjectIds = _.Value.SelectMany(ts => ts.Bauteile.Select(b => b.ObjectId)),
                    Color = GetMischerschaltungsColor(_.Key)
                });
            }

            return new RohrnetzAnalyseResult
            {
                Items = zuUmgehendeTeilstreckenDictionary.ToArray()
            };
        }

        private void SetzeEingangsTeilstreckenRekursiv(FluidTeilstrecke teilstrecke, KreisstromTyp? kreisstromTyp,
            Func<FluidTeilstrecke, IEnumerable<FluidTeilstrecke>> getAbzweigendeTeilstrecken)
        {
            if (_teilstreckenMitKreisstromTyp.ContainsKey(teilstrecke))
            {
                // A section reached by two paths keeps its type only if both agree; otherwise it
                // becomes variable. Example: existing MengenKonstant with incoming MengenKonstant
                // stays MengenKonstant. Existing MengenKonstant with incoming MengenVariabel gives
                // MengenVariabel, and so does existing null with incoming MengenKonstant, while
                // null with null stays null.
                _teilstreckenMitKreisstromTyp[teilstrecke] =
                    _teilstreckenMitKreisstromTyp[teilstrecke] == kreisstromTyp ? kreisstromTyp : KreisstromTyp.MengenVariabel;
            }
            else
            {
                _teilstreckenMitKreisstromTyp.Add(teilstrecke, kreisstromTyp);
            }

            // The same type is passed on unchanged, so every section reached from one mixer input
            // is checked against that input's type.
            foreach (var ts in getAbzweigendeTeilstrecken(teilstrecke))
            {
                SetzeEingangsTeilstreckenRekursiv(ts, kreisstromTyp, getAbzweigendeTeilstrecken);
            }
        }

        private void SetzeAstAufKreisstromTyp(FluidTeilstrecke teilstrecke, KreisstromTyp? kreisstromTyp,
            Func<FluidTeilstrecke, IEnumerable<FluidTeilstrecke>> getAbzweigendeTeilstrecken)
        {
            // Wird überschrieben, da die Teilstrecke bereits einen KreisstromTyp hat.
            if (_teilstreckenMitKreisstromTyp.ContainsKey(teilstrecke))
            {
                // From here on, the sections further along inherit this stored type, which may
                // itself be null.
                kreisstromTyp = _teilstreckenMitKreisstromTyp[teilstrecke];
            }
            else if (kreisstromTyp.HasValue)
            {
                // Without an entry and with a null type nothing is stored, but the walk below
                // still continues so later sections can pick up a type.
                _teilstreckenMitKreisstromTyp.Add(teilstrecke, kreisstromTyp.Value);
            }

            foreach (var ts in getAbzweigendeTeilstrecken(teilstrecke))
            {
                SetzeAstAufKreisstromTyp(ts, kreisstromTyp, getAbzweigendeTeilstrecken);
            }
        }

        /// <summary>
        /// Only the two known types map to a colour. Any other enum value throws, which aborts
        /// Execute because it calls this for every group.
        /// </summary>
        private Color GetMischerschaltungsColor(KreisstromTyp kreisstromTyp)
        {
            switch (kreisstromTyp)
            {
                case KreisstromTyp.MengenKonstant:
                    return Colors.Green;
                case KreisstromTyp.MengenVariabel:
                    return Colors.Blue;
                default:
                    throw new InvalidOperationException(Resources.MengenKonstantVariabelAnalyseRegel_Unbekannter_KreisstromTyp);
            }
        }
    }
}
