/*
 * Models one flow path through a hydraulic section as an ordered list of Teilstrecken, optionally
 * linked to its circulation circuit, its section and the following section. The path's Id is built
 * from the segment ids, and equality and hashing rest on it. SetzeRegulierendeBauteile records
 * which regulating components lie on the path and their segments, which drives the IstAbgleichÜber
 * flags. The DruckVerlust and authority properties hold results set from outside, and
 * ResetDruckverluste returns them to zero and null.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Volumenstromregler;
using Talrovel.Core.Hydraulic.Heizung.Services.Erkennung.HydraulischerAbschnitt;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Auslegung.HydraulischerAbgleich.AbgleichServices
{
    [System.Serializable]
    public class AbschnittsFließweg
    {
        private readonly List<Teilstrecke> _teilstrecken;

        /// <summary>
        /// Two paths are equal when they have the same segment ids in the same order, whatever
        /// their circuit or section references.
        /// </summary>
        protected bool Equals(AbschnittsFließweg other) => Id == other.Id;

        public override bool Equals(object obj)
        {
            if (obj is null)
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // The exact runtime type must match, so a derived path never equals a base instance
            // with the same Id.
            return obj.GetType() == GetType() && Equals((AbschnittsFließweg)obj);
        }

        /// <summary>
        /// Id is rebuilt from the current segments, so the hash code changes after each
        /// AddTeilstrecke.
        /// </summary>
        public override int GetHashCode() => Id?.GetHashCode() ?? 0;

        // constructor for Serialization
        public AbschnittsFließweg()
        {
        }
        
        public AbschnittsFließweg(IZirkulationsKreis zirkulationsKreis)
        {
            ZirkulationsKreis = zirkulationsKreis;
            _teilstrecken = new List<Teilstrecke>();
        }

        public AbschnittsFließweg(IZirkulationsKreis zirkulationsKreis,
            HydraulischerAbschnitt abschnitt,
            HydraulischerAbschnitt folgenderAbschnitt)
        {
            ZirkulationsKreis = zirkulationsKreis;
            Abschnitt = abschnitt;
            FolgenderAbschnitt = folgenderAbschnitt;
            _teilstrecken = new List<Teilstrecke>();
        }

        /// <summary>
        /// Segments with ids A then B give "A;B", so the order in which segments are added is part
        /// of the identity.
        /// </summary>
        public string Id => string.Join(";", _teilstrecken.Select((ts) => ts.TeilstreckenId));

        public IZirkulationsKreis ZirkulationsKreis { get; }

        public HydraulischerAbschnitt Abschnitt { get; }

        public HydraulischerAbschnitt FolgenderAbschnitt { get; }

        public virtual List<Teilstrecke> Teilstrecken => _teilstrecken;

        public virtual Teilstrecke RegulierVentilTeilstrecke { get; private set; }

        public virtual Teilstrecke EinrohrVolumenstromReglerTeilstrecke { get; private set; }

        public virtual Teilstrecke RücklaufverschraubungsTeilstrecke { get; private set; }

        public virtual StatischesHeizungsRegulierVentil StatischesRegulierVentil { get; private set; }

        public virtual EinrohrVolumenstromReglerSubbauteil EinrohrVolumenstromReglerSubbauteil { get; private set; }

        public virtual ThermostatventilMitVolumenstromRegler ThermostatventilMitVolumenstromRegler { get; private set; }

        public virtual Teilstrecke ThermostatventilMitVolumenstromReglerTeilstrecke { get; private set; }

        public virtual Rücklaufverschraubung Rücklaufverschraubung { get; private set; }

        /// <summary>
        /// Typed as the base class, but SetzeRegulierendeBauteile only fills it from the
        /// VolumenstromRegler case.
        /// </summary>
        public virtual VolumenstromReglerBase VolumenstromRegler { get; private set; }

        public DruckVerlust DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt { get; set; }

        public DruckVerlust DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnittUndWirkDruckVolumenstromRegler { get; set; }

        public DruckVerlust DruckVerlustOhneRegulierVentile { get; set; }

        public DruckVerlust DruckVerlustIst { get; set; }

        public DruckVerlust WirkdruckUngünstigsterVolumenstromRegler { get; set; }

        public Verhältnis? SollDruckBestimmendeAutorität { get; set; }

        /// <summary>
        /// True either when the recorded static valve is itself a thermostat valve or when a
        /// thermostat valve with flow regulator was recorded.
        /// </summary>
        public bool IstAbgleichÜberThermostatventil => (StatischesRegulierVentil is IThermostatventil) || ThermostatventilMitVolumenstromRegler is not null;

        public bool IstAbgleichÜberEinrohrVentil => EinrohrVolumenstromReglerSubbauteil is not null;

        public bool IstAbgleichÜberStrangRegulierVentil => StatischesRegulierVentil is IHeizungsStrangRegulierVentil;

        /// <summary>
        /// Any one of the four regulating kinds is enough, and a Rücklaufverschraubung on its own
        /// does not make the path count as balanced.
        /// </summary>
        public bool IstAbgeglichen => IstAbgleichÜberThermostatventil || IstAbgleichÜberStrangRegulierVentil || VolumenstromRegler is not null || IstAbgleichÜberEinrohrVentil;

        public bool IstRückLaufVerschraubungVoreinstellbar { get; set; }

        public void AddTeilstrecke(Teilstrecke teilstrecke)
        {
            _teilstrecken.Add(teilstrecke);
        }

        /// <summary>
        /// Type patterns are tested top to bottom and the first match wins, so a component matching
        /// several cases is stored only under the earliest one. Unmatched components are ignored. A
        /// VolumenstromRegler and a static valve both write RegulierVentilTeilstrecke, so a later
        /// call replaces the earlier segment, and a repeated component of the same kind replaces
        /// the earlier one.
        /// </summary>
        public void SetzeRegulierendeBauteile(IRohrnetzBauteil bauteil, Teilstrecke teilstrecke)
        {
            switch (bauteil)
            {
                case Rücklaufverschraubung rücklaufverschraubung:
                    Rücklaufverschraubung = rücklaufverschraubung;
                    RücklaufverschraubungsTeilstrecke = teilstrecke;
                    break;

                case VolumenstromRegler volumenstromRegler:
                    VolumenstromRegler = volumenstromRegler;
                    RegulierVentilTeilstrecke = teilstrecke;
                    break;

                case ThermostatventilMitVolumenstromRegler thermostatventilMitVolumenstromRegler:
                    ThermostatventilMitVolumenstromRegler = thermostatventilMitVolumenstromRegler;
                    ThermostatventilMitVolumenstromReglerTeilstrecke = teilstrecke;
                    break;

                case StatischesHeizungsRegulierVentil statischesHeizungsRegulierVentil:
                    StatischesRegulierVentil = statischesHeizungsRegulierVentil;
                    RegulierVentilTeilstrecke = teilstrecke;
                    break;

                case EinrohrVolumenstromReglerSubbauteil einrohrVolumenstromReglerSubbauteil:
                    EinrohrVolumenstromReglerSubbauteil = einrohrVolumenstromReglerSubbauteil;
                    EinrohrVolumenstromReglerTeilstrecke = teilstrecke;
                    break;
            }
        }


        /// <summary>
        /// Both searches compare by reference identity. The casts to object let Einbauteile, which
        /// have a different static type, be compared with the interface value.
        /// </summary>
        internal bool ContainsRohrnetzBauteil(IRohrnetzBauteil rohrnetzBauteil)
        {
            return this.Teilstrecken
                .SelectMany(ts => ts.Bauteile)
                .Any(b => b == rohrnetzBauteil)
                || this.Teilstrecken.SelectMany(ts => ts.Einbauteile)
                    .Any((e) => (object)e == (object)rohrnetzBauteil);
        }
        
        public void ResetDruckverluste()
        {
            DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnitt = DruckVerlust.Zero;
            DruckVerlustOhneRegulierVentileMitGesDruckVerlustNachfolgeAbschnittUndWirkDruckVolumenstromRegler = DruckVerlust.Zero;
            DruckVerlustOhneRegulierVentile = DruckVerlust.Zero;
            DruckVerlustIst = DruckVerlust.Zero;
            WirkdruckUngünstigsterVolumenstromRegler = DruckVerlust.Zero;
            // The authority is cleared to null rather than to a zero ratio, so it reads as not set
            // until it is assigned again.
            SollDruckBestimmendeAutorität = null;
        }
    }
}
