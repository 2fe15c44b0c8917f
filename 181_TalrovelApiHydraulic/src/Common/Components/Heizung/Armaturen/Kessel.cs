/*
 * Represents a boiler as a kind of Wärmeerzeuger that adds no fields or behaviour of its own. Each
 * constructor passes every argument unchanged to the matching Wärmeerzeuger constructor. One takes
 * twelve doubles plus the article and catalogue fields; the other takes a ComponentData and the
 * same twelve doubles. Kessel itself therefore holds nothing beyond what the base stores.
 */
using System;

using Talrovel.Api.Hydraulic.Common.ComponentData;
using Talrovel.Api.Hydraulic.Cad;
using Talrovel.Api.Hydraulic.Identifiers;

namespace Talrovel.Api.Hydraulic.Common.Components.Heizung.Armaturen
{
    /// <summary>
    /// Kessel - Component class
    /// </summary>
    [Serializable]
    public sealed class Kessel : Wärmeerzeuger
    {
        /// <summary>
        /// The two overloads order their doubles differently. Here inhalt is the fifth double and
        /// kvswert the sixth, while in the serialisation overload inhalt is the third and kvswert
        /// the last. A positional call must therefore follow the overload it targets, or the values
        /// silently land in the wrong base parameters.
        /// </summary>
        public Kessel(
             double abgabeleistung,
             double benötigteleistung,
             double berechneterücklauftemperatur,
             double druckverlust,
             double inhalt,
             double kvswert,
             double maximumtemperaturregler,
             double sicherheitstemperaturbegrenzung,
             double vorgegebenerücklauftemperatur,
             double vorlauftemperatur,
             double zetawert,
             double anlagenvolumen,
             ArticleNumber artikelnummer,
             string ausgelegterartikel,
             CadHandle bauteilhandle,
             string bauteilid,
             string bauteilklasse,
             string bauteilsymbol,
             ManufacturerId hersteller,
             string kurztext1,
             string kurztext2,
             int nennweite,
             string produktlink,
             string ortsKennzeichnungsSystem
            ) : base(abgabeleistung, benötigteleistung, berechneterücklauftemperatur, druckverlust, inhalt, kvswert, maximumtemperaturregler, sicherheitstemperaturbegrenzung, vorgegebenerücklauftemperatur, vorlauftemperatur, zetawert, anlagenvolumen, artikelnummer, ausgelegterartikel, bauteilhandle, bauteilid, bauteilklasse, bauteilsymbol, hersteller, kurztext1, kurztext2, nennweite, produktlink, ortsKennzeichnungsSystem)
        {
        }

        /// <summary>
        /// Serialisationskonstruktor
        /// </summary>
        /// <param name="componentdata">componentdata</param>
        public Kessel(ComponentData.ComponentData componentdata,
             double abgabeleistung,
             double benötigteleistung,
             double inhalt,
             double berechneterücklauftemperatur,
             double vorgegebenerücklauftemperatur,
             double druckverlust,
             double zetawert,
             double anlagenvolumen,
             double maximumtemperaturregler,
             double sicherheitstemperaturbegrenzung,
             double vorlauftemperatur,
             double kvswert)
     : base(componentdata, abgabeleistung, benötigteleistung, inhalt, berechneterücklauftemperatur, vorgegebenerücklauftemperatur, druckverlust, zetawert, anlagenvolumen, maximumtemperaturregler, sicherheitstemperaturbegrenzung, vorlauftemperatur, kvswert)
        {
        }
    }
}
