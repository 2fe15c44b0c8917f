using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.HebeAnlage;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Properties;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Abscheideranlagen;
using System;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Fettabscheider
{
    /// <summary>
    /// Repräsentiert ein AHA (SEG, FETTABA) als Bauteil in einem Rohrnetz
    /// </summary>
    [Serializable]
    [BauteilRegistrationAttribute]
    [ProduktErmittlungsServiceAttribute(typeof(ProduktErmittlungsServiceFactory<FettAbscheiderAhaProduktErmittlungsService>))]
    [ComponentKind(componentTrade.KG, componentKind.KompakterFettabscheiderMitHebeanlage)]
    [ComponentKind(componentTrade.KG, componentKind.FettabscheiderMitHebeanlage)]
    public class FettAbscheiderAha : AbwasserHebeAnlage, IFettAbscheiderBauteil
    {
        /// <summary>
        /// Fettabscheider-Produkt
        /// </summary>
        [NonSerialized]
        private IFettAbscheider _fettAbscheiderProdukt;
        #region Überschriebene Member

        /// <summary>
        /// Erzeugt neue <see cref="FettAbscheiderAha"/> Instanz
        /// </summary>
        public FettAbscheiderAha()
            : base("LT", "FT", "SW", Medium.Fett, Medium.Abwasser)
        {
            // Korrekter Typ von Merkmale erforderlich
            this.Merkmale = new FettAbscheiderMerkmale();
        }

        /// <summary>
        /// Gibt die Typnamen (in der Sichtbarkeitssprache) zurück (Fettabscheider oder AbwasserHebeanlage)
        /// </summary>
        /// <value>
        /// Die Typnamen.
        /// </value>
        public override string[] TypNamen
        {
            get
            {
                // The fat-separator name comes first, then the lifting-station name, since this
                // part acts as both.
                return new string[] { Resources.BauteilTyp_Fettabscheider, Resources.BauteilTyp_Abwasserhebeanlage };
            }
        }

        /// <summary>
        /// Merkmale
        /// </summary>
        public new FettAbscheiderMerkmale Merkmale
        {
            // The cast only holds because the constructor assigns a FettAbscheiderMerkmale;
            // assigning another Merkmale type through the base makes this getter throw.
            get { return (FettAbscheiderMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }

        /// <summary>
        /// Die passenden Fettabscheider-Produkte aus der Datanorm-Vorinformation
        /// </summary>
        public DatanormLink[] PassendeFettabscheiderProdukte { get; set; } = Array.Empty<DatanormLink>();

        #endregion Überschriebene Member

        #region Implementierung des IFettAbscheiderBauteil-Interfaces

        /// <inheritdoc />
        public IFettAbscheider Produkt
        {
            get
            {
                // This field is NonSerialized, so after deserialization it is null until
                // SetProdukt assigns the product again.
                return _fettAbscheiderProdukt;
            }
            set
            {
                _fettAbscheiderProdukt = value;
            }
        }

        /// <inheritdoc />
        public Volumenstrom? NominalSize { get; set; }

        /// <inheritdoc />
        public Volumenstrom? FettAbflussQs { get; set; }

        /// <inheritdoc />
        public string FettAbflussQsTypeDisplayName { get; set; }

        /// <inheritdoc />
        public Volumenstrom? FettAbflussNutzung { get; set; }

        /// <inheritdoc />
        public Volumen? WasserVolumenJeEssenNutzung { get; set; }

        /// <inheritdoc />
        public double? StoßbelastungsFaktorNutzung { get; set; }

        /// <inheritdoc />
        void IFettAbscheiderBauteil.SetProdukt(IProdukt produkt)
        {
            // The explicit interface version clears the matching catalogue links and passes the
            // product on to the public override below.
            PassendeFettabscheiderProdukte = Array.Empty<DatanormLink>();
            SetProdukt(produkt);
        }

        /// <inheritdoc />
        public override void SetProdukt(IProdukt produkt)
        {
            // A fat-separator product is kept in its own field; every other product, including
            // null, goes to the lifting-station base.
            if (produkt is IFettAbscheider fettAbscheider)
            {
                this.Produkt = fettAbscheider;
            }
            else
            {
                base.SetProdukt(produkt);
            }
        }
        #endregion
    }
}
