/*
 * Models a grease separator as an inline component built from two two-connection segments: an
 * oily-wastewater feed segment and a wastewater discharge segment, which together form its
 * built-in parts. The constructor creates both segments with fixed internal names and
 * caller-supplied external names. SetProdukt later copies the chosen product's inlet and outlet
 * geometry onto the external connection of each segment. The remaining properties hold sizing
 * inputs and results as plain nullable values with no logic of their own.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.IronPersistence;
using Talrovel.Core.PipeNetwork.Model;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Abscheideranlagen;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.Abwasser, componentKind.Fettabscheider)]
    public class FettAbscheider : ReihenBauteil, IBauteilMitProdukt, IFettAbscheiderBauteil
    {
        public override string[] TypNamen => new[]
        {
            Properties.Resources.BauteilTyp_Fettabscheider
        };

        public BauteilMitZweiAnschlüssen FettLeitungsSegment { get; }

        public BauteilMitZweiAnschlüssen SchmutzwasserSegment { get; }
        public Volumenstrom? NominalSize { get; set; }

        /// <summary>
        /// Als Fettabfluss ist mindestens der statische Fettabscheiderdurchfluss nach DIN EN1825
        /// anzusetzen.
        /// </summary>
        public Volumenstrom? FettAbflussQs { get; set; }
        
        public String FettAbflussQsTypeDisplayName { get; set; }

        public Volumenstrom? FettAbflussNutzung { get; set; }

        public Volumen? WasserVolumenJeEssenNutzung { get; set; }

        public Double? StoßbelastungsFaktorNutzung { get; set; }
        
        /// <summary>
        /// Typed view over the base characteristics. The getter casts, so it relies on the
        /// constructor having stored a FettAbscheiderMerkmale; any other object in base.Merkmale
        /// makes it throw.
        /// </summary>
        public FettAbscheiderMerkmale Merkmale
        {
            get => (FettAbscheiderMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// The default external names are "1" for the grease inlet and "2" for the wastewater
        /// outlet.
        /// </summary>
        public FettAbscheider() : this("1", "2")
        {
        }

        protected FettAbscheider(String anschlussNameFt, String anschlussNameSw)
        {
            Merkmale = new FettAbscheiderMerkmale();
            // In the feed segment the external inlet comes first, so it is Anschluss1, which
            // SetProdukt later gives the product's inlet geometry.
            FettLeitungsSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(new Anschluss[]
            {
                new AbwasserAnschluss
                {
                    Medium = Medium.Ölhaltigesschmutzwasser,
                    Anschlusstyp = Anschlusstyp.Extern,
                    Name = anschlussNameFt
                },
                new AbwasserAnschluss
                {
                    Medium = Medium.Ölhaltigesschmutzwasser,
                    Anschlusstyp = Anschlusstyp.Internalanschluss,
                    Name = "ft.in.int"
                }
            }));

            SchmutzwasserSegment = new BauteilMitZweiAnschlüssen(new AnschlussCollection(
                new Anschluss[]
                {
                    new AbwasserAnschluss
                    {
                        // The internal connection comes first under a fixed name; the outer name
                        // given to the constructor sits on the external outlet.
                        Medium = Medium.Abwasser,
                        Anschlusstyp = Anschlusstyp.Internalanschluss,
                        Name = "sw.out.int"
                    },
                    new AbwasserAnschluss
                    {
                        Medium = Medium.Abwasser,
                        Anschlusstyp = Anschlusstyp.Extern,
                        Name = anschlussNameSw
                    }
                }
            ));

            // Both segments are registered as built-in parts, feed first and discharge second.
            Einbauteile = new BauteilMitZweiAnschlüssen[]
            {
                FettLeitungsSegment,
                SchmutzwasserSegment
            };
        }

        /// <summary>
        /// A null stored product gives null, while a product that is not an IFettAbscheider throws
        /// InvalidCastException.
        /// </summary>
        public IFettAbscheider Produkt => (IFettAbscheider)base.Produkt;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Because of the orders set in the constructor, Anschluss1 of the feed segment and
            // Anschluss2 of the discharge segment are the external ends. Both lines read the
            // Produkt property, so they come after base.SetProdukt, and a null product clears both
            // geometries.
            FettLeitungsSegment.Anschluss1.GeometrieDaten = Produkt?.Zulauf;
            SchmutzwasserSegment.Anschluss2.GeometrieDaten = Produkt?.Ablauf;
        }
    }
}
