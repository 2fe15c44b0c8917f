/*
 * Gives the heating view of a pipe-section model: thermal distribution systems are assigned
 * through ThermischeVerteilsysteme, and circuits, circulation plants and section sequences are
 * derived from them on read. Circuits are flattened once and cached until the systems are
 * replaced. Numbering runs circuits first, then hands every section, circuit sections first, to
 * the base numbering.
 */
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Heizung.Services.Auslegung;
using Talrovel.Core.Hydraulic.Model;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Talrovel.Core.Hydraulic.Heizung.Model
{
    [Serializable]
    public class HeizungsTeilstreckenModell : Hydraulic.Model.TeilstreckenModell
    {
        /// <summary>
        /// Cast is lazy and throws InvalidCastException during enumeration if the base holds any
        /// flow path that is not a HeizungsFließweg.
        /// </summary>
        public new IEnumerable<HeizungsFließweg> GesamtFließwege => base.GesamtFließwege.Cast<HeizungsFließweg>();

        public IEnumerable<IThermischeZirkulationsAnlage> ZirkulationsAnlagen =>
            _thermischeVerteilsysteme.SelectMany(v => v.ZirkulationsAnlagen);

        private IThermischesVerteilsystem[] _thermischeVerteilsysteme = Array.Empty<IThermischesVerteilsystem>();
        private IHydraulischerKreis[] _hydraulischeKreise;

        public IEnumerable<IHydraulischerKreis> HydraulischeKreise
        {
            get
            {
                // Snapshot taken on first read: circuits added to a system afterwards stay
                // invisible until ThermischeVerteilsysteme is assigned again.
                if (_hydraulischeKreise is null)
                    _hydraulischeKreise = _thermischeVerteilsysteme.SelectMany(zk => zk.HydraulischeKreise).ToArray();
                return _hydraulischeKreise;
            }
        }

        public IEnumerable<IThermischesVerteilsystem> ThermischeVerteilsysteme
        {
            get => _thermischeVerteilsysteme;
            set
            {
                // Clearing the cache makes the next read rebuild circuits from the new systems;
                // ToArray copies the sequence, so later changes to the caller's collection do not
                // reach this model.
                _hydraulischeKreise = null;
                _thermischeVerteilsysteme = value.ToArray();
            }
        }

        /// <summary>
        /// Media come out in fixed blocks: WW1, WW2, Heizung1, Heizung2, Zirkulation1, and each
        /// block is ordered by a FließwegNachLängeComparer built over that same block. Flow paths
        /// with any other medium are left out of the result.
        /// </summary>
        internal IEnumerable<IFluidFließweg> SortiereFließwegeNachMediumUndLänge(IFluidFließweg[] fließwege)
        {
            List<IFluidFließweg> vorlaufWarmwasser = fließwege.Where(fw => fw.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Warmwasser).ToList();
            vorlaufWarmwasser.Sort(new FließwegNachLängeComparer<IFluidFließweg>(vorlaufWarmwasser));

            List<IFluidFließweg> rückflussWarmwasser = fließwege.Where(fw => fw.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.WasserRücklauf).ToList();
            rückflussWarmwasser.Sort(new FließwegNachLängeComparer<IFluidFließweg>(rückflussWarmwasser));

            List<IFluidFließweg> vorlaufHeizung = fließwege.Where(fw => fw.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.HeizwasserVorlauf).ToList();
            vorlaufHeizung.Sort(new FließwegNachLängeComparer<IFluidFließweg>(vorlaufHeizung));

            List<IFluidFließweg> rückflussHeizung = fließwege.Where(fw => fw.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.HeizwasserRücklauf).ToList();
            rückflussHeizung.Sort(new FließwegNachLängeComparer<IFluidFließweg>(rückflussHeizung));

            List<IFluidFließweg> vorlaufZirkulation = fließwege.Where(fw => fw.Medium == Talrovel.Common.Domaintypes.Hydraulik.Medium.Zirkulation).ToList();
            vorlaufZirkulation.Sort(new FließwegNachLängeComparer<IFluidFließweg>(vorlaufZirkulation));


            return vorlaufWarmwasser.Concat(rückflussWarmwasser).Concat(vorlaufHeizung).Concat(rückflussHeizung).Concat(vorlaufZirkulation).ToArray();
        }

        public void UpdateHydraulischerKreisUndTeilstreckenNummern()
        {
            UpdateHydraulischerKreisNummern();
            // Circuit numbers are set before section numbers; sections from circuits come first in
            // circuit order with duplicates removed, followed by the sections from
            // AlleTeilstrecken that no circuit contains.
            UpdateTeilstreckenNummern(HydraulischeKreise
                .SelectMany(hk => hk.Teilstrecken).Distinct().Union(AlleTeilstrecken).ToArray());
        }

        private void UpdateHydraulischerKreisNummern()
        {
            // Numbering is one-based in cached circuit order, e.g. three circuits receive 1, 2 and
            // 3.
            int nummer = 0;
            foreach (IHydraulischerKreis hydraulischerKreis in HydraulischeKreise)
            {
                nummer += 1;
                hydraulischerKreis.LaufendeNummer = nummer;
            }
        }
        public IEnumerable<ITeilstreckenFolge> TeilstreckenFolgen
        {
            get
            {
                // Lazy iterator: for each circulation plant it yields the circulation circuits of
                // all its networks, then its terminal heating flow paths; every enumeration walks
                // the systems again.
                foreach (IThermischesVerteilsystem thermischenVerteilsystem in ThermischeVerteilsysteme)
                {
                    foreach (var thermischerErzeuger in thermischenVerteilsystem.ZirkulationsAnlagen)
                    {
                        foreach (IHydraulischesNetz hydraulischesNetz in thermischerErzeuger.HydraulischeNetze)
                        {
                            foreach (IZirkulationsKreis zk in hydraulischesNetz.ZirkulationsKreise)
                            {
                                yield return zk;
                            }
                        }

                        foreach (IHeizungsFließweg endständigerHeizungsFließweg in thermischerErzeuger.EndständigeFließwege)
                        {
                            yield return endständigerHeizungsFließweg;
                        }
                    }
                }
            }
        }
    }
}
