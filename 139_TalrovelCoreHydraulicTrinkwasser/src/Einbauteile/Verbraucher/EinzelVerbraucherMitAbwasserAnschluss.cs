/*
 * Base for single consumers that have both a drinking-water supply and a wastewater drain. The
 * constructor builds two inner segments, drinking water then wastewater. The drinking-water
 * segment's outer connection and the wastewater segment's second connection become this part's own
 * two connections. Setting a product copies its inlet geometry onto the first connection, and a
 * change of Merkmale pushes the draw-off point back into the characteristics.
 */
using System;
using System.ComponentModel;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Marker;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
	[Serializable]
	[ProduktWirdFürDimensionierungGebraucht]
    public abstract class EinzelVerbraucherMitAbwasserAnschluss : ReihenBauteil, IEinzelVerbraucher
    {
        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        public TrinkwasserEinbauteilVonVerbraucher TrinkwasserSegment { get; }

        /// <summary>
        /// Null when no product is set or the product is not an IEntnahmeArmatur.
        /// </summary>
        public IEntnahmeArmatur Produkt => base.Produkt as IEntnahmeArmatur;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Keeps the inlet geometry in step with the product. With no suitable product the
            // geometry becomes null.
            Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }

        public IEinzelVerbraucher VerbraucherEinbauteil => TrinkwasserSegment;
        public AbwasserEinbauteil AbwasserSegment { get; }

        protected EinzelVerbraucherMitAbwasserAnschluss(Medium medium, string anschlussName)
            : base()
        {
            // The same connection object goes into the segment's collection and into this part's
            // collection, so both refer to one connection.
            TrinkwasserAnschluss anschluss1 = new TrinkwasserAnschluss(Anschlusstyp.Außen) { Name = anschlussName, Medium = medium };
            TrinkwasserSegment = new TrinkwasserEinbauteilVonVerbraucher(this, new AnschlussCollection
            {
            	anschluss1,
            	new TrinkwasserAnschluss(Anschlusstyp.Innen) { Name = $"{anschlussName}int", Medium = medium }
            });
            AbwasserSegment = new AbwasserEinbauteil();
            Einbauteile = new BauteilMitZweiAnschlüssen[] { TrinkwasserSegment, AbwasserSegment };
            Merkmale = new EinzelVerbraucherMerkmale();
            // The consumer's outer connections are the supply inlet and the drain's second
            // connection. The segments' inner connections stay internal.
            Anschlüsse = new AnschlussCollection()
            {
                anschluss1,
                AbwasserSegment.Anschluss2
            };
        }

        protected EinzelVerbraucherMitAbwasserAnschluss(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc, Medium medium, string anschlussName)
            : this(medium, anschlussName)
        {
            SetMerkmaleFunc(einzelVerbraucherMerkmaleFunc);
        }

        [ReadOnly(true)]
        public virtual EinzelVerbraucherMerkmale Merkmale
        {
            // The cast throws if the base holds characteristics of another type.
            get => (EinzelVerbraucherMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        protected override void OnPropertyChanged(string? propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            switch (propertyName)
            {
                case nameof(Merkmale):
                    (base.Merkmale as EinzelVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.ZapfStelle);
                    break;
            }
        }

		public void SetzeWandscheibe(Wandscheibe wandscheibe)
		{
			TrinkwasserSegment.SetzeWandscheibe(wandscheibe);
		}
	}
}
