using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Anschlüsse;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.ProductSeries;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    // ReSharper disable once InconsistentNaming
    /// <summary>
    /// Enthält auch Produktlogik wie <see cref="IBauteilMitZuDimensionierendemProdukt"/>
    /// </summary>
    [Serializable]
    public abstract class EinbauteilMitZetaWertUndProdukt<TMerkmale> : EinbauteilMitZetaWert<TMerkmale>, IBauteilMitZuDimensionierendemProdukt,
        IMaterialListenBauteil, IBauteilMitDatanormLink
        where TMerkmale : BauteilMerkmale, new()
    {
        /// <summary>
        /// The Datanorm link of the component is the article laid out for it.
        /// </summary>
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        //Absichtlich nicht mit Anschluss1 und Anschluss2 gemacht um diese beiden im Produktartikelfenster ausblenden zu können.
        public ZweiVerbundeneAnschlüsse<HydraulikAnschluss> Anschlüsse => base.Anschlüsse as ZweiVerbundeneAnschlüsse<HydraulikAnschluss>;

        /// <summary>
        /// Backing field; reading Medium does not look at the connections.
        /// </summary>
        Medium _medium;

        [System.ComponentModel.ReadOnly(true)]
        public Medium Medium
        {
            get => _medium;
            // Setting the medium writes it to both connections first and then stores it, so all
            // three stay equal.
            set => Anschlüsse[0].Medium = Anschlüsse[1].Medium = _medium = value;
        }

        /// <summary>
        /// Default connection set: two connected hydraulic connections, which the typed Anschlüsse
        /// property relies on.
        /// </summary>
        protected EinbauteilMitZetaWertUndProdukt()
        {
            base.Anschlüsse = new ZweiVerbundeneAnschlüsse<HydraulikAnschluss>();
        }

        /// <summary>
        /// With a caller-given collection that is not two connected hydraulic connections, the
        /// typed Anschlüsse property yields null.
        /// </summary>
        protected EinbauteilMitZetaWertUndProdukt(AnschlussCollection anschlüsse)
        {
            base.Anschlüsse = anschlüsse;
        }

    }
}
