/*
 * Generates the Revit family of a VDI 3805 product: a new family document from the plug-in's family
 * template, in one transaction the parameters of the data standard and the geometry of the product's
 * geometry record (materials, bodies, connectors), then saved as <product>.rfa in the target folder.
 */
using System.IO;
using System.Linq;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Talrovel.Revit.Families.Contracts;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.Revit.Families.Contracts.RevitApiAbstraction;
using Talrovel.Revit.Families.Properties;
using Talrovel.VDI3805.Blatt01;

namespace Talrovel.Revit.Families
{
    public class FamilyGenerator : Service, IFamilyGenerator
    {
        private readonly IGeometryGenerator _geometryGenerator;
        private readonly IParameterGenerator _parameterGenerator;
        private readonly ILogWriter _logWriter;

        public FamilyGenerator(IGeometryGenerator geometryGenerator, IParameterGenerator parameterGenerator, ILogWriter logWriter)
        {
            _geometryGenerator = geometryGenerator;
            _parameterGenerator = parameterGenerator;
            _logWriter = logWriter;
            RegisterSubService(geometryGenerator);
            RegisterSubService(parameterGenerator);
        }

        public string Generate(Application application, TgaNummer tgaNummer, string targetFolder)
        {
            string name = GetFamilyName(tgaNummer);
            OnProgressChanged(1, 1, string.Format(Resources.FamilyGenerator_Generate_CreateFamily, name));

            Document document = RevitApiAbstraction.CreateFamilyDocument(application);
            using (var transaction = new DaldeLinevitTransaction(document, name, _logWriter))
            {
                _parameterGenerator.CreateParameters(document, tgaNummer);
                if (tgaNummer.GetQuerverweisGeometrie()?.IndexzeigerAufSatzart970.LinkedRecord is AllgemeineGeometriedaten geometrie)
                    _geometryGenerator.Create(document, geometrie);
                else
                    _logWriter.LogMessage("Zur TGA-Nummer '{0}' gibt es keine Geometrie.", tgaNummer.Nummer);
                transaction.Commit();
            }

            string path = Path.Combine(targetFolder, name + ".rfa");
            document.SaveAs(path);
            document.Close(false);
            return path;
        }

        /// <summary>
        /// The product's description (the comment of its TGA record), else its number, as a file name.
        /// </summary>
        private static string GetFamilyName(TgaNummer tgaNummer)
        {
            string name = string.IsNullOrWhiteSpace(tgaNummer.Kommentar) ? tgaNummer.GetFamilyId() : tgaNummer.Kommentar.Trim();
            return new string(name.Select(c => Path.GetInvalidFileNameChars().Contains(c) ? '_' : c).ToArray());
        }
    }
}
