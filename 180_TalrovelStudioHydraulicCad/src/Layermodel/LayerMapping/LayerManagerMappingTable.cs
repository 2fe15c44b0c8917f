/*
 * Holds one named layer-renaming scheme and applies it to a drawing. Each mapping entry links a
 * layer name to a new name, colour, line type and line weight. CreateDefaultMappingTable builds
 * the identity scheme from the registered logical layers, and CreateCopy clones a scheme under a
 * new name. MapLayerProperties first runs the duplicate check, which throws before any layer is
 * changed, and then restyles each matching layer for the flags that are set.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Pipework.Layermodel;
using Talrovel.Core.CadApi.VectorDraw.ExtensionMethods;
using Talrovel.Studio.Hydraulic.Shared.Layermodel.Data;
using VectorDraw.Professional.Components;
using VectorDraw.Professional.vdPrimaries;

namespace Talrovel.Studio.Hydraulic.Cad.Layermodel.LayerMapping
{
  using LayerMapping = Talrovel.Studio.Hydraulic.Shared.Layermodel.Data.LayerMapping;

  public class LayerManagerMappingTable : INotifyPropertyChanged
  {
    public const string LorviRenColumn = "LorviRen";

    public const string UserDefiniedColumn = "Benutzerdefiniert";

    public const string ColorColumn = "Farbe";

    public const string LineTypeColumn = "Linientyp";

    public const string LineWeightColumn = "Linienstärke";

    public const string LayerMappingFileExtension = ".layermapping.xml";

    private string _mappingName;

    /// <summary>
    /// Setting this raises PropertyChanged so that bound views and ToString-based lists show the
    /// new name.
    /// </summary>
    public string MappingName
    {
      get => this._mappingName;
      set
      {
        this._mappingName = value;
        this.OnPropertyChanged(nameof (MappingName));
      }
    }

    public LayerMappings Mappings { get; set; }

    public LayerManagerMappingTable() => this.Mappings = new LayerMappings();

    public event PropertyChangedEventHandler PropertyChanged;

    public override string ToString() => this.MappingName;

    /// <summary>
    /// Builds one mapping per registered logical layer, with the new name equal to the original.
    /// The line type is not set, so it keeps the default of its type. The colour is stored as a
    /// media-colour string such as "#FFFF0000".
    /// </summary>
    public static LayerManagerMappingTable CreateDefaultMappingTable()
    {
      LayerManagerMappingTable mappingTable = new LayerManagerMappingTable();
      foreach (Talrovel.Core.EntityModel.Pipework.Layermodel.LogicalLayer registeredLayer in LogicalLayers.Instance.RegisteredLayers)
      {
        LayerMapping layerMapping = new LayerMapping()
        {
          LorviRenLayerId = registeredLayer.CadLayerID,
          UserDefinedLayerId = registeredLayer.CadLayerID,
          UserSelectedLineWeightId = (LineWeight) Enum.Parse(typeof (LineWeight), registeredLayer.CadLineWeight.AsVdrawLineWeight().ToString()),
          UserSelectedColorId = registeredLayer.CadColor.MediaColor.ToString()
        };
        mappingTable.Mappings.LayerMapping.Add(layerMapping);
      }
      mappingTable.MappingName = "LorviRen";
      return mappingTable;
    }

    /// <summary>
    /// Runs only for entries that rename a layer. It throws if two entries target the same new
    /// name, or if the new name already belongs to a layer in the drawing. For example, renaming
    /// "A" to "B" fails while "B" exists.
    /// </summary>
    private void CheckDublicateLayerNames(vdDocumentComponent vdDocument)
    {
      foreach (LayerMapping layerMapping in this.Mappings.LayerMapping)
      {
        if (layerMapping.LorviRenLayerId != layerMapping.UserDefinedLayerId)
        {
          foreach (vdLayer layer in vdDocument.Document.Layers)
          {
            if (((IEnumerable<LayerMapping>) this.Mappings.LayerMapping).Count<LayerMapping>((Func<LayerMapping, bool>) (l => l.UserDefinedLayerId == layerMapping.UserDefinedLayerId)) > 1 || layerMapping.UserDefinedLayerId == layer.Name)
              throw new InvalidUserOperationException(string.Format("Der Layer '{0}' darf nicht in Layer {1} umbenannt werden, da dieser bereits der Zeichnung existiert", layerMapping.LorviRenLayerId, layerMapping.UserDefinedLayerId), false);
          }
        }
      }
    }

    /// <summary>
    /// Each flag enables one property independently, but the duplicate-name check always runs
    /// first, even when mapName is false.
    /// </summary>
    public void MapLayerProperties(
      vdDocumentComponent vdDocument,
      bool mapName,
      bool mapLinetype,
      bool mapLineweight,
      bool mapColor)
    {
      this.CheckDublicateLayerNames(vdDocument);
      foreach (vdLayer layer in vdDocument.Document.Layers)
      {
        vdLayer originalLayer = layer;
        // Matching uses the layer's current name against LorviRenLayerId. Layers with no entry are
        // left untouched, and if several entries match, the first one is used.
        LayerMapping layerMapping = (LayerMapping) Enumerable.Where<LayerMapping>(this.Mappings.LayerMapping, (Func<LayerMapping, bool>) (layermapping => layermapping.LorviRenLayerId == originalLayer.Name)).FirstOrDefault<LayerMapping>();
        if (layerMapping != null)
        {
          if (mapName && layerMapping.UserDefinedLayerId != originalLayer.Name)
            originalLayer.Name = layerMapping.UserDefinedLayerId;
          if (mapLinetype)
          {
            string tableLinetype = layerMapping.UserSelectedLineTypeId.ToString();
            // Line types are compared by name, and the document's own line type table supplies the
            // new object.
            if (originalLayer.LineType.Name != tableLinetype)
              originalLayer.LineType = vdDocument.Document.LineTypes.FindName(layerMapping.UserSelectedLineTypeId.ToString());
          }
          if (mapLineweight)
          {
            string tableLineweight = layerMapping.UserSelectedLineWeightId.ToString();
            // Both enums are compared and converted through their member names, so a LineWeight
            // value without an identically named VdConstLineWeight makes Enum.Parse throw.
            if (tableLineweight != originalLayer.LineWeight.ToString())
              originalLayer.LineWeight = (VectorDraw.Professional.Constants.VdConstLineWeight) Enum.Parse(typeof (VectorDraw.Professional.Constants.VdConstLineWeight), tableLineweight);
          }
          if (mapColor)
          {
            string userSelectedColorId = layerMapping.UserSelectedColorId;
            string layerColorId = string.Format("#{0}", originalLayer.PenColor.SystemColor.Name);
            if (userSelectedColorId != layerColorId)
            {
              // BrushConverter parses the stored string, for example "#FF00FF00", into R=0, G=255,
              // B=0. The alpha byte is dropped because FromRGB takes only the three channels.
              System.Windows.Media.Color color = (new System.Windows.Media.BrushConverter().ConvertFromString(userSelectedColorId) as System.Windows.Media.SolidColorBrush).Color;
              originalLayer.PenColor.FromRGB(color.R, color.G, color.B);
            }
          }
        }
      }
    }

    /// <summary>
    /// Creates fresh entry objects, so editing the copy never changes this table's mappings.
    /// </summary>
    public LayerManagerMappingTable CreateCopy(string mappingName)
    {
      LayerManagerMappingTable layerManagerMappingTable = new LayerManagerMappingTable();
      layerManagerMappingTable.MappingName = mappingName;
      foreach (LayerMapping sourceMapping in this.Mappings.LayerMapping)
      {
        LayerMapping copiedMapping = new LayerMapping()
        {
          LorviRenLayerId = sourceMapping.LorviRenLayerId,
          UserDefinedLayerId = sourceMapping.UserDefinedLayerId,
          UserSelectedColorId = sourceMapping.UserSelectedColorId,
          UserSelectedLineTypeId = sourceMapping.UserSelectedLineTypeId,
          UserSelectedLineWeightId = sourceMapping.UserSelectedLineWeightId
        };
        layerManagerMappingTable.Mappings.LayerMapping.Add(copiedMapping);
      }
      return layerManagerMappingTable;
    }

    private void OnPropertyChanged([CallerMemberName] string propertyName = null)
    {
      // The handler is copied to a local so that an unsubscribe after the null check cannot cause
      // a null invocation.
      PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
      if (propertyChanged == null)
        return;
      propertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
}
