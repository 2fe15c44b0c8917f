/*
 * Creates the Revit material of a VDI 3805 material record (970.04) under the name that the solid
 * factories look it up by (GetRevitName); a material of that name is created once per family.
 */
using System.Globalization;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families.Factories.Material
{
    public class MaterialFactory : Service, IMaterialFactory
    {
        public Autodesk.Revit.DB.Material Create(Document document, Materialdaten materialdaten)
        {
            string name = materialdaten.GetRevitName();
            if (document.FindElement(typeof(Autodesk.Revit.DB.Material), name) is Autodesk.Revit.DB.Material existing)
                return existing;

            var material = (Autodesk.Revit.DB.Material)document.GetElement(Autodesk.Revit.DB.Material.Create(document, name));
            var color = new Color(
                ToByte(materialdaten.RotanteilDerOberflächenfarbe),
                ToByte(materialdaten.GrünanteilDerOberflächenfarbe),
                ToByte(materialdaten.BlauanteilDerOberflächenfarbe));
            material.Color = color;
            material.SetCutForegroundPatternColor(color);
            material.SetSurfaceForegroundPatternColor(color);
            // The alpha share is the opacity (1 = opaque); Revit's transparency is in percent.
            material.Transparency = (int)((1 - Parse(materialdaten.AlphaanteilDerOberflächenfarbe, 1)) * 100);
            return material;
        }

        private static byte ToByte(string share) => (byte)(Parse(share, 0) * 255);

        private static double Parse(string value, double missing) =>
            string.IsNullOrEmpty(value) ? missing : double.Parse(value, CultureInfo.InvariantCulture);
    }
}
