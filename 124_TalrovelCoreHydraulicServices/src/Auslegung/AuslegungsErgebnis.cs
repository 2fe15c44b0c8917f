/*
 * Holds the Teilstrecken of a design result and answers two lookups from lazily built tables:
 * which Teilstrecke contains a given Einbauteil, and which Teilstrecken contain a given Bauteil.
 * Both tables are built from AlleTeilstrecken on first request, under a lock on the instance, and
 * are dropped whenever AlleTeilstrecken is replaced, so the next lookup rebuilds them from the new
 * set. Subclasses supply Fließwege, Teilstrecken and Bauteile, and the base class treats the first
 * Fließweg as the least favourable one.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

#endregion

namespace Talrovel.Core.Hydraulic.Services.Auslegung {

    [Serializable]
    public abstract class AuslegungsErgebnis : IAuslegungsErgebnis {

        /// <summary>
        ///     <para language="de">Alle Teilstrecken der AuslegungsErgebnis.</para>
        ///     <para language="en">All Teilstrecken of the AuslegungsErgebnis.</para>
        /// </summary>
        public IEnumerable<Teilstrecke> AlleTeilstrecken {
            get => _alleTeilstrecken;
            protected set {
                // The sequence is copied into an array so later changes to the caller's collection
                // do not reach the stored set.
                _alleTeilstrecken = value.ToArray();
                lock (this) {
                    // Clearing both tables makes the next GetTeilstrecke or GetTeilstrecken call
                    // rebuild them from the new set instead of answering from the old one.
                    _einbauteilTeilstreckenDictionary = null;
                    _bauteilTeilstreckenDictionary = null;
                }
            }
        }

        public abstract IEnumerable<IAusgelegterFließweg> Fließwege { get; }
        public abstract IEnumerable<Teilstrecke> Teilstrecken { get; }
        public abstract IEnumerable<IRohrnetzBauteil> Bauteile { get; }

        /// <summary>
        ///     <para language="de">
        ///         Gibt an, ob das Auslegungsergebnis vollständig und mit guten Werten berechnet
        ///         wurde.
        ///     </para>
        ///     <para language="en">
        ///         Gets or sets the flag whether or not the AuslegungsErgebnis has been computed
        ///         successfully.
        ///     </para>
        /// </summary>
        public bool HasBeenComputedSuccessfully { get; set; }


        /// <summary>
        /// Gibt die Teilstrecke des Einbauteils
        /// </summary>
        /// <param name="einbauteil"></param>
        /// <returns>The <see cref="Teilstrecke"/>.</returns>
        public Teilstrecke GetTeilstrecke(Einbauteil einbauteil) {
            lock (this) {
                if (_einbauteilTeilstreckenDictionary == null) {
                    _einbauteilTeilstreckenDictionary = BerechneEinbauteilTeilstreckenDictionary();
                }

                // The indexer throws KeyNotFoundException when the Einbauteil belongs to no stored
                // Teilstrecke.
                return _einbauteilTeilstreckenDictionary[einbauteil];
            }
        }

        /// <summary>
        /// Each Einbauteil must belong to exactly one Teilstrecke, because Add throws
        /// ArgumentException on a duplicate key and the table is then not built.
        /// </summary>
        private Dictionary<Einbauteil, Teilstrecke> BerechneEinbauteilTeilstreckenDictionary() {
            var dict = new Dictionary<Einbauteil, Teilstrecke>();
            foreach (var teilstrecke in AlleTeilstrecken) {
                foreach (var einbauteil in teilstrecke.Einbauteile) {
                    dict.Add(einbauteil, teilstrecke);
                }
            }

            return dict;
        }

        /// <summary>
        /// Gibt die Teilstrecken des Bauteils
        /// </summary>
        /// <param name="bauteil"></param>
        /// <returns>The <see cref="Teilstrecke[]"/>.</returns>
        public Teilstrecke[] GetTeilstrecken(IRohrnetzBauteil bauteil) {
            lock (this) {
                if (_bauteilTeilstreckenDictionary == null) {
                    _bauteilTeilstreckenDictionary = BerechneBauteilTeilstreckenDictionary();
                }

                // A Bauteil that occurs in no Teilstrecke makes the indexer throw
                // KeyNotFoundException.
                return _bauteilTeilstreckenDictionary[bauteil];
            }
        }

        /// <summary>
        /// The <see cref="Teilstrecke"/>.
        /// </summary>
        public virtual IEnumerable<Teilstrecke> GetTeilstreckenVonUngünstigstenFließwegen() {
            // Returns an empty sequence when there is no Fließweg or when the first one has no
            // Teilstrecken.
            return Fließwege.FirstOrDefault()?.Teilstrecken ?? Enumerable.Empty<Teilstrecke>();
        }

        /// <summary>
        /// The <see cref="ITeilstreckenFolge"/>.
        /// </summary>
        public virtual ITeilstreckenFolge GetUngünstigstenFließweg(ITeilstreckenFolge referenzFließweg) {
            // The base ignores referenzFließweg and returns the first Fließweg, or null if there
            // is none.
            return Fließwege.FirstOrDefault();
        }

        /// <summary>
        /// Maps each Bauteil to every Teilstrecke that lists it, in the order of AlleTeilstrecken;
        /// for example, a Bauteil in T1 and T3 gives [T1, T3].
        /// </summary>
        private Dictionary<IRohrnetzBauteil, Teilstrecke[]> BerechneBauteilTeilstreckenDictionary() {
            var dict = new Dictionary<IRohrnetzBauteil, Teilstrecke[]>();
            foreach (var teilstrecke in AlleTeilstrecken) {
                foreach (var bauteil in teilstrecke.Bauteile) {
                    if (!dict.TryGetValue(bauteil, out var bauteilTsListe)) {
                        dict.Add(bauteil, new[] { teilstrecke });
                    } else {
                        // The array is rebuilt with the new Teilstrecke appended, because arrays
                        // cannot grow in place.
                        dict[bauteil] = bauteilTsListe.Concat(new[] { teilstrecke }).ToArray();
                    }
                }
            }

            return dict;
        }

        /// <summary>
        /// All Teilstrecken-<see cref="Teilstrecke"/> paths.
        /// </summary>
        private Teilstrecke[] _alleTeilstrecken = Array.Empty<Teilstrecke>();
        /// <summary>
        /// A null value means the table is not built yet; this field and the next are only read and
        /// reset under lock(this).
        /// </summary>
        private Dictionary<Einbauteil, Teilstrecke> _einbauteilTeilstreckenDictionary;
        private Dictionary<IRohrnetzBauteil, Teilstrecke[]> _bauteilTeilstreckenDictionary;

        protected AuslegungsErgebnis(IEnumerable<Teilstrecke> alleTeilstrecken) {
            // An array argument is reused so the sequence is enumerated only once.
            var teilstrecken = alleTeilstrecken as Teilstrecke[] ?? alleTeilstrecken.ToArray();
            HasBeenComputedSuccessfully = false;
            foreach (var teilstrecke in teilstrecken) {
                // Designed values are reset on every Teilstrecke before it is stored, so the
                // result starts without values from an earlier run.
                teilstrecke.ResetAusgelegteWerte();
            }

            AlleTeilstrecken = teilstrecken;
        }

        #region Backwards-compatibility for the FE-Team

        public virtual IEnumerable<ITeilstreckenFolge> TeilstreckenFolgen => Fließwege;

        public virtual ITeilstreckenFolge TryGetTeilstreckenFolge(int laufendeNummer) {
            // Returns null when no Fließweg has this number, and the first match when several do.
            return Fließwege.FirstOrDefault(fw => fw.LaufendeNummer == laufendeNummer);
        }

        public virtual int? TryGetLaufendeNummer(ITeilstreckenFolge teilstreckenFolge) {
            // A null argument also fails the type pattern, so it yields null.
            if (!(teilstreckenFolge is IAusgelegterFließweg ausgelegterFließweg)) {
                return null;
            }

            return ausgelegterFließweg.LaufendeNummer;
        }

        #endregion

        /// <summary>
        /// Determines whether the result is only used to show a schematic drawing.
        /// </summary>
        public bool IsNetworkSourceSchematicDrawing { get; set; }
    }
}
