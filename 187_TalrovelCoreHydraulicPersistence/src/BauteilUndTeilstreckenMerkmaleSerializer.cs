/*
 * Converts a component's features and its per-section features into a string-keyed dictionary of
 * data blocks, and back. Serialize stores each section feature under its own key and the component
 * features under the reserved key BauteilmerkmaleId, in a data-block type looked up from the
 * component kind. Deserialize reads the reserved entry into an instance of a type the caller
 * supplies, and lets the mapper rebuild every other entry. Section keys share one dictionary with
 * the reserved key, so no section may use that key.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Core.Hydraulic.Persistence.Data;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Mapper;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using System.Collections.Generic;
using System;


namespace Talrovel.Core.Hydraulic.Persistence
{
    public class BauteilUndTeilstreckenMerkmaleSerializer : IBauteilUndTeilstreckenMerkmaleSerializer
    {
        private readonly IIronMapper _mapper;
    private readonly IDataBlockTypeMapping _dataBlockTypeMapping;
        private readonly string _programDataPath;
        /// <summary>
        /// Reserved dictionary key for the component-features entry; Deserialize skips it when
        /// collecting section features.
        /// </summary>
        public const string BauteilmerkmaleId = "BauteilMerkmale";
    public BauteilUndTeilstreckenMerkmaleSerializer(IIronMapper mapper, IDataBlockTypeMapping dataBlockTypeMapping, string programDataPath)
    {
      _mapper = mapper;
      _dataBlockTypeMapping = dataBlockTypeMapping;
            _programDataPath = programDataPath;
        }


        public IDictionary<string, DataBlock> Serialize(BauteilUndTeilstreckenMerkmale bauteilUndTeilstreckenMerkmale, componentKind componentKind)
        {
      // For Rohrbaugruppe no type is looked up, which leaves the type null, so the component
      // features are never written for that kind.
      var bauteilMerkmaleType = componentKind == componentKind.Rohrbaugruppe ? null : _dataBlockTypeMapping.GetDataBlockType(componentKind);          

            var dict = new Dictionary<string, DataBlock>();
            if (bauteilUndTeilstreckenMerkmale.TeilstreckenMerkmale != null)
            {
                foreach (var tsMerkmal in bauteilUndTeilstreckenMerkmale.TeilstreckenMerkmale)
                {
                    var key = tsMerkmal.Key;
                    var tSMerkmale = tsMerkmal.Value;
                    // Every section feature is written in the DataBlockTeilstreckenMerkmale_6_0
                    // layout, whatever its runtime type.
                    var tsDataBlock = _mapper.GetDataBlockFromObject<DataBlockTeilstreckenMerkmale_6_0>(tSMerkmale);
                    dict.Add(key, tsDataBlock);
                }
            }

            // Both a mapped type and non-null component features are required; otherwise the
            // result holds only section entries.
            if (bauteilMerkmaleType != null && bauteilUndTeilstreckenMerkmale.BauteilMerkmale != null)
            {
                // Add throws ArgumentException if a section was already stored under the key
                // "BauteilMerkmale".
                dict.Add(BauteilmerkmaleId, GetDataBlockFromObjectByType(bauteilUndTeilstreckenMerkmale.BauteilMerkmale, bauteilMerkmaleType));
            }

            return dict;
        }

        /// <summary>
        /// The block type is only known at runtime, so an empty instance is built through its
        /// parameterless constructor and the mapper then copies the object's values into it.
        /// </summary>
        private DataBlock GetDataBlockFromObjectByType(object obj, Type dataBlockType)
        {
            var dataBlock = (DataBlock)Activator.CreateInstance(dataBlockType);
            _mapper.AssignObjectToDataBlock(obj, dataBlock);
            return dataBlock;
        }

        /// <summary>
        /// The component type is given by the caller rather than derived from a component kind; if
        /// it is null, a stored component entry is ignored and BauteilMerkmale stays null.
        /// </summary>
        public BauteilUndTeilstreckenMerkmale Deserialize(IDictionary<string, DataBlock> dict, Type bauteilMerkmaleType)
    {
      BauteilMerkmale bauteilMerkmale = null;
      if (dict.ContainsKey(BauteilmerkmaleId) && bauteilMerkmaleType != null)
      {
        // The cast throws InvalidCastException if the supplied type does not derive from
        // BauteilMerkmale.
        bauteilMerkmale = (BauteilMerkmale)Activator.CreateInstance(bauteilMerkmaleType);
        var dataBlock = dict[BauteilmerkmaleId];
        _mapper.AssignDataBlockToObject(dataBlock, bauteilMerkmale);
      }

      var bauteilUndTeilstreckenMerkmale = 
                new BauteilUndTeilstreckenMerkmale { BauteilMerkmale = bauteilMerkmale, TeilstreckenMerkmale = new Dictionary<string, Teilstrecken.TeilstreckenMerkmale>() };

            foreach (var pair in dict)
            {
                var key = pair.Key;
                if (key.Equals(BauteilmerkmaleId))
                    continue;

                var dataBlock = pair.Value;
                // The mapper decides the object type from the block itself; results that are not
                // TeilstreckenMerkmale are dropped without error.
                var tsMerkmal = _mapper.GetObjectFromDataBlock(dataBlock) as TeilstreckenMerkmale;
                if (tsMerkmal != null)
                    bauteilUndTeilstreckenMerkmale.TeilstreckenMerkmale.Add(key, tsMerkmal);
            }
      return bauteilUndTeilstreckenMerkmale;
    }
  }
}
