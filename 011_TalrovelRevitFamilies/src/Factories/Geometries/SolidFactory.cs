/*
 * Builds the element through the subclass's CreateSolid, then sets a material only when the
 * record's Index970_04 reference has an index, using the Revit name of the linked Materialdaten
 * record.
 */
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Geometries
{
    /// <summary>
    /// Basis Klasse für Erstellen eines Körpers
    /// </summary>
    public abstract class SolidFactory : ISolidFactory
    {
        public Element Create(Document document,
            Gestaltdaten gestaltdaten)
        {
            Element solidBuilder = CreateSolid(
                document,
                gestaltdaten);

            if (gestaltdaten.Index970_04.Index != null)
                solidBuilder.SetMaterial(
                    (gestaltdaten.Index970_04.LinkedRecord as Materialdaten).GetRevitName());

            return solidBuilder;
        }

        protected abstract Element CreateSolid(Document document, Gestaltdaten gestaltdaten);
    }
}
