/*
 * Colours the parts of a heating design result by the type of mixing circuit that serves them.
 * Execute first records the type of each mixing system on its outgoing and internal sections. It
 * then walks out from each heat-generator circuit of the circulation systems: forward along supply
 * sections from the first section, and backward along return sections from the last. Sections
 * inherit the type of the nearest tagged section before them. Sections with a known type are
 * grouped per type into one result item, with their parts' object ids and a fixed colour.
 */
#region Using directives
using System;
using System.Windows.Media;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using System.Linq;
using Talrovel.Core.Hydraulic.Heizung.Model;

using T = Talrovel.Core.Hydraulic.Heizung.Properties.Resources;
using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Erzeuger;
using Talrovel.Core.Hydraulic.Fluid.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using System.Collections;
using System.Collections.Generic;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Auslegungsbasierend;

#endregion Using directives

namespace Talrovel.Core.Hydraulic.Heizung.Services.NetzwerkAnalyse.Auslegungsbasierend
{
    internal class MischerSchaltungsAnalyseRegel : ErgebnisAnalyseRegel
    {
        #region Constructors

        public MischerSchaltungsAnalyseRegel(IHeizungsAuslegungsErgebnis auslegungsErgebnis, Func<IImmutableOptions> optionsGetter)
            : base(T.MischerSchaltungsAnalyseRegel_Name, T.MischerSchaltungsAnalyseRegel_Name_ToolTip, auslegungsErgebnis, optionsGetter)
        {
            // Nothing
        }

        #endregion Constructors

        #region Public Methods

        public override RohrnetzAnalyseResult Execute()
        {
            // Both maps are rebuilt on every call so an earlier run cannot leak in; the private
            // helpers rely on them being set first.
            _teilstreckenMitSchaltungsArt = new Dictionary<FluidTeilstrecke, SchaltungsArt?>();
            _teilstreckenMitNichtEindeutigerSchaltungsArt = new HashSet<FluidTeilstrecke>();

            if (!(AuslegungsErgebnis is IHeizungsAuslegungsErgebnis ergebnis))
                return new RohrnetzAnalyseResult();

            // Dictionary.Add throws ArgumentException if an outgoing section is already keyed,
            // e.g. one shared by two mixing systems; a system that is not a MischerSchaltung
            // stores null.
            foreach (MischSystem mischSystem in ergebnis.ThermischeVerteilsysteme.SelectMany(v => v.MischSysteme).ToArray())
            {
                _teilstreckenMitSchaltungsArt.Add(mischSystem.AusgehendeVorlaufTeilstrecke, GetSchaltungsart(mischSystem));
                _teilstreckenMitSchaltungsArt.Add(mischSystem.AusgehendeRücklaufTeilstrecke, GetSchaltungsart(mischSystem));
                foreach (var item in mischSystem.Teilstrecken)
                {
                    // An internal section that is already tagged keeps its first value, so an
                    // earlier mixing system wins over a later one.
                    if (!_teilstreckenMitSchaltungsArt.ContainsKey(item))
                    {
                        _teilstreckenMitSchaltungsArt.Add(item, GetSchaltungsart(mischSystem));
                    }
                }
            }

            foreach (IThermischeZirkulationsAnlage zirkAnlage in ergebnis.ThermischeZirkulationsAnlagen)
            {
                // Distinct stops circuits sharing a start section from being walked twice; the
                // walk starts with no type, so sections ahead of the first tagged one stay
                // untagged.
                foreach (var item in zirkAnlage.HydraulischeKreise.Select(f => f.Teilstrecken.First()).Where(ts => ts.GetThermischeErzeugerBauteile<IThermischerErzeuger>().Any()).Distinct())
                {
                    SetzeAstAufSchaltungsArt(item, null, teilstrecke => teilstrecke.AuslegungsFall.AbgehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstVorlaufMedium()));
                }
                foreach (var item in zirkAnlage.HydraulischeKreise.Select(f => f.Teilstrecken.Last()).Where(ts => ts.GetThermischeErzeugerBauteile<IThermischerErzeuger>().Any()).Distinct())
                {
                    SetzeAstAufSchaltungsArt(item, null, teilstrecke => teilstrecke.AuslegungsFall.EingehendeTeilstrecken.OfType<FluidTeilstrecke>().Where(t => t.Medium.IstRücklaufMedium()));
                }
            }

            var zuordnung = new Dictionary<SchaltungsArt, HashSet<FluidTeilstrecke>>();
            // Null entries and sections marked ambiguous are left out of the grouping.
            foreach (var item in _teilstreckenMitSchaltungsArt.Where(t => t.Value.HasValue && !_teilstreckenMitNichtEindeutigerSchaltungsArt.Contains(t.Key)))
            {
                if (zuordnung.ContainsKey(item.Value.Value))
                {
                    zuordnung[item.Value.Value].Add(item.Key);
                }
                else
                {
                    zuordnung.Add(item.Value.Value, new HashSet<FluidTeilstrecke>(new[] { item.Key }));
                }
            }

            var items = new List<AnalyseErgebnisItem>();
            foreach (KeyValuePair<SchaltungsArt, HashSet<FluidTeilstrecke>> kvp in zuordnung)
            {
                // One item per circuit type; a type without a display value gets an empty name,
                // and ObjectIds covers every part of every section of that type.
                items.Add(new AnalyseErgebnisItem
                {
                    Name = kvp.Key.GetDisplayValue() ?? "",
                    ObjectIds = kvp.Value.SelectMany(ts => ts.Bauteile.Select(b => b.ObjectId)),
                    Color = GetMischerschaltungsColor(kvp.Key)
                });
            }

            return new RohrnetzAnalyseResult {Items = items.ToArray()};
        }

        #endregion Public Methods

        /// <summary>
        /// Section to circuit type; a null value means no type, and such entries are kept but never
        /// grouped.
        /// </summary>
        private Dictionary<FluidTeilstrecke, SchaltungsArt?> _teilstreckenMitSchaltungsArt;
        /// <summary>
        /// Sections reached with conflicting types; Execute excludes them from the result.
        /// </summary>
        private HashSet<FluidTeilstrecke> _teilstreckenMitNichtEindeutigerSchaltungsArt;

        private void SetzeEingangsTeilstreckenRekursiv(FluidTeilstrecke teilstrecke, SchaltungsArt? schaltungsArt,
            Func<FluidTeilstrecke, IEnumerable<FluidTeilstrecke>> getAbzweigendeTeilstrecken)
        {
            if (_teilstreckenMitSchaltungsArt.ContainsKey(teilstrecke))
            {
                if (_teilstreckenMitSchaltungsArt[teilstrecke] != schaltungsArt)
                {
                    _teilstreckenMitNichtEindeutigerSchaltungsArt.Add(teilstrecke);
                }
                else
                {
                    _teilstreckenMitSchaltungsArt[teilstrecke] = schaltungsArt;
                }
            }
            else
            {
                _teilstreckenMitSchaltungsArt.Add(teilstrecke, schaltungsArt);
            }

            foreach (FluidTeilstrecke fluidAbzweigung in getAbzweigendeTeilstrecken(teilstrecke).ToArray())
            {
                SetzeEingangsTeilstreckenRekursiv(fluidAbzweigung, schaltungsArt, getAbzweigendeTeilstrecken);
            }
        }

        /// <summary>
        /// Only a MischerSchaltung has a circuit type; any other mixing system gives null.
        /// </summary>
        private SchaltungsArt? GetSchaltungsart(MischSystem mischSystem)
        {
            if (mischSystem is MischerSchaltung mischerSchaltung)
            {
                return mischerSchaltung.SchaltungsArt;
            }

            return null;
        }

        /// <summary>
        /// An existing map entry replaces the carried type, even when that entry is null; a section
        /// not yet in the map is added only while a type is being carried. Example: untagged
        /// generator section G leads to mixer outlet S1 (Beimisch) and then to S2. G stays out, S1
        /// switches the carried type to Beimisch, and S2 is added as Beimisch. There is no visited
        /// check, so the walk ends only where the selector returns no more sections.
        /// </summary>
        private void SetzeAstAufSchaltungsArt(FluidTeilstrecke teilstrecke, SchaltungsArt? schaltungsArt, Func<FluidTeilstrecke, IEnumerable<FluidTeilstrecke>> getAbzweigendeTeilstrecken)
        {
            if (_teilstreckenMitSchaltungsArt.TryGetValue(teilstrecke, out var schaltungsArtFromDict))
            {
                schaltungsArt = schaltungsArtFromDict;
            }
            else if (schaltungsArt.HasValue)
            {
                _teilstreckenMitSchaltungsArt.Add(teilstrecke, schaltungsArt.Value);
            }

            foreach (FluidTeilstrecke fluidAbzweigung in getAbzweigendeTeilstrecken(teilstrecke))
            {
                SetzeAstAufSchaltungsArt(fluidAbzweigung, schaltungsArt, getAbzweigendeTeilstrecken);
            }
        }

        /// <summary>
        /// Only these two types have a colour; any other value in the map makes Execute throw while
        /// building items.
        /// </summary>
        private Color GetMischerschaltungsColor(SchaltungsArt schaltungsArt)
        {
            switch (schaltungsArt)
            {
                case SchaltungsArt.BeimischSchaltung:
                    return Colors.DarkViolet;
                case SchaltungsArt.HydraulischeWeicheSchaltung:
                    return Colors.Green;
                default:
                    throw new InvalidOperationException(T.MischerSchaltungsAnalyseRegel_Interner_Fehler_Unbekannte_Schaltungsart);
            }
        }
    }
}
