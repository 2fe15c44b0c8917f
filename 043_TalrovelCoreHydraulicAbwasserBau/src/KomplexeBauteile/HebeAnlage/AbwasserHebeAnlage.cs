/*
 * Extends the lifting station with a third, ventilation segment that carries air, so the station
 * has an inlet, a pump outlet and a vent. The base constructor first builds the two wastewater
 * segments. This constructor then adds the vent segment and replaces the base's built-in parts,
 * external connections and internal node with three-way versions. SetProdukt applies the vent
 * geometry after the base has applied the wastewater geometry.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage
{
    [Serializable]
    [BauteilRegistrationAttribute]
    [ComponentKind(componentTrade.Abwasser, componentKind.Abwasserhebeanlage)]
    public class AbwasserHebeAnlage : AbwasserHebeAnlageBase
    {
        public override string[] TypNamen => new[]
        {
            Resources.BauteilTyp_Abwasserhebeanlage
        };

        public AbwasserHebeAnlagenSegment LüftungsEingang { get; }

        /// <summary>
        /// Defaults: vent "lt-in", inlet "sw-in", outlet "sw-out", with Schmutzwasser on both
        /// wastewater sides.
        /// </summary>
        public AbwasserHebeAnlage() : this("lt-in", "sw-in", "sw-out", Medium.Schmutzwasser, Medium.Schmutzwasser) { }

        protected AbwasserHebeAnlage(
            String anschlussNameLt,
            String anschlussNameAwEingang, String anschlussNameAwAusgang,
            Medium mediumAwEingang, Medium mediumAwAusgang
        ) : base(anschlussNameAwEingang, anschlussNameAwAusgang, mediumAwEingang, mediumAwAusgang)
        {
            var thisAsParent = this;
            LüftungsEingang = new AbwasserHebeAnlagenSegment(
                thisAsParent, new ZweiVerbundeneAnschlüsse<AbwasserAnschluss>(
                    new AbwasserAnschluss(Anschlusstyp.Extern)
                    {
                        Name = anschlussNameLt,
                        Medium = Medium.Luft
                    }, new AbwasserAnschluss(Anschlusstyp.Internalanschluss)
                    {
                        Name = "lt-in-int",
                        Medium = Medium.Luft
                    }
                )
            );

            Einbauteile = new Einbauteil[]
            {
                AbwasserEingang,
                PumpenAusgang,
                LüftungsEingang
            };
            // The external connections are each segment's first connection, in the order inlet,
            // pump outlet, vent.
            Anschlüsse = new AnschlussCollection(
                AbwasserEingang.Anschluss1, PumpenAusgang.Anschluss1, LüftungsEingang.Anschluss1
            );

            // All three internal connections (Anschluss2) meet in one node named "aha". This
            // replaces the base's two-way node, which does not include the vent.
            InterneKnoten = new[]
            {
                NetworkNode.CreateInternalNode("aha",
                    AbwasserEingang.Anschluss2, PumpenAusgang.Anschluss2, LüftungsEingang.Anschluss2)
            };
            Merkmale = new BauteilMerkmale();
        }

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Reads the Produkt property, so it runs after base.SetProdukt; a null product clears
            // the vent geometry.
            LüftungsEingang.Anschluss1.GeometrieDaten = Produkt?.AnschlussLüftung;
        }
    }
}
