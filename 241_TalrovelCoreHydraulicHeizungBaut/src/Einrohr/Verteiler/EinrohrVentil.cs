/*
 * Models a one-pipe heating valve as a composite component built from five two-connection segments
 * that meet at two internal nodes. Water entering at the one-pipe inlet splits at the first node
 * into the heating-circuit supply leg and a bypass. The bypass then joins the heating-circuit
 * return at the second node, and the combined flow leaves at the one-pipe outlet. The bypass ratio
 * comes either from the Merkmale or from a product with a single setting, and bisection over the
 * product's Kv curves turns it into a valve setting. The Kv values at that setting drive the
 * pressure loss of the bypass and supply segments through delegates, which OnDeserialize binds
 * again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.PinkPersistence;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Anschlüsse;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.Einrohr.Verteiler
{
    /// <summary>
    /// Only the four outer segment ends are external connections; the bypass segment has no
    /// external connection at all.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Heizung, componentKind.Einrohrventil)]
    public class EinrohrVentil : KomplexesBauteil, IBauteilMitFixemProdukt, IDruckverlustDurchKvOderZetaWert, IDeserializable
    {
        public override string[] TypNamen
        {
            get { return new[] {DisplayName}; }
        }

        public override string DisplayName
        {
            get { return Resources.BauteilTyp_Einrohrventil; }
        }

        public EinrohrVentilSegment EinrohrEingangsSegment { get; }
        public EinrohrVentilDruckverlustSegment VorlaufAusgangsSegment { get; }
        public EinrohrVentilSegment RücklaufEingangsSegment { get; }
        public EinrohrVentilSegment EinrohrAusgangsSegment { get; }
        public EinrohrVentilDruckverlustSegment EinrohrBypassSegment { get; }

        /// <summary>
        /// These four are the only entries of Anschlüsse and the targets of the geometry data
        /// copied in SetProdukt.
        /// </summary>
        public Anschluss EinrohrEingang { get; }
        public Anschluss VorlaufAusgang { get; }
        public Anschluss RücklaufEingang { get; }
        public Anschluss EinrohrAusgang { get; }


        /// <summary>
        /// Hides the base property with the concrete type; the getter casts, so the base Merkmale
        /// must always hold an EinrohrVentilMerkmale.
        /// </summary>
        public new EinrohrVentilMerkmale Merkmale
        {
            get { return (EinrohrVentilMerkmale) base.Merkmale; }
            set { base.Merkmale = value; }
        }


        public EinrohrVentil()
        {
            Merkmale = new EinrohrVentilMerkmale();

            // Each segment's medium marks its flow path: plain heating water for inlet, outlet and
            // bypass, supply or return water for the heating-circuit legs;
            // EinrohrVentilSegment.GetBeschreibung uses this medium to choose its label.
            EinrohrEingangsSegment = new EinrohrVentilSegment(new AnschlussCollection(new[]
            {
                ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Innen, "EH_1"),
                ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Außen, "EH_1_int"),
            }));
            // The delegate reads GetKvWertHzkPass on every call, so the segment's pressure loss
            // follows later changes to the product or the bypass value.
            VorlaufAusgangsSegment = new EinrohrVentilDruckverlustSegment(() => GetKvWertHzkPass,
                new AnschlussCollection(new[]
                {
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Innen, "VL_int"),
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserVorlauf, Anschlusstyp.Außen, "VL"),
                }));
            RücklaufEingangsSegment = new EinrohrVentilSegment(new AnschlussCollection(new[]
            {
                ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserRücklauf, Anschlusstyp.Innen, "RL"),
                ThermischerAnschluss.CreateAnschluss(Medium.HeizwasserRücklauf, Anschlusstyp.Außen, "RL_int"),
            }));
            EinrohrAusgangsSegment = new EinrohrVentilSegment(new AnschlussCollection(new[]
            {
                ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Innen, "EH_2_int"),
                ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Außen, "EH_2"),
            }));
            EinrohrBypassSegment = new EinrohrVentilDruckverlustSegment(() => GetKvWertByPass,
                new AnschlussCollection(new[]
                {
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Innen, "EH_D_1_int"),
                    ThermischerAnschluss.CreateAnschluss(Medium.HeizungsWasser, Anschlusstyp.Außen, "EH_D_2_int"),
                }));

            // The chosen segment ends become the valve's connections; every remaining segment end
            // is wired into one of the internal nodes below.
            EinrohrEingang = EinrohrEingangsSegment.Anschluss1;
            VorlaufAusgang = VorlaufAusgangsSegment.Anschluss2;
            RücklaufEingang = RücklaufEingangsSegment.Anschluss1;
            EinrohrAusgang = EinrohrAusgangsSegment.Anschluss2;

            Anschlüsse = new AnschlussCollection(new[] {EinrohrEingang, VorlaufAusgang, RücklaufEingang, EinrohrAusgang});
            Anschlüsse.SetCanHaveAdapters(false);
            Einbauteile = new Einbauteil[]
            {
                EinrohrEingangsSegment, VorlaufAusgangsSegment, RücklaufEingangsSegment,
                EinrohrAusgangsSegment, EinrohrBypassSegment
            };

            // eh_tst_1 joins the inlet, the supply leg and the start of the bypass; eh_tst_2 joins
            // the return leg, the end of the bypass and the outlet. GetAnschlussPosition looks the
            // nodes up by this array order.
            InterneKnoten = new NetworkNode[]
            {
                NetworkNode.CreateInternalNode("eh_tst_1", new[]
                {
                    EinrohrEingangsSegment.Anschluss2, VorlaufAusgangsSegment.Anschluss1, EinrohrBypassSegment.Anschluss1
                }),
                NetworkNode.CreateInternalNode("eh_tst_2", new[]
                {
                    RücklaufEingangsSegment.Anschluss2, EinrohrBypassSegment.Anschluss2, EinrohrAusgangsSegment.Anschluss1
                })
            };
        }

        /// <summary>
        /// Combined Kv of both paths at the current setting, kvB + kvH; zero without a product or a
        /// bypass value.
        /// </summary>
        public KvWert GetKvWert
        {
            get
            {
                if (Produkt == null || !BypassWert.HasValue) return Common.Domaintypes.Hydraulik.KvWert.Zero;
                var ventilEinstellung = TryGetVentilEinstellung(BypassWert.Value);

                KvWert kvBPass = Produkt.KvBKennlinie.GetYWert(ventilEinstellung);
                KvWert kvhzkpass = Produkt.KvHKennlinie.GetYWert(ventilEinstellung);
                return (kvBPass + kvhzkpass);
            }
        }

        /// <summary>
        /// Kv of the bypass path, read from the KvB curve at the setting that yields BypassWert; it
        /// feeds EinrohrBypassSegment.
        /// </summary>
        public KvWert GetKvWertByPass
        {
            get
            {
                if (Produkt == null || !BypassWert.HasValue) return Common.Domaintypes.Hydraulik.KvWert.Zero;
                var ventilEinstellung = TryGetVentilEinstellung(BypassWert.Value);

                return Produkt.KvBKennlinie.GetYWert(ventilEinstellung);
            }
        }

        /// <summary>
        /// Kv of the heating-circuit path, read from the KvH curve at the same setting; it feeds
        /// VorlaufAusgangsSegment.
        /// </summary>
        public KvWert GetKvWertHzkPass
        {
            get
            {
                if (Produkt == null || !BypassWert.HasValue) return Common.Domaintypes.Hydraulik.KvWert.Zero;
                var ventilEinstellung = TryGetVentilEinstellung(BypassWert.Value);
                return Produkt.KvHKennlinie.GetYWert(ventilEinstellung);
            }
        }

        /// <summary>
        /// Bypass ratio at a setting is the bypass share of the combined Kv, e.g. kvB 1.0 and kvH
        /// 3.0 give 1.0 / 4.0 = 0.25. Throws when no product is set.
        /// </summary>
        private Verhältnis GetByPassValue(VentilEinstellung ventilEinstellung)
        {
            if (Produkt == null) throw new Exception("Internal error. Product missing.");

            var kvBPass = Produkt.KvBKennlinie.GetYWert(ventilEinstellung);
            var kvhzkpass = Produkt.KvHKennlinie.GetYWert(ventilEinstellung);
            var newByPassValue = new Verhältnis(kvBPass / (kvBPass + kvhzkpass));

            return newByPassValue;
        }

        /// <summary>
        /// Text of the setting found for BypassWert, or "-" when there is no product, no bypass
        /// value or no matching setting.
        /// </summary>
        public string VentilEinstellung
        {
            get
            {
                if (Produkt == null || !BypassWert.HasValue) return "-";
                var ventilEinstellung = TryGetVentilEinstellung(BypassWert.Value);

                return ventilEinstellung?.ToString() ?? "-";
            }
        }

        /// <summary>
        /// Tries to find a ValveSetting for the given ByPassValue
        /// </summary>
        /// <param name="setByPassValue"></param>
        /// <returns>The found ValveSetting or <see langword="null"/> when no ValveSetting for the given ByPassValue could be found</returns>
        public VentilEinstellung TryGetVentilEinstellung(Verhältnis setByPassValue)
        {
            // Without a product there are no curves to search.
            if (Produkt == null) return null;

            // A target outside the ratio range spanned by the settings at the KvB curve's minimum
            // and maximum Kv yields no setting.
            var lowestByPassValue =
               LowestByPassValue(out var lowestVentilValveSetting);
            if (setByPassValue < lowestByPassValue)
                return null;

            var highestByPassValue =
                HighestByPassValue(out var highestValveSetting);
            if (setByPassValue > highestByPassValue)
                return null;

            // If only one bound has a numeric setting, the other bound falls back to 0.
            if (!lowestVentilValveSetting.EinstellungNumerisch.HasValue &&
                !highestValveSetting.EinstellungNumerisch.HasValue)
                return null;

            double lower = lowestVentilValveSetting.EinstellungNumerisch.GetValueOrDefault();
            double upper = highestValveSetting.EinstellungNumerisch.GetValueOrDefault();
            double mid;

            // The bisection treats the ratio as rising with the setting, so a ratio above the
            // target moves the upper bound down. Each pass halves the interval, e.g. bounds 0 and
            // 8 give widths 4, 2, 1 and so on. The loop ends once upper − lower is at most 1 % of
            // upper.
            do
            {
                mid = (lower + upper) / 2.0;

                if (GetByPassValue(new VentilEinstellung(mid, false, true)) > setByPassValue)
                    upper = mid;
                else
                    lower = mid;

            } while ((upper - lower) / upper > 0.01);

            // Returns the midpoint of the final interval, so the result lies within half that
            // interval of the exact setting.
            mid = (lower + upper) / 2.0;

            return new VentilEinstellung(mid, false, true);
        }


        /// <summary>
        /// Produkt must be set; TryGetVentilEinstellung checks this before calling. Maps the
        /// setting at the KvB curve's maximum Kv to its bypass ratio.
        /// </summary>
        public Verhältnis HighestByPassValue(out VentilEinstellung highestVentilEinstellung)
        {
            highestVentilEinstellung =
                Produkt.KvBKennlinie.GetVentilEinstellung(Produkt.KvBKennlinie.MaximalerYWert, false, false, false);
            return GetByPassValue(highestVentilEinstellung);
        }

        /// <summary>
        /// Same as HighestByPassValue, but for the setting at the KvB curve's minimum Kv.
        /// </summary>
        public Verhältnis LowestByPassValue(out VentilEinstellung lowestVentilEinstellung)
        {
            lowestVentilEinstellung =
                Produkt.KvBKennlinie.GetVentilEinstellung(Produkt.KvBKennlinie.MinimalerYWert, false, false, false);
            return GetByPassValue(lowestVentilEinstellung);
        }

        /// <summary>
        /// A connection on an internal node gets a composed position: X and Y come from the
        /// one-pipe connection's node and Z from the supply or return connection's node. It is null
        /// if either node has no position, and other connections use the base position.
        /// </summary>
        public override System.Windows.Media.Media3D.Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            var knoten = InterneKnoten.ToArray();

            if (anschluss.Node == knoten[0])
            {
                if (EinrohrEingang.Node?.Position == null || VorlaufAusgang.Node?.Position == null) return null;
                return new System.Windows.Media.Media3D.Point3D(EinrohrEingang.Node.Position.Value.X,
                    EinrohrEingang.Node.Position.Value.Y, VorlaufAusgang.Node.Position.Value.Z);
            }

            if (anschluss.Node == knoten[1])
            {
                if (EinrohrAusgang.Node?.Position == null || RücklaufEingang.Node?.Position == null) return null;
                return new System.Windows.Media.Media3D.Point3D(EinrohrAusgang.Node.Position.Value.X,
                    EinrohrAusgang.Node.Position.Value.Y, RücklaufEingang.Node.Position.Value.Z);
            }

            return base.GetAnschlussPosition(anschluss);
        }

        public IEinrohrSpezialVentil Produkt => (IEinrohrSpezialVentil) base.Produkt;

        /// <summary>
        /// Copies the product's connection geometry only when there are exactly four entries, taken
        /// in the order RL, VL, EH_2, EH_1; otherwise the current geometry stays.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            IGeometrieAnschlussDaten[] anschlussDaten = Produkt?.Anschlüsse?.ToArray();
            if (anschlussDaten != null && anschlussDaten.Length == 4)
            {
                RücklaufEingang.GeometrieDaten = anschlussDaten[0];
                VorlaufAusgang.GeometrieDaten = anschlussDaten[1];
                EinrohrAusgang.GeometrieDaten = anschlussDaten[2];
                EinrohrEingang.GeometrieDaten = anschlussDaten[3];
            }
        }

        /// <summary>
        /// A Kv fixed in the Merkmale wins over the product's Kvs value; no Zeta value is offered.
        /// </summary>
        public KvWert? KvWert => Merkmale.FestgelegterKvWert ?? Produkt?.KvsWert;
        public ZetaWert? ZetaWert => null;

        public string GetBeschreibung()
        {
            return DisplayName;
        }

        /// <summary>
        /// A ratio fixed in the Merkmale wins. Otherwise a product whose KvB curve has exactly one
        /// setting supplies it, reading that numeric setting as a percentage, e.g. 30 gives 30 %.
        /// In every other case the value is null, which makes the Kv properties return zero.
        /// </summary>
        public Verhältnis? BypassWert
        {
            get
            {
                if (Merkmale.FestgelegterBypassWert.HasValue) return Merkmale.FestgelegterBypassWert;
                if (Produkt == null || Produkt.KvBKennlinie.Einstellungen.Count() != 1) return null;
                var ventilEinstellung = Produkt.KvBKennlinie.Einstellungen.Single();

                if (ventilEinstellung?.EinstellungNumerisch == null) return null;

                return Verhältnis.FromProzent(ventilEinstellung.EinstellungNumerisch.Value);
            }
        }

        /// <summary>
        /// Binds the two pressure-loss segments' Kv delegates to this valve again, the same wiring
        /// the constructor sets up.
        /// </summary>
        public void OnDeserialize()
        {
            EinrohrBypassSegment.GetKvWert = () => GetKvWertByPass;
            VorlaufAusgangsSegment.GetKvWert = () => GetKvWertHzkPass;
        }
    }
}
