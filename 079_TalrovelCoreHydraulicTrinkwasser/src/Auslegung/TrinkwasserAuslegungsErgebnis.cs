/*
 * Holds the pressure stages and recomputes everything else from them on each access: flow paths,
 * ring mains, flushing and circulation systems, sections and components are all flattened from the
 * current stage array with LINQ. Two caches sit on top of that. The section-to-stage map is built
 * lazily on the first lookup. The consumer-to-flow-path map exists only after
 * UpdateFließwegeZumSelbenVerbraucher has run. The least-favourable queries take the first flow
 * path of each stage, so they rely on the order that SortiereFließwegeUndTeilstrecken leaves
 * behind. Running-number lookups walk each stage's withdrawal paths, then its circulation loops,
 * then its flushing paths.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using System;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Teilstrecken;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Auslegung
{
    /// <summary>
    /// Das Ergebnis einer Trinkwasserauslegung.
    /// </summary>
    [System.Serializable]
    public class TrinkwasserAuslegungsErgebnis : AuslegungsErgebnis, ITrinkwasserAuslegungsErgebnis, IAuslegungsErgebnis
    {
        /// <summary>
        /// Cache behind DruckstufeVonTeilstrecken, where null means not built yet. Setting
        /// Druckstufen and UpdateFließwegeZumSelbenVerbraucher both reset it to
        /// null.
        /// </summary>
        private Dictionary<Teilstrecke, IDruckstufe> _druckstufeVonTeilstrecken;

        /// <summary>
        /// Gibt an welche Fließwege zu welchem Verbraucher führen.
        /// </summary>
        public Dictionary<IEinzelVerbraucher, IPwcPwhEntnahmeFließweg[]> FließwegeVonVerbraucher { get; private set; }

        /// <summary>
        /// Gibt an in welcher Druckstufe welche Teilstrecke ist.
        /// </summary>
        private Dictionary<Teilstrecke, IDruckstufe> DruckstufeVonTeilstrecken
        {
            get
            {
                // Built from the stages present at the first access and reused on every later
                // access until it is reset.
                return _druckstufeVonTeilstrecken ?? (_druckstufeVonTeilstrecken = BerechneDruckstufeVonTeilstrecken());
            }
        }

        private Dictionary<Teilstrecke, IDruckstufe> BerechneDruckstufeVonTeilstrecken()
        {
            var druckstufeVonTeilstrecken = new Dictionary<Teilstrecke, IDruckstufe>();
            // If a section belongs to several stages, the last stage in enumeration order wins,
            // because the indexer overwrites an existing entry where Add would throw.
            foreach (var druckstufe in Druckstufen)
            {
                foreach (var teilstrecke in druckstufe.Teilstrecken)
                {
                    druckstufeVonTeilstrecken[teilstrecke] = druckstufe;
                }
            }
            return druckstufeVonTeilstrecken;
        }

        public IDruckstufe GetDruckstufe(Teilstrecke teilstrecke)
        {
            // Throws KeyNotFoundException for a section that is in no stage.
            return DruckstufeVonTeilstrecken[teilstrecke];
        }

        /// <summary>
        /// Starts as an empty array so that all the flattening properties return empty sequences
        /// before any stages are assigned.
        /// </summary>
        private IDruckstufe[] _druckstufen = new IDruckstufe[0];

        /// <summary>
        /// Liefert die einzelnen Druckstufen des Auslegungsergebnisses.
        /// </summary>
        public IEnumerable<IDruckstufe> Druckstufen
        {
            get { return _druckstufen; }
            // ToArray takes a snapshot, so a lazy input sequence is evaluated only once. A null
            // value throws ArgumentNullException.
            set { _druckstufen = value.ToArray(); _druckstufeVonTeilstrecken = null; }
        }

        IEnumerable<ITrinkwasserFließweg> ITrinkwasserAuslegungsErgebnis.Fließwege
        {
            get { return Druckstufen.SelectMany(ds => ds.Fließwege); }
        }

        public override IEnumerable<IAusgelegterFließweg> Fließwege
        {
            get
            {
                // Returns the same sequence as the interface property, which works because each
                // ITrinkwasserFließweg is usable as an IAusgelegterFließweg.
                return ((ITrinkwasserAuslegungsErgebnis) this).Fließwege;
            }
        }

        /// <summary>
        /// Liefert die Fließwege, die zu dem angegebenen Verbraucher führen.
        /// </summary>
        public IEnumerable<IPwcPwhEntnahmeFließweg> GetFließwege(IEinzelVerbraucher verbraucher)
        {
            // Before UpdateFließwegeZumSelbenVerbraucher has run, the map is null and every
            // consumer gets an empty result instead of an exception.
            if (FließwegeVonVerbraucher == null)
            {
                return Enumerable.Empty<IPwcPwhEntnahmeFließweg>();
            }

            IPwcPwhEntnahmeFließweg[] fließwege;
            if (!FließwegeVonVerbraucher.TryGetValue(verbraucher, out fließwege))
            {
                return Enumerable.Empty<IPwcPwhEntnahmeFließweg>();
            }
            return fließwege;
        }

        public override IEnumerable<IRohrnetzBauteil> Bauteile
        {
            get
            {
                // Distinct keeps a component that lies on several sections from being listed more
                // than once.
                return FließwegUndRingleitungsTeilstrecken.SelectMany(fw => fw.Bauteile).Distinct();
            }
        }

        IEnumerable<Teilstrecke> IAuslegungsErgebnis.Teilstrecken
        {
            get
            {
                return FließwegUndRingleitungsTeilstrecken;
            }
        }

        public override IEnumerable<Teilstrecke> Teilstrecken
        {
            get
            {
                return FließwegUndRingleitungsTeilstrecken;
            }
        }

        /// <summary>
        /// Kann heikel für die Performance sein.. Niemals mehrmals am Ergebnis aufrufen sondern Ergebnisse sichern.
        /// 
        /// </summary>
        private IEnumerable<Teilstrecke> FließwegUndRingleitungsTeilstrecken
        {
            get
            {
                // Every access walks all stages again. Distinct removes sections that appear on
                // several flow paths or on both a flow path and a ring main.
                return Fließwege.SelectMany(fw => fw.Teilstrecken).
                    Concat(Ringleitungen.SelectMany(ts=>ts.Teilstrecken)).
                    Distinct();
                
            }
        }

        public IEnumerable<Ringleitung> Ringleitungen
        {
            get { return Druckstufen.SelectMany(ds => ds.Ringleitungen); }
        }

        public IEnumerable<ISammelSpülAnlage> SpülAnlagen
        {
            get { return Druckstufen.SelectMany(ds => ds.SpülAnlagen); }
        }

        public IEnumerable<IZirkulationsAnlage> ZirkulationsAnlagen
        {
            get { return Druckstufen.SelectMany(ds => ds.ZirkulationsAnlagen); }
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TrinkwasserAuslegungsErgebnis"/> class.
        /// Erstellt ein Trinkwasserauslegungsergebnis.
        /// </summary>
        public TrinkwasserAuslegungsErgebnis(IEnumerable<IDruckstufe> druckstufen,
                                             IEnumerable<Teilstrecke> alleTeilstrecken) : base(alleTeilstrecken)
        {
            // Goes through the Druckstufen setter, so the stages are copied into an array.
            Druckstufen = druckstufen;   
        }

        /// <summary>
        /// Creates an empty result with no stages and no sections.
        /// </summary>
        public TrinkwasserAuslegungsErgebnis() : this(Enumerable.Empty<IDruckstufe>(), Enumerable.Empty<Teilstrecke>())
        {

        }

        /// <summary>
        /// Initialisiert die Fließwege so, dass sie sich des jeweils selben Verbrauchers bewusst sind inkl. der anderen 
        /// Fließwege. Diese Funktion sollte nur aufgerufen werden, wenn eine Auslegung inklusive eines Abgleiches auf 
        /// einen Zielvolumenstrom durchgeführt wurde und noch nicht bereits der selben Verbraucher in den Fließwegen
        /// initialisiert wurde.
        /// </summary>
        public void UpdateFließwegeZumSelbenVerbraucher()
        {
            // Rebuilt from the current flow paths on every call, so calling again brings the map
            // up to date.
            FließwegeVonVerbraucher = BerechneFließwegeVonVerbraucher();

            // ToArray collects the paths once before the loop starts writing to them.
            foreach (var fließweg in Fließwege.OfType<IPwcPwhEntnahmeFließweg>().ToArray())
            {
                var verbraucher = fließweg.GetVerbraucher();
                // Every consumer is a key in the map, because the map was built from these same
                // paths just before, so the indexer cannot miss. For example, with three paths A,
                // B and C to one consumer, A gets B and C, B gets A and C, and C gets A and B.
                fließweg.WeitereFließwegeZumSelbenVerbraucher =
                    FließwegeVonVerbraucher[verbraucher].Except(new[] {fließweg}).ToArray();
            }
            // Drops the section-to-stage cache so that the next GetDruckstufe call rebuilds it
            // from the current stages.
            _druckstufeVonTeilstrecken = null;
        }

        private Dictionary<IEinzelVerbraucher, IPwcPwhEntnahmeFließweg[]> BerechneFließwegeVonVerbraucher()
        {
            // GroupBy accepts a null consumer, but ToDictionary throws ArgumentNullException on a
            // null key.
            return Fließwege.OfType<IPwcPwhEntnahmeFließweg>().GroupBy(fw => fw.GetVerbraucher()).ToDictionary(group => group.Key, group => group.ToArray());
        }

        protected TrinkwasserFließweg CreateTrinkwasserFließweg(Fließweg fließweg, bool normVolumenströmeVerwenden)
        {
            // Paths with the medium Zirkulation or Rücklauf become return-flow paths. Every other
            // medium becomes a withdrawal path that receives the norm-flow flag.
            return (fließweg.Medium != Medium.PWH_C && fließweg.Medium != Medium.Rücklauf ? new PwcPwhEntnahmeFließweg(fließweg, normVolumenströmeVerwenden) : (TrinkwasserFließweg)new TrinkwasserZirkulationsRücklaufFließweg(fließweg));

        }

        /// <summary>
        /// Soriert die Fließwege, sodass der ungünstigste nach vorne kommt.
        /// </summary>
        public void SortiereFließwegeUndTeilstrecken()
        {
            foreach (var fließweg in Fließwege)
            {
                // All paths are checked before any stage is sorted, so a zero-length path aborts
                // the method before any stage has been reordered.
                if (fließweg.Länge == Länge.Zero)
                {
                    throw new InvalidFließwegException(fließweg,
                        DitaTextFactory.DasDruckgefaelleKannNichtBerechnetWerdenDerFliesswegHatDieLaenge0Meter(), null);
                }
            }

            var fließwege = new List<ITrinkwasserFließweg>();

            foreach (var druckstufe in Druckstufen)
            {
                // Each stage sorts only its own paths. The paths are then collected stage by
                // stage, so the numbering order is stage order first and pressure drop within each
                // stage second.
                druckstufe.SortiereFließwegeNachDruckGefälle();
                fließwege.AddRange(druckstufe.Fließwege);
            }


            // Only TrinkwasserFließweg instances are passed in for renumbering. The section set
            // that comes back replaces AlleTeilstrecken.
            var teilstrecken = TeilstreckenModell.UpdateFließwegUndTeilstreckenNummern(
                fließwege.OfType<TrinkwasserFließweg>().ToArray(),
                AlleTeilstrecken);

            AlleTeilstrecken = teilstrecken;
        }

        public override IEnumerable<Teilstrecke> GetTeilstreckenVonUngünstigstenFließwegen()
        {
            // First throws InvalidOperationException if any stage has no flow paths.
            return
                (from ds in Druckstufen
                from ifw in ds.Fließwege.First().Teilstrecken
                select ifw).Distinct();
        }

        public override ITeilstreckenFolge GetUngünstigstenFließweg(ITeilstreckenFolge referenzFließweg)
        {
            // If the reference path belongs to no stage, ds is null and the base implementation
            // decides. A stage that is found contains the reference, so its FirstOrDefault is
            // never null.
            var ds = Druckstufen.FirstOrDefault(d => d.Fließwege.Contains(referenzFließweg));
            if (ds != null)
            {
               return ds.Fließwege.FirstOrDefault();
            }
            return base.GetUngünstigstenFließweg(referenzFließweg);
        }

        public override IEnumerable<ITeilstreckenFolge> TeilstreckenFolgen
        {
            get
            {
                // Evaluated lazily, so each enumeration reads the current stages.
                foreach (var druckstufe in Druckstufen)
                {
                    foreach (IPwcPwhEntnahmeFließweg pwhFließweg in druckstufe.Fließwege.OfType<IPwcPwhEntnahmeFließweg>())
                    {
                        yield return pwhFließweg;
                    }

                    foreach (ITrinkwasserZirkulationsAnlage zirkulationsAnlage in druckstufe.ZirkulationsAnlagen)
                    {
                        foreach (ITrinkwasserZirkulationsKreis zirkulationsKreis in zirkulationsAnlage.ZirkulationsKreise)
                        {
                            yield return zirkulationsKreis;
                        }
                    }

                    foreach (ISammelSpülAnlage spülAnlage in druckstufe.SpülAnlagen)
                    {
                        foreach (ISpülAnlagenFließweg fw in spülAnlage.SpülFließwege)
                        {
                            yield return fw;
                        }
                    }
                }
            }
        }

        public override ITeilstreckenFolge TryGetTeilstreckenFolge(int laufendeNummer)
        {
            foreach (var teilstreckenFolge in TeilstreckenFolgen)
            {
                // A circulation loop is identified by the running number of its return path, and
                // this is checked before the general flow-path case.
                var zirkulationsKreis = teilstreckenFolge as ITrinkwasserZirkulationsKreis;
                if (zirkulationsKreis != null && zirkulationsKreis.RücklaufFließweg.LaufendeNummer == laufendeNummer)
                    return zirkulationsKreis;

                var ausgelegterFließweg = teilstreckenFolge as IAusgelegterFließweg;
                if (ausgelegterFließweg != null && ausgelegterFließweg.LaufendeNummer == laufendeNummer)
                    return ausgelegterFließweg;
            }
            // Returns null when nothing matches. If a number occurs more than once, the first
            // sequence in TeilstreckenFolgen order wins.
            return null;
        }

        public override int? TryGetLaufendeNummer(ITeilstreckenFolge teilstreckenFolge)
        {
            // Uses the same rule as TryGetTeilstreckenFolge, so a number returned here finds the
            // same loop again there.
            var zirkulationsKreis = teilstreckenFolge as ITrinkwasserZirkulationsKreis;
            if (zirkulationsKreis != null)
                return zirkulationsKreis.RücklaufFließweg.LaufendeNummer;

            var fließweg = teilstreckenFolge as IAusgelegterFließweg;
            if (fließweg != null)
                return fließweg.LaufendeNummer;

            return null;
        }

        
    }
}
