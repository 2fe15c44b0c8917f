/*
 * Holds a pipe segment: Component's shared data plus its drawn length in metres, which either
 * constructor sets once. Unlike the other concrete component classes here, it is not sealed, so
 * other types may derive from it.
 */
using System;

using Talrovel.Api.Hydraulic.Identifiers;

using Talrovel.Api.Hydraulic.Cad;

using Talrovel.Api.Hydraulic.Common.ComponentData;

namespace Talrovel.Api.Hydraulic.Common.Components.Allgemein.Teilstrecken
{
    [Serializable]
    public class PipeSegment : Component
    {
        public PipeSegment(double länge, ArticleNumber artikelnummer, string ausgelegterartikel, CadHandle bauteilhandle, string bauteilid, string bauteilklasse, string bauteilsymbol, ManufacturerId hersteller, string kurztext1,string kurztext2, int nennweite, string produktlink, string ortsKennzeichnungsSystem)
            :base(ausgelegterartikel,artikelnummer,bauteilhandle,bauteilklasse, bauteilsymbol,hersteller, kurztext1, kurztext2, bauteilid,produktlink, nennweite, ortsKennzeichnungsSystem)
        {
            Länge = länge;
        }

        /// <summary>
        /// Unpacks componentData field by field into the twelve-argument base constructor instead
        /// of using Component's ComponentData constructor. Both routes give the same values, but a
        /// change to that mapping inside Component would not reach this constructor.
        /// </summary>
        public PipeSegment(ComponentData.ComponentData componentData, double länge) : 
            
            base(componentData.AusgelegterArtikel, componentData.Artikelnummer, componentData.BauteilHandle, componentData.Bauteilklasse, componentData.BauteilSymbol, componentData.Hersteller, componentData.Kurztext1, componentData.Kurztext2, componentData.BauteilId, componentData.ProduktLink, componentData.Nennweite, componentData.OrtsKennzeichnungsSystem)
        {
            Länge = länge;
        }

        [ValueDescription("Gezeichnete Länge des Rohres", Unit = "m", ValueFormat = "F2")]
        public double Länge { get; }


    }
}
