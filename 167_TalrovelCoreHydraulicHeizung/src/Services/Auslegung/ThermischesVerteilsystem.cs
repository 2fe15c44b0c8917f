/*
 * Groups several circulation plants into one distribution system and orders them at construction
 * so that the plant with the longest generator supply run comes first; that plant's string form
 * becomes the Id. The circuits, flow paths, sections, networks and mixing systems of all plants
 * are merged on first read, deduplicated and cached in fields. OnUpdateZirkulationsAnlagen clears
 * these caches so the next read rebuilds them, but the plant order and Id stay as set in the
 * constructor.
 */
#region using

using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fluid.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.Comparer;
using Talrovel.Core.Hydraulic.Teilstrecken;

#endregion

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung
{
    [Serializable()]
    [SuppressMessage("ReSharper", "RedundancyInAccessorDefinition")]
    public class ThermischesVerteilsystem : IThermischesVerteilsystem
    {
        #region fields

        private readonly IThermischeZirkulationsAnlage[] _zirkulationsAnlagen;
        /// <summary>
        /// Each cache below is null until its property is first read and again after
        /// OnUpdateZirkulationsAnlagen.
        /// </summary>
        private IHydraulischerKreis[] _hydraulischeKreise;
        private IHeizungsFließweg[] _endständigeFließwege;
        private IFluidFließweg[] _fließwege;
        private FluidTeilstrecke[] _alleTeilstrecken;
        private IHydraulischesNetz[] _hydraulischeNetze;
        private MischSystem[] _mischSysteme;

        #endregion

        #region element management

        public string Id { get; }
        public override string ToString() => Id;

        #endregion

        #region building blocks

        /// <inheritdoc />
        public IEnumerable<IThermischerErzeugerMitZirkulation> ThermischeErzeuger =>
            ZirkulationsAnlagen.Select(za => za.ThermischerErzeuger);

        #endregion

        #region connectors

        /// <inheritdoc />
        public IEnumerable<IThermischeZirkulationsAnlage> ZirkulationsAnlagen => _zirkulationsAnlagen;

        #endregion

        #region ctor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="zirkulationsAnlagen">The zirkulations anlagen.</param>
        public ThermischesVerteilsystem(IThermischeZirkulationsAnlage[] zirkulationsAnlagen)
        {
            // Sorts by descending supply length, with ties broken by ordinal string order, so the
            // result does not depend on input order. Example: A with 5 m and B with 8 m gives B,
            // A; two plants with 8 m each are ordered by their ToString values.
            _zirkulationsAnlagen = zirkulationsAnlagen
               .OrderByDescending(ErmittleLängeVonErstemErzeugerVorlauf)
               .ThenBy(za => za.ToString(), StringComparer.Ordinal)
               .ToArray();

            // First() throws on an empty array, so at least one plant is required.
            Id = _zirkulationsAnlagen.First().ToString();
        }

        /// <summary>
        /// Uses only the first circuit whose first supply section has a thermal generator and
        /// ignores all later circuits; a plant without such a circuit gets zero and sorts last
        /// among positive lengths.
        /// </summary>
        private Länge ErmittleLängeVonErstemErzeugerVorlauf(IThermischeZirkulationsAnlage anlage)
        {
            foreach (var hk in anlage.HydraulischeKreise)
            {
                if (hk.ErsteVorlaufTeilstrecke.TryGetThermischenErzeuger() != null)
                {
                    // The cast requires every supply section of that circuit to be a Teilstrecke,
                    // otherwise it throws.
                    return hk.Vorlauf.Sum(ts => ((Teilstrecke)ts).Länge);
                }
            }

            return Länge.Zero;
        }

        #endregion

        #region groups

        public IEnumerable<IHydraulischerKreis> HydraulischeKreise
        {
            get
            {
                if (_hydraulischeKreise == null)
                {
                    // The comparer makes a circuit reached through two plants appear only once.
                    _hydraulischeKreise = _zirkulationsAnlagen
                       .SelectMany(zk => zk.HydraulischeKreise)
                       .Distinct(new HydraulischerKreisEqualityComparer())
                       .ToArray();
                }

                return _hydraulischeKreise;
            }
        }

        public IEnumerable<IHeizungsFließweg> EndständigeFließwege
        {
            get
            {
                if (_endständigeFließwege == null)
                {
                    _endständigeFließwege = _zirkulationsAnlagen
                       .SelectMany(zk => zk.EndständigeFließwege)
                       .Distinct(new HeizungsFließwegEqualityComparer())
                       .ToArray();
                }

                return _endständigeFließwege;
            }
        }

        public IEnumerable<IFluidFließweg> Fließwege
        {
            get
            {
                if (_fließwege == null)
                {
                    // Flow paths are cast to IHeizungsFließweg so the heating comparer can
                    // deduplicate them; the cast throws if a plant yields another kind.
                    _fließwege = _zirkulationsAnlagen
                       .SelectMany(zk => zk.Fließwege.Cast<IHeizungsFließweg>())
                       .Distinct(new HeizungsFließwegEqualityComparer())
                       .ToArray();
                }

                return _fließwege;
            }
        }

        public IEnumerable<FluidTeilstrecke> AlleTeilstrecken
        {
            get
            {
                if (_alleTeilstrecken == null)
                {
                    // Distinct here uses the default equality of FluidTeilstrecke, not a custom
                    // comparer.
                    _alleTeilstrecken = _zirkulationsAnlagen
                       .SelectMany(za => za.AlleTeilstrecken)
                       .Distinct()
                       .ToArray();
                }

                return _alleTeilstrecken;
            }
        }

        public IEnumerable<IHydraulischesNetz> HydraulischeNetze
        {
            get
            {
                if (_hydraulischeNetze == null)
                {
                    _hydraulischeNetze = _zirkulationsAnlagen
                       .SelectMany(za => za.HydraulischeNetze)
                       .Distinct(new HydraulischesNetzEqualityComparer())
                       .ToArray();
                }

                return _hydraulischeNetze;
            }
        }

        public IEnumerable<MischSystem> MischSysteme
        {
            get
            {
                if (_mischSysteme == null)
                {
                    _mischSysteme = _zirkulationsAnlagen
                       .SelectMany(za => za.MischSysteme)
                       .Distinct()
                       .ToArray();
                }

                return _mischSysteme;
            }
        }

        /// <inheritdoc />
        public void OnUpdateZirkulationsAnlagen()
        {
            // Must be called after the plants' contents change, otherwise the properties keep
            // returning the old cached arrays.
            _hydraulischeKreise = null;
            _endständigeFließwege = null;
            _fließwege = null;
            _alleTeilstrecken = null;
            _hydraulischeNetze = null;
            _mischSysteme = null;
        }

        #endregion
    }
}
