/*
 * Models a generated wall plate placed between a consumer and further components. It keeps the
 * component given at construction as its only neighbour and always shows the localized wall-plate
 * type name. When a product is set, it copies the product's connection geometry onto its own two
 * connections and swaps them when the product's first connection has the Vorlauf function.
 */
using System;
using System.Collections.Generic;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.RohreFormstücke;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile
{
    /// <summary>
    /// Wandscheibe. Dieses Bauteil wird zwischen einem generierten Plantafelbauteil (Objekt vom Typ Verbraucher) und weiteren Bauteilen dazwischengeschaltet.
    /// </summary>
    [Serializable]
    [BauteilRegistration]
    public class Wandscheibe : FormstückBauteilMitStandardAuslegung
    {
        public IRohrnetzBauteil AngeschlossenesBauteil { get; }

        public override EinzelwiderstandsKurzzeichen EinzelwiderstandsKurzzeichen => EinzelwiderstandsKurzzeichen.__A;

        public override string[] TypNamen => new[] { Properties.Resources.BauteilTyp_Wandscheibe };

        public override string DisplayName
        {
            // The getter ignores the stored value, so a name assigned through the setter is never
            // returned here.
            get => Properties.Resources.BauteilTyp_Wandscheibe;
            set => base.DisplayName = value;
        }

        #region Construction

        public Wandscheibe(IRohrnetzBauteil angeschlossenesBauteil)
        {
            AngeschlossenesBauteil = angeschlossenesBauteil;
            IstGeneriertesBauteil = true;
            Anschluss1.CanHaveAdapters = true;
            Anschluss2.CanHaveAdapters = false;
        }

        #endregion

        #region IRohrnetzBauteil Members

        /// <summary>
        /// Reports only the component passed to the constructor; the array holds null if null was
        /// passed.
        /// </summary>
        public override IEnumerable<IRohrnetzBauteil> AngeschlosseneBauteile => new[] { AngeschlossenesBauteil };

        #endregion

        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Reads Produkt after base.SetProdukt; when it is null, both connections get null
            // geometry. For example, if product connection 1 is Vorlauf, own connection 1 gets
            // product connection 2 and own connection 2 gets product connection 1. Otherwise the
            // connections map straight across.
            Anschluss1.GeometrieDaten = Produkt?.Anschluss1.AnschlussFunktion == AnschlussFunktion.Vorlauf
                ? Produkt.Anschluss2
                : Produkt?.Anschluss1;

            Anschluss2.GeometrieDaten = Produkt?.Anschluss1.AnschlussFunktion == AnschlussFunktion.Vorlauf
                ? Produkt.Anschluss1
                : Produkt?.Anschluss2;
        }
    }
}
