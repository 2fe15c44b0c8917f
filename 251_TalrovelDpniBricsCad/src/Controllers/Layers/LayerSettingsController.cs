/*
 * Applies layer settings read from XML to the drawing's layer table, and can also snapshot and
 * restore the user's own layer state. Each XML entry names layers by a wildcard pattern. The
 * matching names come from the current layer list, are optionally filtered by a parent-layer
 * postfix rule, and are then written in one transaction per entry. Entries run in file order, so a
 * later entry overrides an earlier one on layers that both match. The snapshot stores the same
 * string attributes the XML uses, which lets RestoreSavedLayerState reuse the same per-layer
 * setters, where an empty attribute always means leave unchanged.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
using Bricscad.ApplicationServices;
using Talrovel.Dpni.BricsCad.BricsCadTools;
using Talrovel.Dpni.BricsCad.Controllers.Layers.LayerSettings;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Talrovel.Dpni.BricsCad.Controllers.Layers
{
    public class LayerSettingsController
    {
        private readonly Document _document;
        /// <summary>
        /// Snapshot keyed by layer name: filled by StoreCurrentLayerState, read by
        /// RestoreSavedLayerState, and empty until the first store.
        /// </summary>
        private readonly Dictionary<string, TalrovelLayer> _savedLayerState;

        public LayerSettingsController(Document document)
        {
            _document = document;
            _savedLayerState = new Dictionary<string, TalrovelLayer>();
        }

        public void LoadFromFile(string fileName)
        {
            // A missing file throws from FileStream; unlike the embedded-resource path there is no
            // silent skip.
            using (var stream = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                DeSerialize(stream);
            }
        }

        public void LoadFromEmbeddedResource(string resourceName)
        {
            // Short names are prefixed with this namespace, so
            // "LayerSettings_AnalysierenPerspektive.xml" is looked up under the namespace prefix
            // plus that file name.
            var fullResourceName = "Talrovel.Dpni.BricsCad.Controllers.Layers.LayerSettings." + resourceName;

            using (var stream = GetType().Module.Assembly.GetManifestResourceStream(fullResourceName))
            {
                // An unknown resource name returns without changes and without an error.
                if (stream == null)
                    return;

                DeSerialize(stream);
            }
        }

        public void DeSerialize(Stream stream)
        {
            var talrovelLayersSerializer = new XmlSerializer(typeof(TalrovelLayers));
            // Malformed XML or an unexpected root element makes XmlSerializer throw
            // InvalidOperationException.
            var deserializedLayers = talrovelLayersSerializer.Deserialize(stream) as TalrovelLayers;
            // The layer dictionary is read once and then used for all entries, both for name
            // matching and for the parent checks.
            var currentLayerPropertiesDict = LayerCadTools.GetCurrentLayerPropertiesDict(_document);

            foreach (var intermediateLayer in deserializedLayers.TalrovelLayer)
            {
                // A pattern such as "P_*" becomes "^P_.*$" and "A?" becomes "^A.$"; matching is
                // case-sensitive and must cover the whole layer name.
                var regex = new Regex(WildcardToRegex(intermediateLayer.CadLayerID));

                // A lazy query, so it is evaluated again by the postfix filter and by Except.
                var matchingLayerIds = GetMatchingLayerIds(regex, currentLayerPropertiesDict);

                var filteredMatchingPostfixes = FilterMatchingPostfixes(currentLayerPropertiesDict, intermediateLayer, matchingLayerIds);

                ApplySettings(filteredMatchingPostfixes, intermediateLayer);
            }
        }

        private IEnumerable<string> FilterMatchingPostfixes(Dictionary<string, LayerProperty> currentLayerPropertiesDict,
            TalrovelLayer intermediateLayer, IEnumerable<string> matchingLayerIds)
        {
            var matchingPostfix = intermediateLayer.MatchingPostfix;
            var layersToRemove = new List<string>();

            // An empty postfix disables the rule, and every matching layer is kept.
            if (!string.IsNullOrWhiteSpace(matchingPostfix))
            {
                foreach (var layerId in matchingLayerIds)
                {
                    if (layerId.EndsWith(matchingPostfix))
                    {
                        // Example: postfix "_TXT" and layer "P1_TXT" give root "P1"; if layer "P1"
                        // exists and is off or frozen, "P1_TXT" is dropped from this entry and
                        // keeps its current state. If the root has no layer of its own, the
                        // postfixed layer stays in the set.
                        var layerIdRoot = layerId.Substring(0, layerId.LastIndexOf(matchingPostfix, StringComparison.Ordinal));
                        if (currentLayerPropertiesDict.TryGetValue(layerIdRoot, out var parentLayer))
                        {
                            if (parentLayer.IsOff || parentLayer.IsFrozen) // darauf kommt es an.
                            {
                                layersToRemove.Add(layerId);
                            }
                        }
                    }
                }
            }

            // Entferne die Layer, die nicht angezeigt werden sollen
            return matchingLayerIds.Except(layersToRemove);
        }

        private string WildcardToRegex(string pattern)
        {
            // Regex.Escape turns * into \* and ? into \?, which are then replaced, so all other
            // regex characters in the pattern stay literal.
            return "^" + Regex.Escape(pattern).Replace("\\*", ".*").Replace("\\?", ".") + "$";
        }

        public IEnumerable<string> GetMatchingLayerIds(Regex regex,
            Dictionary<string, LayerProperty> currentLayerPropertiesDict)
        {
            return currentLayerPropertiesDict.Keys.Where(layerId => regex.IsMatch(layerId));
        }

        private void SetVisibility(string isVisibleString, LayerTableRecord layerTableRecord)
        {
            if (string.IsNullOrEmpty(isVisibleString))
                return;

            // Convert.ToBoolean accepts "True" and "False" in any case and throws FormatException
            // for other text.
            var isVisible = Convert.ToBoolean(isVisibleString);
            // IsOff equals isVisible exactly when the layer differs from the wanted state. For
            // example, Visible "true" with IsOff true sets IsOff to false; layers already in the
            // wanted state are not written.
            if (layerTableRecord.IsOff == isVisible)
                layerTableRecord.IsOff = !isVisible;
        }

        private void SetFrozen(string isFrozenString, LayerTableRecord layerTableRecord, bool isActiveLayer)
        {
            if (string.IsNullOrEmpty(isFrozenString))
                return;

            var isFrozen = Convert.ToBoolean(isFrozenString);

            //Am aktiven Layer darf Frozen Status nicht gesetzt werden.
            if (!isActiveLayer)
            {
                // For the current layer the requested value is ignored, both when loading settings
                // and when restoring the snapshot.
                if (layerTableRecord.IsFrozen != isFrozen)
                    layerTableRecord.IsFrozen = isFrozen;
            }
        }

        private void SetLocked(string isLockedString, LayerTableRecord layerTableRecord)
        {
            if (string.IsNullOrEmpty(isLockedString))
                return;

            var isLocked = Convert.ToBoolean(isLockedString);
            if (layerTableRecord.IsLocked != isLocked)
                layerTableRecord.IsLocked = isLocked;
        }

        private void SetColor(string colorString, LayerTableRecord layerTableRecord)
        {
            if (string.IsNullOrEmpty(colorString))
                return;

            // A string starting with "#" is read as hex, and anything else is taken as an ACI
            // colour index.
            var drawingColor = HexToColor(colorString);

            // sonstige Farbe
            if (drawingColor != null)
            {
                // Only red, green and blue are used; the alpha byte from the hex string is
                // dropped.
                var color = Color.FromRgb(drawingColor.Value.R, drawingColor.Value.G, drawingColor.Value.B);
                if (layerTableRecord.Color != color)
                {
                    layerTableRecord.Color = color;
                }
            }
            // Indizierte Farbe
            else
            {
                // For example, "7" gives index 7. A "#" string whose hex part does not parse also
                // arrives here, and Convert.ToInt16 then throws FormatException.
                var colorIndex = Convert.ToInt16(colorString);
                if (layerTableRecord.Color.ColorIndex != colorIndex)
                    layerTableRecord.Color = Color.FromColorIndex(ColorMethod.ByAci, colorIndex);
            }
        }

        private System.Drawing.Color? HexToColor(string hexColor)
        {
            // The only caller has already rejected null and empty strings, so reading the first
            // character is in range.
            if (hexColor[0] != '#') return null;
            if (!long.TryParse(hexColor.Substring(1), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out var color)) return null;

            // Example "#FF0080C0": alpha 0xFF = 255, red 0, green 0x80 = 128, blue 0xC0 = 192; a
            // six-digit value such as "#0080C0" gives alpha 0 and the same RGB.
            var alpha = (byte)((color & 0xFF000000) >> 24);
            var red = (byte)((color & 0x00FF0000) >> 16);
            var green = (byte)((color & 0x0000FF00) >> 8);
            var blue = (byte)(color & 0x000000FF);

            return System.Drawing.Color.FromArgb(alpha, red, green, blue);
        }

        private string TeighaColorToString(Color color)
        {
            if (color.IsByAci)
                return color.ColorIndex.ToString();

            // True colours are written as "#FF" followed by two hex digits each for red, green and
            // blue, the form HexToColor reads back; RGB 0, 128, 192 becomes "#FF0080C0".
            return $"#FF{color.Red:X2}{color.Green:X2}{color.Blue:X2}";
        }

        private void ApplySettings(IEnumerable<string> matchingLayerNames, TalrovelLayer intermediateLayer)
        {
            var database = _document.Database;
            using (var ot = database.TransactionManager.StartOpenCloseTransaction())
            {
                using (var layerTable = (LayerTable)ot.GetObject(database.LayerTableId, OpenMode.ForRead))
                {
                    foreach (var layerId in matchingLayerNames)
                    {
                        // Names from the layer dictionary are checked again against the layer
                        // table, and any name it does not hold is skipped.
                        if (layerTable.Has(layerId))
                        {
                            var layerAbId = layerTable[layerId];
                            // Compared with the database's current layer so that SetFrozen can
                            // leave that layer's freeze state alone.
                            var isActiveLayer = layerAbId == database.Clayer;

                            using (var layerTableRecord = (LayerTableRecord)ot.GetObject(layerAbId, OpenMode.ForWrite))
                            {
                                ApplySetting(intermediateLayer, layerTableRecord, isActiveLayer);
                            }
                        }
                    }
                }

                // This entry's changes are committed only here; an exception before this line
                // leaves them uncommitted.
                ot.Commit();
            }
        }

        private void ApplySetting(TalrovelLayer intermediateLayer, LayerTableRecord layerTableRecord, bool isActiveLayer)
        {
            // Each setter skips its attribute when it is empty, so an entry can change any subset
            // of these properties.
            SetVisibility(intermediateLayer.Visible, layerTableRecord);
            SetFrozen(intermediateLayer.Frozen, layerTableRecord, isActiveLayer);
            SetLocked(intermediateLayer.Locked, layerTableRecord);
            SetColor(intermediateLayer.CadColor, layerTableRecord);
        }

        public void StoreCurrentLayerState()
        {
            // Clearing first means layers deleted since the last store do not remain in the
            // snapshot.
            _savedLayerState.Clear();

            var database = _document.Database;
            using (var tr = database.TransactionManager.StartOpenCloseTransaction())
            {
                using (var layerTable = (LayerTable)tr.GetObject(database.LayerTableId, OpenMode.ForRead))
                {
                    foreach (ObjectId layerId in layerTable)
                    {
                        var talrovelLayer = new TalrovelLayer();
                        using (var layerTableRecord = (LayerTableRecord)tr.GetObject(layerId, OpenMode.ForRead))
                        {
                            talrovelLayer.CadLayerID = layerTableRecord.Name;
                            // Stored via bool.ToString() as "True" or "False", which
                            // Convert.ToBoolean reads back; visibility is the inverse of IsOff to
                            // match the XML's Visible attribute.
                            talrovelLayer.Visible = (!layerTableRecord.IsOff).ToString();
                            talrovelLayer.Frozen = layerTableRecord.IsFrozen.ToString();
                            talrovelLayer.Locked = layerTableRecord.IsLocked.ToString();
                            talrovelLayer.CadColor = TeighaColorToString(layerTableRecord.Color);
                            _savedLayerState.Add(layerTableRecord.Name, talrovelLayer);
                        }
                    }
                }
            }
        }

        public void RestoreSavedLayerState()
        {
            var database = _document.Database;
            using (var tr = database.TransactionManager.StartOpenCloseTransaction())
            {
                using (var layerTable = (LayerTable)tr.GetObject(database.LayerTableId, OpenMode.ForRead))
                {
                    foreach (ObjectId layerId in layerTable)
                    {
                        using (var layerTableRecord = (LayerTableRecord)tr.GetObject(layerId, OpenMode.ForWrite))
                        {
                            TalrovelLayer intermediateLayer;
                            // Layers created after the snapshot have no entry and keep their
                            // current settings.
                            if (_savedLayerState.TryGetValue(layerTableRecord.Name, out intermediateLayer))
                            {
                                var isActiveLayer = layerTableRecord.Id == database.Clayer;
                                ApplySetting(intermediateLayer, layerTableRecord, isActiveLayer);
                            }
                        }
                    }
                }

                tr.Commit();
            }
        }
    }
}
