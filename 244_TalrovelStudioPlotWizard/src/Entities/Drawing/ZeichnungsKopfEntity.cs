/*
 * Defines the data carried by a drawing head entity: a class registered under the id
 * "ZeichnungsKopf" whose public string properties are each bound through CadTextAttributeBinding
 * to a text attribute tag. PlotStrategy.AssignZeichnungsKopfSymbol writes the properties from the
 * PlotModel onto a symbol's DataEntity before the symbol is added to the drawing.
 * PlotStrategy.EraseFormarts later looks up all entities of this type in the drawing's entity
 * repository and erases them together with their block definitions. The class holds no logic of
 * its own. Every value is a plain string, so dates, scales and sheet numbers arrive here already
 * formatted.
 */
using Talrovel.Core.CadApi.GraphicPrimitives;
using Talrovel.Core.EntityModel;
using Talrovel.Core.EntityModel.Enities;
 

namespace Talrovel.Studio.PlotWizard.Entities.Drawing
{
    /// <summary>
    /// The same constant is passed as both attribute arguments, so the two identifiers of the
    /// registration always stay equal; changing EntityClassId changes both at once.
    /// </summary>
    [CadEntityRegistration(EntityClassId, EntityClassId)]
    public class ZeichnungsKopfEntity : CadEntity
    {
        /// <summary>
        /// Public and const, so other code can name the registered id without repeating the
        /// literal.
        /// </summary>
        public const string EntityClassId = "ZeichnungsKopf";

        /// <summary>
        /// Each TagText is a string literal equal to its property name. Renaming a property in code
        /// therefore leaves the bound tag unchanged, because the binding carries the tag text, not
        /// the property name.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Dateiname")]
        public string Dateiname { get; set; }

        [CadTextAttributeBinding(TagText = "Massstab")]
        public string Massstab { get; set; }

        [CadTextAttributeBinding(TagText = "Zeichnungsnummer")]
        public string Zeichnungsnummer { get; set; }

        [CadTextAttributeBinding(TagText = "Benennung")]
        public string Benennung { get; set; }

        /// <summary>
        /// Blatt is a string like every other field here, so any sheet format is passed through
        /// exactly as given.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Blatt")]
        public string Blatt { get; set; }

        /// <summary>
        /// From here on the fields are grouped by prefix (Projekt, Liegenschaft, Bauherr, Bauamt,
        /// Architekt, Planer, Bemerkungen). Each name matches a PlotModel property of the same name
        /// that AssignZeichnungsKopfSymbol copies in.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Projekt_Bezeichnung")]
        public string Projekt_Bezeichnung { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_ProjektNummer")]
        public string Projekt_ProjektNummer { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_Erstellungsdatum")]
        public string Projekt_Erstellungsdatum { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_Planungsphase")]
        public string Projekt_Planungsphase { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_GeplanteFertigstellung")]
        public string Projekt_GeplanteFertigstellung { get; set; }

        /// <summary>
        /// Projekt_Beschreibung1 to 3 are three separate tags rather than one multi-line value, and
        /// each is set on its own.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Projekt_Beschreibung1")]
        public string Projekt_Beschreibung1 { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_Beschreibung2")]
        public string Projekt_Beschreibung2 { get; set; }

        [CadTextAttributeBinding(TagText = "Projekt_Beschreibung3")]
        public string Projekt_Beschreibung3 { get; set; }

        [CadTextAttributeBinding(TagText = "Liegenschaft_Bezeichnung")]
        public string Liegenschaft_Bezeichnung { get; set; }

        [CadTextAttributeBinding(TagText = "Liegenschaft_Strasse")]
        public string Liegenschaft_Strasse { get; set; }

        [CadTextAttributeBinding(TagText = "Liegenschaft_Ort")]
        public string Liegenschaft_Ort { get; set; }

        [CadTextAttributeBinding(TagText = "Liegenschaft_Land")]
        public string Liegenschaft_Land { get; set; }

        /// <summary>
        /// The Bauherr, Bauamt, Architekt and Planer groups share one layout of seven tags: two
        /// UnternehmenZeile lines, Sachbearbeiter, Strasse, Ort, Land and EMail. Keeping the four
        /// groups alike means editing all four, and the matching assignments in
        /// AssignZeichnungsKopfSymbol as well.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Bauherr_UnternehmenZeile1")]
        public string Bauherr_UnternehmenZeile1 { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_UnternehmenZeile2")]
        public string Bauherr_UnternehmenZeile2 { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_Sachbearbeiter")]
        public string Bauherr_Sachbearbeiter { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_Strasse")]
        public string Bauherr_Strasse { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_Ort")]
        public string Bauherr_Ort { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_Land")]
        public string Bauherr_Land { get; set; }

        [CadTextAttributeBinding(TagText = "Bauherr_EMail")]
        public string Bauherr_EMail { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_UnternehmenZeile1")]
        public string Bauamt_UnternehmenZeile1 { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_UnternehmenZeile2")]
        public string Bauamt_UnternehmenZeile2 { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_Sachbearbeiter")]
        public string Bauamt_Sachbearbeiter { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_Strasse")]
        public string Bauamt_Strasse { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_Ort")]
        public string Bauamt_Ort { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_Land")]
        public string Bauamt_Land { get; set; }

        [CadTextAttributeBinding(TagText = "Bauamt_EMail")]
        public string Bauamt_EMail { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_UnternehmenZeile1")]
        public string Architekt_UnternehmenZeile1 { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_UnternehmenZeile2")]
        public string Architekt_UnternehmenZeile2 { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_Sachbearbeiter")]
        public string Architekt_Sachbearbeiter { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_Strasse")]
        public string Architekt_Strasse { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_Ort")]
        public string Architekt_Ort { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_Land")]
        public string Architekt_Land { get; set; }

        [CadTextAttributeBinding(TagText = "Architekt_EMail")]
        public string Architekt_EMail { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_UnternehmenZeile1")]
        public string Planer_UnternehmenZeile1 { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_UnternehmenZeile2")]
        public string Planer_UnternehmenZeile2 { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_Sachbearbeiter")]
        public string Planer_Sachbearbeiter { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_Strasse")]
        public string Planer_Strasse { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_Ort")]
        public string Planer_Ort { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_Land")]
        public string Planer_Land { get; set; }

        [CadTextAttributeBinding(TagText = "Planer_EMail")]
        public string Planer_EMail { get; set; }

        /// <summary>
        /// Bemerkungen come as four numbered Bezeichner/Wert pairs, and each pair is filled from
        /// the PlotModel properties with the same suffix number.
        /// </summary>
        [CadTextAttributeBinding(TagText = "Bemerkungen_Bezeichner1")]
        public string Bemerkungen_Bezeichner1 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Wert1")]
        public string Bemerkungen_Wert1 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Bezeichner2")]
        public string Bemerkungen_Bezeichner2 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Wert2")]
        public string Bemerkungen_Wert2 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Bezeichner3")]
        public string Bemerkungen_Bezeichner3 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Wert3")]
        public string Bemerkungen_Wert3 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Bezeichner4")]
        public string Bemerkungen_Bezeichner4 { get; set; }

        [CadTextAttributeBinding(TagText = "Bemerkungen_Wert4")]
        public string Bemerkungen_Wert4 { get; set; }
    }
}
