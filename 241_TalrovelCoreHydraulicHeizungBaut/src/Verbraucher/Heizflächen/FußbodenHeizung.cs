/*
 * Models an underfloor heating register as a heating surface whose flow side is the nested segment
 * type declared below. The constructor builds that segment with two heating-water connections,
 * passes null as the second base argument and then installs a fresh set of register
 * characteristics. Pressure loss is computed from the parent's R value and length, so both must be
 * set on the characteristics before the segment is asked for a pressure loss.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Persistence;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher.Heizflächen
{
    /// <summary>
    /// Hydraulisches Bauteil Fußboden-Register
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.Fußbodenheizung)]
    public class FußbodenHeizung : Heizfläche
    {
        public override string[] TypNamen
        {
            // A new one-element array is built on every read. Its single entry is the resource
            // text for the underfloor heating type.
            get { return new[]{Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties.Resources.BauteilTyp_Fußbodenheizung}; }
        }

        #region Merkmale
        /// <summary>
        /// Merkmale
        /// </summary>
        public new FußbodenHeizungsMerkmale Merkmale
        {
            // Direct casts throw InvalidCastException if another characteristics type was assigned
            // through the base property.
            get { return (FußbodenHeizungsMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }
        #endregion

        public new FußbodenHeizungsVorlaufSegment Vorlauf
        {
            // Read-only here: the segment is fixed by the constructor and this only narrows the
            // base type.
            get { return (FußbodenHeizungsVorlaufSegment) base.Vorlauf; }
        }

        #region Ctor

        /// <summary>
        /// The segment gets an outer flow connection and a second, return-typed internal
        /// connection. Both carry heating water.
        /// </summary>
        public FußbodenHeizung() : base
            (
                new FußbodenHeizungsVorlaufSegment( new AnschlussCollection( ThermischerAnschluss.CreateAnschluss( Medium.Heizwasser, Anschlusstyp.Vorlauf, "Vorlauf" ), ThermischerAnschluss.CreateAnschluss( Medium.Heizwasser, Anschlusstyp.Rücklauf, "FbhVorlaufInt" ) ) ), null
            )
        {
            // Runs after the base constructor, so characteristics of this type exist only from
            // this point on.
            Merkmale = new FußbodenHeizungsMerkmale();
        }
        #endregion    

        #region Vorlaufsegment

        /// <summary>
        /// Vorlaufsegment des Fußboden-Registers, dessen Druckverlust aus R-Wert und Länge berechnet wird.
        /// </summary>
        [Serializable]
        public class FußbodenHeizungsVorlaufSegment : BauteilMitZweiAnschlüssen, IHeizungsVerbraucherWiderstand, IEinzelWiderstandOhneZetaWert, IIstBauteilMitAuslegungsAbhängigerBeschreibung
        {
            public new FußbodenHeizung ParentBauteil
            {
                // The segment reads R value and length through this cast, so it only works while
                // attached to a FußbodenHeizung.
                get { return (FußbodenHeizung) base.ParentBauteil; }
            }

            public FußbodenHeizungsVorlaufSegment(AnschlussCollection anschlüsse)
            {
                Anschlüsse = anschlüsse;
            }

            public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
            {
                // Yields "<parent description> (<medium of the first connection>)". The flow
                // direction argument is not used.
                return string.Format("{0} ({1})", ParentBauteil.GetBeschreibung(), Anschluss1.Medium);
            }

            public DruckVerlust BerechneDruckverlust(IFluid fluid, Volumenstrom auslegungsVolumenstrom, Temperatur temperatur, Durchmesser innenDurchMesser, Fließrichtung teilstreckenFließrichtung)
            {
                // Loss equals R in hPa per metre times length in metres, for example 1.5 hPa/m ×
                // 80 m = 120 hPa. Fluid, flow, temperature, diameter and direction are ignored.
                // Value throws InvalidOperationException if R value or length is still null.
                return DruckVerlust.FromHPa(ParentBauteil.Merkmale.RWert.Value.InHPaProM * ParentBauteil.Merkmale.Länge.Value.InMeter);
            }
        }
        #endregion
    }
}
