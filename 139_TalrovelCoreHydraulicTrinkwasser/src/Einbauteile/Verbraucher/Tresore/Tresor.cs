/*
 * Abstract base for the Tresor consumer types. Its constructor replaces the inherited Merkmale
 * with TresorMerkmale. It exposes the Merkmale and the product through narrowed typed views and
 * reports three type names, from specific to general.
 */
using System;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Produkte;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData.Tresore;
using Talrovel.Material.TechnicalData.TrinkwasserArmaturen;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher.Tresore
{
    [Serializable]
    public abstract class Tresor : EinzelVerbraucherPw
    {
        protected Tresor(Medium medium, string anschlussName)
            : base(medium, anschlussName)
        {
            // Assigned after the base constructor runs, so the typed getter's cast succeeds from
            // here on.
            Merkmale = new TresorMerkmale();
        }

        public virtual new TresorMerkmale Merkmale
        {
            get { return (TresorMerkmale)base.Merkmale; }
            set { base.Merkmale = value; }
        }


        /// <summary>
        /// The as cast returns null when the product is missing or is not an ITresor.
        /// </summary>
        public new ITresor Produkt => base.Produkt as ITresor;
        public override string[] TypNamen =>new string[] 
        { Properties.Resources.BauteilTyp_Tresor,
            Properties.Resources.BauteilTyp_Einzelverbraucher,
            Properties.Resources.BauteilTyp_Verbraucher };
    }
}
