/*
 * Presents a main consumer component as a two-connection installed part that is itself a single
 * consumer. Merkmale and connection positions come from the main component given to the
 * constructor, so both see the same characteristics object. The product, its inlet geometry and an
 * optional Wandscheibe are held here.
 */
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System;
using System.Collections.Generic;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Utilities;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class TrinkwasserEinbauteilVonVerbraucher : BauteilMitZweiAnschlüssen, IEinzelVerbraucher
    {
        private readonly IEinzelVerbraucher _hauptBauteil;

        public TrinkwasserEinbauteilVonVerbraucher(IEinzelVerbraucher hauptBauteil, AnschlussCollection anschlüsse)
        {
            _hauptBauteil = hauptBauteil;
            Anschlüsse = anschlüsse;
        }

        VerbraucherMerkmale IVerbraucher.Merkmale
        {
            get { return Merkmale; }
        }

        public EinzelVerbraucherMerkmale Merkmale
        {
            get { return _hauptBauteil.Merkmale; }
        }

        public IEntnahmeArmatur Produkt
        {
            // The as-cast yields null when the assigned product is not an IEntnahmeArmatur.
            get { return base.Produkt as IEntnahmeArmatur; }
        }

        public override void SetProdukt(Material.TechnicalData.IProdukt produkt)
        {
            base.SetProdukt(produkt);
            // Reads the typed Produkt, so the inlet geometry becomes null whenever the product is
            // missing or is not an IEntnahmeArmatur.
            Anschluss1.GeometrieDaten = Produkt?.Eingang;
        }

        public IEinzelVerbraucher VerbraucherEinbauteil
        {
            get { return this; }
        }

        private Wandscheibe Wandscheibe { get; set; }

        public void SetzeWandscheibe(Wandscheibe wandscheibe)
        {
            Wandscheibe = wandscheibe;
            // Passing null clears the stored Wandscheibe but leaves CanHaveAdapters as it was.
            if (wandscheibe != null)
                Anschluss1.CanHaveAdapters = false;
        }

        public override IEnumerable<Einbauteil> GetTeilstreckenEinbauteile(Fließrichtung fließrichtung)
        {
            // The Wandscheibe's parts come first, then this part; with no Wandscheibe the base
            // list is used.
            return Wandscheibe
                   ?.GetTeilstreckenEinbauteile(fließrichtung)
                   .Concat(new[]
                   {
                       this
                   })
                   .ToArray() ?? base.GetTeilstreckenEinbauteile(fließrichtung);
        }

        public override Point3D? GetAnschlussPosition(Anschluss anschluss)
        {
            return _hauptBauteil.GetAnschlussPosition(anschluss);
        }

        public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
        {
            // When the main component is a KomplexesBauteil, its name is followed by the first
            // connection's medium description in parentheses.
            if (HauptBauteil is KomplexesBauteil)
                return HauptBauteil.DisplayName + " ("+ Anschluss1.Medium.GetDescription() +")";
            return HauptBauteil.DisplayName;
        }
    }
}
