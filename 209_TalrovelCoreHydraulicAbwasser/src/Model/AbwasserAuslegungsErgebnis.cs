/*
 * Holds a wastewater design result as arrays of flow paths and drainage systems taken from the
 * constructor, while the sequence of all sections goes to the base class. The derived views are
 * computed anew on every read. Sections come from the flow paths, each listed once, and components
 * come from those sections, each listed once. The interface views cast the same sequences to
 * wastewater sections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Material.Contracts;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Abwasser.Model
{
    /// <summary>
    /// The result of a wastewater design: the flow paths of all drainage systems and every section.
    /// The design preparation creates it, the result validation rules read it.
    /// </summary>
    [Serializable]
    public class AbwasserAuslegungsErgebnis : AuslegungsErgebnis, IAbwasserAuslegungsErgebnis
    {
        private readonly IAbwassersystemFließweg[] _fließwege;
        private readonly IAbwassersystem[] _abwassersysteme;

        /// <summary>
        /// With no arguments the result is empty: no flow paths, sections or systems.
        /// </summary>
        public AbwasserAuslegungsErgebnis()
            : this(Enumerable.Empty<IAbwassersystemFließweg>(), Enumerable.Empty<Teilstrecke>(), Enumerable.Empty<IAbwassersystem>())
        {
        }

        public AbwasserAuslegungsErgebnis(IEnumerable<IAbwassersystemFließweg> fließwege, IEnumerable<Teilstrecke> alleTeilstrecken,
            IEnumerable<IAbwassersystem> abwassersysteme)
            : base(alleTeilstrecken)
        {
            // ToArray evaluates the caller's sequences once, so later changes to them or to lazy
            // queries do not reach the result.
            _fließwege = fließwege.ToArray();
            _abwassersysteme = abwassersysteme.ToArray();
        }

        public IDictionary<string, FreiflächenErgebnis> FreiflächenErgebnisse { get; set; } = new Dictionary<string, FreiflächenErgebnis>();

        public IAbwasserFließweg[] MedienÜbergreifendeFließwege { get; set; }

        public IEnumerable<IAbwassersystem> Abwassersysteme => _abwassersysteme;

        IEnumerable<IAbwassersystemFließweg> IAbwasserAuslegungsErgebnis.Fließwege => _fließwege;

        public override IEnumerable<IAusgelegterFließweg> Fließwege => _fließwege;

        // The sections that lie on a flow path, each once.
        public override IEnumerable<Teilstrecke> Teilstrecken => _fließwege.SelectMany(fw => fw.Teilstrecken).Distinct();

        IEnumerable<AbwasserTeilstrecke> IAbwasserAuslegungsErgebnis.Teilstrecken => Teilstrecken.Cast<AbwasserTeilstrecke>();

        IEnumerable<AbwasserTeilstrecke> IAbwasserAuslegungsErgebnis.AlleTeilstrecken => AlleTeilstrecken.Cast<AbwasserTeilstrecke>();

        /// <summary>
        /// Distinct keeps a component shared by two sections only once; with no flow paths the
        /// sequence is empty.
        /// </summary>
        public override IEnumerable<IRohrnetzBauteil> Bauteile => Teilstrecken.SelectMany(ts => ts.Bauteile).Distinct();

        public IEnumerable<AbwasserHebeAnlageErgebnis> GetAbwasserHebeAnlagenErgebnisse(IMaterialRepository material)
        {
            // Makes one result for each lifting plant among the components; each call builds new
            // result objects.
            return Bauteile.OfType<AbwasserHebeAnlageBase>().Select(hebeAnlage => new AbwasserHebeAnlageErgebnis(hebeAnlage)).ToArray();
        }

        // A drain object starts its flow path, so the first path that holds it is its own.
        public IAbwassersystemFließweg TryGetFließweg(IEntwässerungsObjekt entwässerungsObjekt)
        {
            // Returns null when no path holds the object; Contains uses the components' own
            // equality.
            return _fließwege.FirstOrDefault(fw => fw.Teilstrecken.Any(ts => ts.Bauteile.Contains(entwässerungsObjekt)));
        }
    }
}
