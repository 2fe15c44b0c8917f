/*
 * Fills the text attributes of title-block inserts in the current CAD document from the project's
 * cover-sheet data. UpdateDrawingHeads first gets the underlying drawing. GetZeichnungsKopfInserts
 * then gathers every top-level insert, in model space and in every layout, that carries the
 * title-block marker property. For each attribute of those inserts, GetValueStringFromAttributeTag
 * turns the tag into a value. The attribute is written only when that value is non-empty and
 * differs from the current one. AvailableStandardAttributes lists the supported tags next to
 * display labels for use by derived commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Talrovel.Common.ProjectData.Model;
using Talrovel.Studio.CadApi.Commands;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;
using vdFigures = VectorDraw.Professional.vdFigures;
using vdObjects = VectorDraw.Professional.vdObjects;
using VectorDraw.Professional.vdPrimaries;
using VectorDraw.Professional.vdObjects;


namespace Talrovel.Studio.PlotWizard.Commands.DrawingHeadCommands
{
    public class DrawingHeadCommand : CadApiCommand
    {
        /// <summary>
        /// Maps each attribute tag in the title block to the label of the data it shows.
        /// </summary>
        protected readonly Dictionary<string, string> AvailableStandardAttributes;

        /// <summary>
        /// Builds the tag-to-label table. A duplicate key in the initializer would throw
        /// ArgumentException when the command is constructed. Keys are compared case-sensitively
        /// here, while GetValueStringFromAttributeTag compares them upper-cased. Tags without a
        /// case in that switch, such as Massstab or Blatt, resolve to an empty string, so
        /// UpdateDrawingHeads leaves them unchanged.
        /// </summary>
        public DrawingHeadCommand()
        {
            AvailableStandardAttributes = new Dictionary<string,string>
            {
                {"Dateiname",                          "Studio Dokument"},
                {"Massstab",                           "Plot-Assistent/Maßstab"},
                {"Zeichnungsnummer",                   "Plot-Assistent/Zeichnungsnummer"},
                {"Benennung",                          "Plot-Assistent/Benennung"},
                {"Blatt",                              "Plot-Assistent/Blatt"},

                {"Projekt_Bezeichnung",                "Projekt/Bezeichnung"},
                {"Projekt_ProjektNummer",              "Projekt/ProjektNummer"},
                {"Projekt_Erstellungsdatum",           "Projekt/Erstellungsdatum"},
                {"Projekt_Planungsphase",              "Projekt/Planungsphase"},
                {"Projekt_GeplanteFertigstellung",     "Projekt/Geplante Fertigstellung"},
                {"Projekt_Beschreibung1",              "Projekt/Beschreibung 1"},
                {"Projekt_Beschreibung2",              "Projekt/Beschreibung 2"},
                {"Projekt_Beschreibung3",              "Projekt/Beschreibung 3"},

                {"Liegenschaft_Bezeichnung",           "Liegenschaft/Bezeichnung"},
                {"Liegenschaft_Strasse",               "Liegenschaft/Straße"},
                {"Liegenschaft_Ort",                   "Liegenschaft/Ort"},
                {"Liegenschaft_Land",                  "Liegenschaft/Land"},

                {"Bauherr_UnternehmenZeile1",          "Bauherr/Unternehmen Zeile 1"},
                {"Bauherr_UnternehmenZeile2",          "Bauherr/Unternehmen Zeile 2"},
                {"Bauherr_Sachbearbeiter",             "Bauherr/Sachbearbeiter"},
                {"Bauherr_Strasse",                    "Bauherr/Straße"},
                {"Bauherr_Ort",                        "Bauherr/Ort"},
                {"Bauherr_Land",                       "Bauherr/Land"},
                {"Bauherr_EMail",                      "Bauherr/E-Mail"},

                {"Bauamt_UnternehmenZeile1",           "Bauamt/Unternehmen Zeile 1"},
                {"Bauamt_UnternehmenZeile2",           "Bauamt/Unternehmen Zeile 2"},
                {"Bauamt_Sachbearbeiter",              "Bauamt/Sachbearbeiter"},
                {"Bauamt_Strasse",                     "Bauamt/Straße"},
                {"Bauamt_Ort",                         "Bauamt/Unternehmen Ort"},
                {"Bauamt_Land",                        "Bauamt/Unternehmen Land"},
                {"Bauamt_EMail",                       "Bauamt/Unternehmen E-Mail"},

                {"Architekt_UnternehmenZeile1",        "Architekt/Unternehmen Zeile 1"},
                {"Architekt_UnternehmenZeile2",        "Architekt/Unternehmen Zeile 2"},
                {"Architekt_Sachbearbeiter",           "Architekt/Sachbearbeiter"},
                {"Architekt_Strasse",                  "Architekt/Straße"},
                {"Architekt_Ort",                      "Architekt/Ort"},
                {"Architekt_Land",                     "Architekt/Land"},
                {"Architekt_EMail",                    "Architekt/E-Mail"},

                {"Planer_UnternehmenZeile1",           "Planer/Unternehmen Zeile 1"},
                {"Planer_UnternehmenZeile2",           "Planer/Unternehmen Zeile 2"},
                {"Planer_Sachbearbeiter",              "Planer/Sachbearbeiter"},
                {"Planer_Strasse",                     "Planer/Straße"},
                {"Planer_Ort",                         "Planer/Ort"},
                {"Planer_Land",                        "Planer/Land"},
                {"Planer_EMail",                       "Planer/E-Mail"},

                {"Bemerkungen_Bezeichner1",            "Bemerkungen/ Bezeichner 1"},
                {"Bemerkungen_Wert1",                  "Bemerkungen/ Wert 1"},
                {"Bemerkungen_Bezeichner2",            "Bemerkungen/ Bezeichner 2"},
                {"Bemerkungen_Wert2",                  "Bemerkungen/ Wert 2"},
                {"Bemerkungen_Bezeichner3",            "Bemerkungen/ Bezeichner 3"},
                {"Bemerkungen_Wert3",                  "Bemerkungen/ Wert 3"},
                {"Bemerkungen_Bezeichner4",            "Bemerkungen/ Bezeichner 4"},
                {"Bemerkungen_Wert4",                  "Bemerkungen/ Wert 4"}
            };
        }

        /// <summary>
        /// Writes cover-sheet values into title-block attributes. With an empty
        /// updateOnlyThisHandle every title block is processed; otherwise only the insert whose
        /// handle string equals it. The first failed SetAttribValue throws ArgumentException.
        /// Attributes already set on that insert stay changed, and its Update is never reached.
        /// </summary>
        protected void UpdateDrawingHeads(ProjektDeckblatt projectDeckblatt, string updateOnlyThisHandle = "")
        {
            // The as-cast yields null for any other document type, and the method then does
            // nothing.
            var vdoc = (CadDocument as VectorDrawDocument)?.vdDocument;
            if (vdoc == null)
                return;

            var zeichnungsKopfInserts = GetZeichnungsKopfInserts(vdoc);

            foreach (var s in zeichnungsKopfInserts)
            {
                // The handle filter applies only when a handle was given; every other insert is
                // skipped before any attribute is touched.
                if ((!string.IsNullOrEmpty(updateOnlyThisHandle) && s.Handle.ToStringValue() != updateOnlyThisHandle))
                    continue;

                foreach (vdFigures.vdAttrib a in s.Attributes)
                {

                    var tag = a.TagString;
                    var valueNew = GetValueStringFromAttributeTag(tag, projectDeckblatt);

                    // An empty value means either no data or an unknown tag. The existing text is
                    // kept, so blank project fields never clear a title block.
                    if (string.IsNullOrEmpty(valueNew))
                        continue;

                    var valueOld = a.ValueString;

                    // Identical values are skipped to avoid needless writes; the insert is still
                    // updated below.
                    if (valueNew == valueOld)
                        continue;

                    if (!s.SetAttribValue(tag, valueNew))
                    {
                        throw new ArgumentException($"Attribut kann nicht gesetzt werden: (\"{tag}\", \"Value\")");
                    }
                }
                // Runs after all attributes of this insert have been set, and also when none
                // changed, so each matching insert is refreshed once per pass.
                s.Update();
            }
        }

        /// <summary>
        /// Returns title-block inserts from model space first, then from each layout, in collection
        /// order. Only entities directly in a layout are searched, not inserts nested inside other
        /// blocks.
        /// </summary>
        private IEnumerable<vdFigures.vdInsert> GetZeichnungsKopfInserts(vdObjects.vdDocument vdoc)
        {
            var inserts = new List<vdFigures.vdInsert>();
            // A null layout collection returns an empty list at once, so model space is not
            // searched either.
            if (vdoc.LayOuts == null) return inserts;
            var entities = new List<vdLayout> { vdoc.Model };
            entities.AddRange(vdoc.LayOuts.Cast<vdLayout>());
            foreach (var entity in entities)
            {
                foreach (var ins in entity.Entities.OfType<vdFigures.vdInsert>())
                {
                    // Only inserts with the title-block marker are added below.
                    foreach (vdXProperty i in ins.XProperties)
                    {
                        // Deleted extended properties are ignored even if they still hold the
                        // marker.
                        if (i.Deleted)
                            continue;
                        // Non-string values are skipped; the pattern also binds the string for the
                        // comparison below.
                        if (!(i.PropValue is string propValue))
                            continue;
                        // The property name must equal the shared XData key and the value must be
                        // exactly "ZeichnungsKopf", case-sensitive. The loop does not stop after a
                        // match, so an insert with two matching properties is added, and later
                        // updated, twice.
                        if (i.Name == Talrovel.Core.CadApi.GraphicPrimitives.CadGraphicObject.XDataValue &&
                            propValue == "ZeichnungsKopf")
                        {
                            inserts.Add(ins);
                        }
                    }
                }
            }

            return inserts;
        }

        /// <summary>
        /// Maps a tag to its cover-sheet value, ignoring case through ToUpper. The Ort tags join
        /// postcode and town with a space: "10115" and "Berlin" give "10115 Berlin". Two empty
        /// parts give " ", which is not empty and so is written. Sachbearbeiter maps to the party's
        /// Name, and Beschreibung1 maps to Bemerkung.
        /// </summary>
        private string GetValueStringFromAttributeTag(string tag, ProjektDeckblatt projectDeckblatt)
        {
            switch (tag.ToUpper())
            {
                case "DATEINAME":
                    // Uses the document's file name without folder or extension.
                    return Path.GetFileNameWithoutExtension(CadDocument.FileName);
                case "PROJEKT_BEZEICHNUNG":
                    return projectDeckblatt.ProjektBezeichnung;
                case "PROJEKT_PROJEKTNUMMER":
                    return projectDeckblatt.ProjektNummer;
                case "PROJEKT_ERSTELLUNGSDATUM":
                    // A missing date becomes empty and is skipped by the caller; a present one is
                    // formatted with the current culture's short date pattern.
                    return projectDeckblatt.Datum?.ToShortDateString() ?? string.Empty;
                case "PROJEKT_PLANUNGSPHASE":
                    return projectDeckblatt.PlanungsPhase;
                case "PROJEKT_GEPLANTEFERTIGSTELLUNG":
                    return projectDeckblatt.GeplanteFertigstellung?.ToShortDateString() ?? string.Empty;
                case "PROJEKT_BESCHREIBUNG1":
                    return projectDeckblatt.Bemerkung;
                case "PROJEKT_BESCHREIBUNG2":
                    return projectDeckblatt.ProjektBeschreibung2;
                case "PROJEKT_BESCHREIBUNG3":
                    return projectDeckblatt.ProjektBeschreibung3;
                case "LIEGENSCHAFT_BEZEICHNUNG":
                    return projectDeckblatt.LiegenschaftsName;
                case "LIEGENSCHAFT_STRASSE":
                    // Dereferences Liegenschaft directly, so a null sub-object throws
                    // NullReferenceException; the party cases below do the same.
                    return projectDeckblatt.Liegenschaft.Straße;
                case "LIEGENSCHAFT_ORT":
                    return projectDeckblatt.Liegenschaft.Postleitzahl + " " + projectDeckblatt.Liegenschaft.Ort;
                case "LIEGENSCHAFT_LAND":
                    return projectDeckblatt.Liegenschaft.Land;
                case "BAUHERR_UNTERNEHMENZEILE1":
                    return projectDeckblatt.Bauherr.UnternehmenZeile1;
                case "BAUHERR_UNTERNEHMENZEILE2":
                    return projectDeckblatt.Bauherr.UnternehmenZeile2;
                case "BAUHERR_SACHBEARBEITER":
                    return projectDeckblatt.Bauherr.Name;
                case "BAUHERR_STRASSE":
                    return projectDeckblatt.Bauherr.Straße;
                case "BAUHERR_ORT":
                    return projectDeckblatt.Bauherr.Postleitzahl + " " + projectDeckblatt.Bauherr.Ort;
                case "BAUHERR_LAND":
                    return projectDeckblatt.Bauherr.Land;
                case "BAUHERR_EMAIL":
                    return projectDeckblatt.Bauherr.EMail;
                case "BAUAMT_UNTERNEHMENZEILE1":
                    return projectDeckblatt.BauAmt.UnternehmenZeile1;
                case "BAUAMT_UNTERNEHMENZEILE2":
                    return projectDeckblatt.BauAmt.UnternehmenZeile2;
                case "BAUAMT_SACHBEARBEITER":
                    return projectDeckblatt.BauAmt.Name;
                case "BAUAMT_STRASSE":
                    return projectDeckblatt.BauAmt.Straße;
                case "BAUAMT_ORT":
                    return projectDeckblatt.BauAmt.Postleitzahl + " " + projectDeckblatt.BauAmt.Ort;
                case "BAUAMT_LAND":
                    return projectDeckblatt.BauAmt.Land;
                case "BAUAMT_EMAIL":
                    return projectDeckblatt.BauAmt.EMail;
                case "ARCHITEKT_UNTERNEHMENZEILE1":
                    return projectDeckblatt.Architekt.UnternehmenZeile1;
                case "ARCHITEKT_UNTERNEHMENZEILE2":
                    return projectDeckblatt.Architekt.UnternehmenZeile2;
                case "ARCHITEKT_SACHBEARBEITER":
                    return projectDeckblatt.Architekt.Name;
                case "ARCHITEKT_STRASSE":
                    return projectDeckblatt.Architekt.Straße;
                case "ARCHITEKT_ORT":
                    return projectDeckblatt.Architekt.Postleitzahl + " " + projectDeckblatt.Architekt.Ort;
                case "ARCHITEKT_LAND":
                    return projectDeckblatt.Architekt.Land;
                case "ARCHITEKT_EMAIL":
                    return projectDeckblatt.Architekt.EMail;
                case "PLANER_UNTERNEHMENZEILE1":
                    return projectDeckblatt.Planer.UnternehmenZeile1;
                case "PLANER_UNTERNEHMENZEILE2":
                    return projectDeckblatt.Planer.UnternehmenZeile2;
                case "PLANER_SACHBEARBEITER":
                    return projectDeckblatt.Planer.Name;
                case "PLANER_STRASSE":
                    return projectDeckblatt.Planer.Straße;
                case "PLANER_ORT":
                    return projectDeckblatt.Planer.Postleitzahl + " " + projectDeckblatt.Planer.Ort;
                case "PLANER_LAND":
                    return projectDeckblatt.Planer.Land;
                case "PLANER_EMAIL":
                    return projectDeckblatt.Planer.EMail;
                case "BEMERKUNGEN_BEZEICHNER1":
                    return projectDeckblatt.BenutzerDefiniert.Bezeichner1;
                case "BEMERKUNGEN_WERT1":
                    return projectDeckblatt.BenutzerDefiniert.Wert1;
                case "BEMERKUNGEN_BEZEICHNER2":
                    return projectDeckblatt.BenutzerDefiniert.Bezeichner2;
                case "BEMERKUNGEN_WERT2":
                    return projectDeckblatt.BenutzerDefiniert.Wert2;
                case "BEMERKUNGEN_BEZEICHNER3":
                    return projectDeckblatt.BenutzerDefiniert.Bezeichner3;
                case "BEMERKUNGEN_WERT3":
                    return projectDeckblatt.BenutzerDefiniert.Wert3;
                case "BEMERKUNGEN_BEZEICHNER4":
                    return projectDeckblatt.BenutzerDefiniert.Bezeichner4;
                case "BEMERKUNGEN_WERT4":
                    return projectDeckblatt.BenutzerDefiniert.Wert4;
            }
            // Unknown tags fall through to empty, which the caller treats as "leave unchanged".
            return string.Empty;
        }
    }
}
