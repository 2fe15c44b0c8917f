/*
 * Gives Reinigungsöffnung its own component type without adding any state. Both constructors only
 * forward to Allgemein.Component, so every value it exposes comes from the base. It differs from
 * other components only by its type.
 */
using System;
using Talrovel.Api.Hydraulic.Identifiers;
using Talrovel.Api.Hydraulic.Cad;
namespace Talrovel.Api.Hydraulic.Common.Components.Abwasser.Armaturen
{
    /// <summary>
    /// The type needs its own SerializableAttribute, because the attribute is not inherited from
    /// the base.
    /// </summary>
    [Serializable]
    public sealed class Reinigungsöffnung : Allgemein.Component
    {
        /// <summary>
        /// Forwards the identity fields to the base in the base's order: ausgelegterartikel first,
        /// bauteilid after kurztext2 and nennweite before produktlink. Most are strings, so a
        /// swapped argument would still compile.
        /// </summary>
        public Reinigungsöffnung(ArticleNumber artikelnummer,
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
                                       string ortsKennzeichnungsSystem) : base(ausgelegterartikel,
                                                                               artikelnummer,
                                                                               bauteilhandle,
                                                                               bauteilklasse,
                                                                               bauteilsymbol,
                                                                               hersteller,
                                                                               kurztext1,
                                                                               kurztext2,
                                                                               bauteilid,
                                                                               produktlink,
                                                                               nennweite,
                                                                               ortsKennzeichnungsSystem)
        {
        }

        /// <summary>
        /// Takes the identity from an existing ComponentData record; nothing is added after the
        /// base call.
        /// </summary>
        public Reinigungsöffnung(ComponentData.ComponentData componentdata) : base(componentdata)
        {
        }
    }
}
