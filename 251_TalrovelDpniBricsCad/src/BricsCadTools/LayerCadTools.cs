/*
 * Takes a snapshot of every layer's off, frozen and locked state, keyed by layer name.
 * GetCurrentLayerPropertiesDict reads the layer table inside an open-close transaction and builds
 * one LayerProperty for each layer record.
 */
using System.Collections.Generic;

using Bricscad.ApplicationServices;

using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.BricsCadTools
{
    #region LayerProperty Class
    /// <summary>
    /// Immutable record of one layer's state; its values are set only by the constructor.
    /// </summary>
    public class LayerProperty
    {
        #region Constructor
        public LayerProperty(string name, bool isOff, bool isFrozen, bool isLocked)
        {
            Name = name;
            IsOff = isOff;
            IsFrozen = isFrozen;
            IsLocked = isLocked;
        }

        #endregion

        #region Properties
        public string Name { get; }

        public bool IsOff { get; }

        public bool IsFrozen { get; }

        public bool IsLocked { get; }

        #endregion

    }
    #endregion

    #region CurrentLayerMemory Class
    public static class LayerCadTools
    {
        #region Functions
        /// <summary>
        /// The document is dereferenced directly, so a null argument throws.
        /// </summary>
        public static Dictionary<string, LayerProperty> GetCurrentLayerPropertiesDict(Document document)
        {
            Database database = document.Database;

            var currentLayerProperties = new Dictionary<string, LayerProperty>();

            // Only reads are made and nothing is committed, so the drawing is left unchanged.
            using (OpenCloseTransaction oct = database.TransactionManager.StartOpenCloseTransaction())
            {

                using (LayerTable lt = (LayerTable)oct.GetObject(database.LayerTableId, OpenMode.ForRead))
                {
                    foreach (ObjectId layerId in lt)
                    {
                        using (var ltr = (LayerTableRecord)oct.GetObject(layerId, OpenMode.ForRead))
                        {
                            var layerProperty = new LayerProperty(ltr.Name, ltr.IsOff, ltr.IsFrozen, ltr.IsLocked);

                            // Dictionary.Add throws if a name repeats, so this relies on each
                            // layer name being distinct in the table.
                            currentLayerProperties.Add(layerProperty.Name, layerProperty);
                        }
                    }
                }
            }

            return currentLayerProperties;
        }
        #endregion
    }
    #endregion
}
