/*
 * Reads and writes family mappings as XML through an ObjectSerializer that is given the
 * FamilyMappings container, FamilyMapping, ConnectionMapping and ParameterMapping types. Both
 * directions show a message box naming the file when anything fails.
 */
using Autodesk.Revit.DB;
using CalHydraConnect.Services.FamilyMappings.Contract;
using CallHydraConnect.UpwConverter.Extensions;
using CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
using CallHydraConnect.UpwConverter.Properties;
using Talrovel.Common.XmlSerialization;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Xml;

namespace CallHydraConnect.UpwConverter.FamilyMappings.Implementation;
public static class FamilyMappingsSerializer
{
    /// <summary>
    /// Any load or deserialization error is shown to the user and turned into a null result, so
    /// callers must handle null.
    /// </summary>
    public static FamilyMapping[] LoadFromFile(string fileName)
    {
        try
        {
            var serializer = CreateSerializer();

            var xmlDoc = new XmlDocument();
            xmlDoc.Load(fileName);

            // The root is read as the FamilyMappings container, and its Items array is returned as
            // it is.
            var mappings = serializer.DeserializeXmlDocumentObject<CalHydraConnect.Services.FamilyMappings.Contract.FamilyMappings>(xmlDoc);
            return mappings.Items;
        }
        catch (Exception e)
        {
            MessageBox.Show(string.Format(Resources.Fehler_beimLadenVonKomponentenMapping, fileName) + "\n" + e.Message);
            return null;
        }
    }

    /// <summary>
    /// Unlike loading, a save error is shown and then rethrown to the caller.
    /// </summary>
    public static void SaveToFile(string fileName, IEnumerable<FamilyMapping> mappings)
    {
        try
        {
            var serializer = CreateSerializer();

            var mappingsToSave = new CalHydraConnect.Services.FamilyMappings.Contract.FamilyMappings(mappings.ToArray());

            var xmlDoc = serializer.SerializeObjectToXmlDocument(mappingsToSave);
            xmlDoc.Save(fileName);
        }
        catch (Exception e)
        {
            MessageBox.Show(string.Format(Resources.Fehler_beimSpeichernVonKomponentenMapping, fileName) + "\n" + e.Message);
            throw;
        }
    }

    private static ObjectSerializer CreateSerializer()
    {
        var types = new []
        {
            typeof(CalHydraConnect.Services.FamilyMappings.Contract.FamilyMappings),
            typeof(FamilyMapping),
            typeof(ConnectionMapping),
            typeof(ParameterMapping)
        };

        return new ObjectSerializer(types);
    }
}
