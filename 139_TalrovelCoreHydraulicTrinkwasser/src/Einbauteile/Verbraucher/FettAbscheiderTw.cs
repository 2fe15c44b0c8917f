/*
 * Consumer with one arrow-type drinking-water connection named "TW" of undetermined medium. It
 * repeats the logic of EinzelVerbraucherMitEinemAnschluss but derives straight from
 * BauteilMitEinemAnschluss, so it lacks the Datanorm link, the fixed-product interface and the
 * dimensioning attribute, and it adds IEditSpülRelevanzNotAllowed. Setting a product copies its
 * inlet geometry onto the connection. A wall plate precedes it in segment fitting lists and blocks
 * adapters. Replacing Merkmale makes the new characteristics re-register their tap point.
 */
using System;

using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Anschlüsse;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    [BauteilRegistration]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.Fettabscheider)]
    [ComponentKind(componentTrade.SanitaerHeizung, componentKind.Fettüberlaufmengensammler)]
    public class FettAbscheiderTw : BauteilMitEinemAnschluss , IEinzelVerbraucher , IEditSpülRelevanzNotAllowed
    {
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
        public FettAbscheiderTw()
        {
            // Characteristics are created before the connection, each as a fresh object per
            // instance.
            Merkmale = new EinzelVerbraucherMerkmale();

            var trinkwasserAnschluss = new TrinkwasserAnschluss(Anschlusstyp.Pfeilanschluss)
                {
                    Name = "TW",
                    Medium = Common.Domaintypes.Hydraulik.Medium.Unbestimmt
                };

            // The collection holds exactly this one connection, which Anschluss1 then refers to.
            Anschlüsse = new AnschlussCollection(new[] { trinkwasserAnschluss });
        }
        #endregion

        #region Produkt

        /// <summary>
        /// "as" yields null when the product is not an IEntnahmeArmatur.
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

            // After Merkmale is replaced, the new object re-registers its own tap point; this
            // throws if that object has a tap-point callback.
            if (propertyName == nameof(Merkmale))
            {
                (base.Merkmale as EinzelVerbraucherMerkmale)?.SetzeZapfStellenMerkmale(Merkmale.ZapfStelle);
            }
        }

        #endregion
    }
}
