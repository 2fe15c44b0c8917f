/*
 * Base for single consumers with exactly one connection: it creates that connection, holds
 * EinzelVerbraucherMerkmale as its characteristics and exposes the product as an IEntnahmeArmatur.
 * Setting a product copies the product's inlet geometry onto the connection. An optional wall
 * plate is placed ahead of the component in segment fitting lists and, once set, forbids adapters
 * on the connection. When Merkmale is replaced, the new characteristics re-register their tap
 * point.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Linq;

using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [ProduktWirdFürDimensionierungGebraucht]
    public abstract class EinzelVerbraucherMitEinemAnschluss : BauteilMitEinemAnschluss , IEinzelVerbraucher , IBauteilMitFixemProdukt, IBauteilMitDatanormLink
    {
        // The fitting is set and read through its Datanorm link like every component with a product.
        public Talrovel.Common.Domaintypes.DatanormLink DatanormLink { get => AusgelegterArtikel; set => AusgelegterArtikel = value; }

        /// <summary>
        /// The interface view returns the same object as the typed Merkmale property.
        /// </summary>
        VerbraucherMerkmale IVerbraucher.Merkmale => Merkmale;

        #region RuntimeMerkmale

        [ReadOnly(true)]
        public virtual EinzelVerbraucherMerkmale Merkmale
        {
            // The cast throws if the base holds characteristics of any other type.
            get => (EinzelVerbraucherMerkmale)base.Merkmale;
            set => base.Merkmale = value;
        }

        #endregion

        #region ConstructorLogic

        protected EinzelVerbraucherMitEinemAnschluss(Anschluss anschluss)
        {
            Merkmale = new EinzelVerbraucherMerkmale();
            // The collection holds exactly the one connection passed in, which Anschluss1 then
            // refers to.
            Anschlüsse = new AnschlussCollection(new[] { anschluss });
        }

        protected EinzelVerbraucherMitEinemAnschluss(Func<EinzelVerbraucherMerkmale> einzelVerbraucherMerkmaleFunc, Anschluss anschluss) : this(anschluss)
        {

            // Runs after this(anschluss), so the default characteristics already exist when
            // SetMerkmaleFunc is called.
            SetMerkmaleFunc(einzelVerbraucherMerkmaleFunc);
        }
        #endregion

        #region Produkt

        /// <summary>
        /// "as" yields null when the product is not an IEntnahmeArmatur, so callers get null
        /// instead of an exception.
        /// </summary>
        public new IEntnahmeArmatur Produkt => base.Produkt as IEntnahmeArmatur;

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);

            // With no product, or a product of another type, the connection geometry is reset to
            // null.
            Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }
        #endregion

        public IEinzelVerbraucher VerbraucherEinbauteil => this;

        #region Wandscheibe
        private Wandscheibe Wandscheibe { get; set; }

        public void SetzeWandscheibe(Wandscheibe wandscheibe)
        {
            this.Wandscheibe = wandscheibe;
            // Passing null clears the plate but leaves CanHaveAdapters as it was.
            if (wandscheibe != null)
                Anschluss1.CanHaveAdapters = false;
        }

        public override IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung fließrichtung)
        {
            // With a plate the list is the plate's fittings followed by this component; without
            // one the null propagates and the base list is returned.
            var teilstreckenEinbauteile = Wandscheibe?.GetTeilstreckenEinbauteile(fließrichtung)
                .Concat(new[] { this })
                .ToArray();
            return teilstreckenEinbauteile ?? base.GetTeilstreckenEinbauteile(fließrichtung);
        }
        #endregion

        #region IGeodäischerPunkt Implementation

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // After Merkmale is replaced, the new object re-registers its own tap point, which
            // renews its change relay; this throws if that object has a tap-point callback.
            if (propertyName == nameof(Merkmale))
            {
                (base.Merkmale as EinzelVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.ZapfStelle);
            }
        }

        #endregion
    }
}
