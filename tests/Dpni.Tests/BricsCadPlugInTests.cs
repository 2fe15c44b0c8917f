/*
 * Calls two static tools directly on a document. LayerCadTools reads each layer's off, frozen and
 * locked state into a dictionary keyed by layer name. DrawingModificationTools.SetToModified
 * writes a marker into the named objects dictionary of the document it is given.
 */
using Bricscad.ApplicationServices;
using Talrovel.Dpni.BricsCad.BricsCadTools;
using Teigha.DatabaseServices;
using Xunit;

namespace Dpni.Tests
{
    /// <summary>The plug-in's tools on a drawing that the BricsCAD stand-in opens.</summary>
    public class BricsCadPlugInTests
    {
        [Fact]
        public void TheLayerStatesOfTheDrawingAreReadByName()
        {
            var document = Application.DocumentManager.Add("Layer.dwg");
            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                var layers = (LayerTable)transaction.GetObject(document.Database.LayerTableId, OpenMode.ForWrite);
                layers.Add(new LayerTableRecord { Name = "TW_Rohre", IsOff = true });
                layers.Add(new LayerTableRecord { Name = "HZ_Rohre", IsFrozen = true, IsLocked = true });
                // Commits so the added layers are in the table when the tool reads it.
                transaction.Commit();
            }

            var properties = LayerCadTools.GetCurrentLayerPropertiesDict(document);

            // The keys follow table order, with the default layer "0" first.
            Assert.Equal(new[] { "0", "TW_Rohre", "HZ_Rohre" }, properties.Keys);
            Assert.True(properties["TW_Rohre"].IsOff);
            Assert.False(properties["TW_Rohre"].IsFrozen);
            Assert.True(properties["HZ_Rohre"].IsFrozen && properties["HZ_Rohre"].IsLocked && !properties["HZ_Rohre"].IsOff);
            Assert.False(properties["0"].IsOff || properties["0"].IsFrozen || properties["0"].IsLocked);
        }

        [Fact]
        public void MarkingADrawingAsModifiedWritesTheMarkerIntoThatDrawingOnTheFirstCall()
        {
            var document = Application.DocumentManager.Add("Geaendert.dwg");
            // A second document is added after the target, so the marker must land in the document
            // passed in, not in the other one.
            Application.DocumentManager.Add("Aktiv.dwg");

            DrawingModificationTools.SetToModified(document);

            using (var transaction = document.Database.TransactionManager.StartTransaction())
            {
                var dictionary = (DBDictionary)transaction.GetObject(document.Database.NamedObjectsDictionaryId, OpenMode.ForRead);
                var marker = (Xrecord)transaction.GetObject(dictionary.GetAt("dbmodfake"), OpenMode.ForRead);
                // The marker is an Xrecord under "dbmodfake" whose first value is true.
                Assert.Equal(true, marker.Data.AsArray()[0].Value);
            }
        }
    }
}
