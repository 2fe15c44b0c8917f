/*
 * Models injection valves and their transition pipes as two-segment series components for heating
 * and chilled-water networks. ÜbergangEinspritzleitung builds a supply segment and a return
 * segment, each with an outer and an internal thermal connection, and registers both as its
 * Einbauteile. Einspritzventil passes in its own supply segment, which computes pressure loss from
 * the valve's KvIstWert. The valve also reads Kv limits and the maximum pressure loss from its
 * product for the current RegelDifferenz. The concrete classes differ only in the heating-water or
 * chilled-water media they pass to the base. A heating tee and its branch-data holder are defined
 * alongside.
 */
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Fluid;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile
{
    /// <summary>
    /// Valve variant of the transition pipe: the supply segment carries the pressure loss and
    /// stands for the whole component.
    /// </summary>
    [Serializable]
    public abstract class Einspritzventil
        : ÜbergangEinspritzleitung,
            IBauteilMitZuDimensionierendemProdukt,
            IBauteilMitRegelDifferenz,
            IAufKvWertEinstellbaresHeizungsVentil
    {
        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Einspritzventil };

        /// <summary>
        /// Supplying a non-null supply segment makes the base constructor take it as is, so only
        /// the return segment is built there.
        /// </summary>
        protected Einspritzventil(Medium vorlaufMedium, Medium rücklaufMedium)
            : base(vorlaufMedium, rücklaufMedium, new EinspritzventilSegmentMitDruckverlust(new ThermischerAnschluss {Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke, Medium = vorlaufMedium, Name = "VorlaufAnschluss"}, new ThermischerAnschluss {Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke, Medium = vorlaufMedium, Name = "InternerVorlaufAnschluss"}) )
        {
        }

        /// <summary>
        /// Hides the base product with a typed view; a product that does not implement the Kv
        /// interface throws InvalidCastException on access, while no product gives null.
        /// </summary>
        public new IAufKvWertEinstellbaresVentil Produkt => (IAufKvWertEinstellbaresVentil)base.Produkt;
        /// <summary>
        /// The cast holds because the constructor always supplies an
        /// EinspritzventilSegmentMitDruckverlust as the supply segment.
        /// </summary>
        public new EinspritzventilSegmentMitDruckverlust VorlaufSegment => (EinspritzventilSegmentMitDruckverlust)base.VorlaufSegment;

        public override void SetProdukt(IProdukt produkt)
        {
            // The base call must come first so that Produkt below already returns the new product.
            base.SetProdukt(produkt);

            // With no product the ?. yields null, which clears the connection geometry; a product
            // without two connections makes the cast throw.
            Anschluss1.GeometrieDaten = ((IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss1;
            Anschluss2.GeometrieDaten = ((IBauteilMitZweiAnschlüssen)Produkt)?.Anschluss2;
        }

        /// <summary>
        /// Der KV-Wert mit dem das Ventil im RA-Modul eingestellt wird
        /// </summary>
        public KvWert? KvSollWert { get; set; }

        /// <summary>
        /// Der KV-Wert der sich aus der manuellen Drehung and der vollen Umdrehung errechnet
        /// </summary>
        public KvWert? KvIstWert { get; set; }

        /// <summary>
        /// Delegates to the supply segment, which is the segment carrying this valve's pressure
        /// loss.
        /// </summary>
        public override Einbauteil Repräsentant => base.VorlaufSegment.Repräsentant;

        public VentilEinstellung VentilEinstellung => this.TryGetVentilEinstellung();

        /// <summary>
        /// Reads the product's Kv characteristic for the current RegelDifferenz; without a product
        /// KvMin and KvMax are both KvWert.Zero.
        /// </summary>
        public KvWert KvMin => Produkt?.GetKvWertKennlinie(RegelDifferenz).MinimalerYWert ?? KvWert.Zero;

        public KvWert KvMax => Produkt?.GetKvWertKennlinie(RegelDifferenz).MaximalerYWert ?? KvWert.Zero;

        /// <summary>
        /// The result depends only on KvIstWert and the given flow, because the segment is always
        /// called with null for the control difference.
        /// </summary>
        public DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            return VorlaufSegment.BerechneDruckverlust(auslegungsVolumenstrom, null);
        }

        /// <summary>
        /// Without a product this yields DruckVerlust.Zero rather than null.
        /// </summary>
        public DruckVerlust? MaximalZulässigerDruckVerlust => Produkt?.GetMaximalerDruckVerlust(RegelDifferenz) ?? DruckVerlust.Zero;

        /// <summary>
        /// Null when there is no product; a product that is not an IArmaturMitNennweite makes the
        /// cast throw.
        /// </summary>
        public int? Nennweite => ((IArmaturMitNennweite)Produkt)?.Nennweite;

        /// <summary>
        /// Feeds KvMin, KvMax and MaximalZulässigerDruckVerlust, which all look up product data by
        /// this value.
        /// </summary>
        public double? RegelDifferenz { get; set; }

        public void SetRegelDifferenz(double defaultRegelDifferenz)
        {
            RegelDifferenz = default(double?);
        }
    }

    /// <summary>
    /// Supply segment whose pressure loss comes from the owning valve's actual Kv setting.
    /// </summary>
    [Serializable]
    public class EinspritzventilSegmentMitDruckverlust : ÜbergangEinspritzleitungsSegment, INennweitenUnabhängigerDruckverlust
    {
        /// <summary>
        /// Valid only while the parent is an Einspritzventil, which is the case whenever that
        /// valve's constructor created this segment.
        /// </summary>
        public new Einspritzventil ParentBauteil => (Einspritzventil)base.ParentBauteil;

        public EinspritzventilSegmentMitDruckverlust(ThermischerAnschluss anschluss1, ThermischerAnschluss anschluss2) : base(anschluss1, anschluss2)
        {
        }

        public virtual DruckVerlust BerechneDruckverlust(Volumenstrom auslegungsVolumenstrom, double? regelDifferenz = null)
        {
            // An unset KvIstWert counts as no resistance, so an unset valve adds nothing to the
            // network's pressure loss.
            if (ParentBauteil.KvIstWert == null) return DruckVerlust.Zero;
            return HydraulicCalculator.BerechneDruckverlust(ParentBauteil.KvIstWert.Value, auslegungsVolumenstrom);
        }
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.CentralHeating, componentKind.heatingInjectionValve)]
    public class HeizungsEinspritzventil : Einspritzventil
    {
        public HeizungsEinspritzventil()
            : base(Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf)
        {
        }
    }

    [Serializable]
    [BauteilRegistration]
    public class HeizungsTstück : Tstück
    {
        /// <summary>
        /// Optional branch data for tees in multi-boiler arrangements; null until assigned.
        /// </summary>
        public HeizungsTstückDaten MehrkesselTstückDaten { get; set; }
    }

    [Serializable]
    public class HeizungsTstückDaten
    {
        /// <summary>
        /// Whether the tee lies in the supply line is fixed at construction and cannot change
        /// later.
        /// </summary>
        public HeizungsTstückDaten(bool istVorlaufTstück)
        {
            IstVorlaufTstück = istVorlaufTstück;
        }

        public bool IstVorlaufTstück { get; }

        /// <summary>
        /// The lists start empty and cannot be replaced, only filled or cleared in place.
        /// </summary>
        public List<VerzweigungsSegment> Eingänge { get; } = new List<VerzweigungsSegment>();
        public List<VerzweigungsSegment> Ausgänge { get; } = new List<VerzweigungsSegment>();
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.CentralHeating, componentKind.heatingTransitionalInjectionPipe)]
    public class HeizungsÜbergangEinspritzleitung : ÜbergangEinspritzleitung
    {
        public HeizungsÜbergangEinspritzleitung()
            : base(Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf)
        {
        }
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.CentralHeating, componentKind.coolingInjectionValve)]
    public class KälteEinspritzventil : Einspritzventil
    {
        public KälteEinspritzventil()
            : base(Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf)
        {
        }
    }

    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.CentralHeating, componentKind.coolingTransitionalInjectionPipe)]
    public class KälteÜbergangEinspritzleitung : ÜbergangEinspritzleitung
    {
        public KälteÜbergangEinspritzleitung()
            : base(Medium.KaltwasserVorlauf, Medium.KaltwasserRücklauf)
        {
        }
    }

    /// <summary>
    /// Base for two-segment series parts: supply segment first, return segment second.
    /// </summary>
    [Serializable]
    public abstract class ÜbergangEinspritzleitung : ReihenBauteil
    {
        public ÜbergangEinspritzleitungsSegment VorlaufSegment { get; }

        public ÜbergangEinspritzleitungsSegment RücklaufSegment { get; }

        /// <summary>
        /// Default path: both segments are created here, without adapters.
        /// </summary>
        protected ÜbergangEinspritzleitung(Medium vorlaufMedium, Medium rücklaufMedium)
            : this(vorlaufMedium, rücklaufMedium, null, false)
        {
        }

        /// <summary>
        /// canHaveAdapters reaches only the segments built here; a caller-supplied supply segment
        /// keeps its own setting.
        /// </summary>
        protected ÜbergangEinspritzleitung(Medium vorlaufMedium, Medium rücklaufMedium,
            ÜbergangEinspritzleitungsSegment vorlauf, bool canHaveAdapters = true)
        {
            if (vorlauf != null)
                VorlaufSegment = vorlauf;
            else
            {
                VorlaufSegment = new ÜbergangEinspritzleitungsSegment(
                    new ThermischerAnschluss {Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke, Medium = vorlaufMedium, Name = "VorlaufAnschluss"},
                    new ThermischerAnschluss {Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke, Medium = vorlaufMedium, Name = "InternerVorlaufAnschluss"},
                    canHaveAdapters)
                {
                    Name = "VorlaufSegment"
                };
            }

            // Internal connection first and outer connection second, the reverse of the supply
            // segment, so flow runs outer to internal on the supply side and internal to outer on
            // the return side.
            RücklaufSegment = new ÜbergangEinspritzleitungsSegment(
                new ThermischerAnschluss
                {
                    Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke,
                    Medium = rücklaufMedium,
                    Name = "InternerRücklaufAnschluss"
                },
                new ThermischerAnschluss {Anschlusstyp = Anschlusstyp.VorlaufTeilstrecke, Medium = rücklaufMedium, Name = "RücklaufAnschluss"},
                canHaveAdapters)
            {
                Name = "RücklaufSegment"
            };

            // Order matters: index 0 is the supply segment and index 1 the return segment.
            Einbauteile = new[] {VorlaufSegment, RücklaufSegment};
        }

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Übergang_Einspritzleitung };

        /// <summary>
        /// Only Anschluss1 and Anschluss2 are considered when resolving a connection's position.
        /// </summary>
        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return this.TryGetAnschlussPosition(anschluss, Anschluss1, Anschluss2);
        }
    }
}
