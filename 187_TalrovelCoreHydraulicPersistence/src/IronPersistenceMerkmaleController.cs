/*
 * Keeps stored component and section characteristics in step with new values by working on
 * dictionaries of data blocks keyed by name. The characteristics are serialized into such a
 * dictionary and combined with an existing one by Merge. The merged dictionary is then turned into
 * bytes by DataBlockDictionaryToBlobConverter. Save reads the current blob from a store, merges
 * and writes the result back, while Update merges two given states and returns the bytes. Merge
 * migrates an old block whose name or version differs from the new block, then copies the new
 * values onto it. A null merge result means nothing is stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Exceptions;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence
{
    public class IronPersistenceMerkmaleController
    {
        /// <summary>
        /// Used only by Migrate, whose Migrations convert an old block to the type of the matching
        /// new block.
        /// </summary>
        private readonly IIronMapper _mapper;
        private readonly IBauteilUndTeilstreckenMerkmaleSerializer _bauteilUndTeilstreckenMerkmaleSerializer;

        internal IronPersistenceMerkmaleController(IIronMapper mapper, IDataBlockTypeMapping dataBlockTypeMapping, string programDataPath)
        {
            _mapper = mapper;
            // The serializer shares the mapper, so serialized blocks and migrations use the same
            // type mapping.
            _bauteilUndTeilstreckenMerkmaleSerializer = new BauteilUndTeilstreckenMerkmaleSerializer(mapper, dataBlockTypeMapping, programDataPath);
        }

        /// <summary>
        /// The current blob is read before the new characteristics are serialized, and the store is
        /// written only when Merge yields a dictionary.
        /// </summary>
        public void SaveIronPersistenceBauteilUndTeilstreckenMerkmale(CadEntityMerkmale cadEntityMerkmale, IBlobStore blobStore, Talrovel.Core.BauteilLibrary.Persistence.componentKind componentKind)
        {
            var vorhandeneMerkmale = GetDataBlockDictionary(blobStore);
            var neueMerkmale = _bauteilUndTeilstreckenMerkmaleSerializer.Serialize(new BauteilUndTeilstreckenMerkmale
                                                                                   {
                                                                                       BauteilMerkmale = cadEntityMerkmale.BauteilMerkmale,
                                                                                       TeilstreckenMerkmale = cadEntityMerkmale.EinbauteilTeilstreckenMerkmale
                                                                                   },
                                                                                   componentKind);

            var dataBlockDictionary = Merge(vorhandeneMerkmale, neueMerkmale);
            // Null here means there was no readable existing blob and every new block is empty, so
            // the store is left untouched.
            if (dataBlockDictionary == null)
                return;

            byte[] serializedData = DataBlockDictionaryToBlobConverter.GetBytes(dataBlockDictionary);
            blobStore.SaveBlob(serializedData);
        }

        public byte[] UpdateIronPersistenceBauteilUndTeilstreckenMerkmale(BauteilUndTeilstreckenMerkmale alteMerkmale, BauteilUndTeilstreckenMerkmale neueMerkmale, Talrovel.Core.BauteilLibrary.Persistence.componentKind componentKind)
        {
            // Both states are serialized with the same componentKind, so their block keys line up
            // and the old blocks act as the base for the new values.
            var alteDataBlocks = _bauteilUndTeilstreckenMerkmaleSerializer.Serialize(alteMerkmale, componentKind);
            var neueDataBlocks = _bauteilUndTeilstreckenMerkmaleSerializer.Serialize(neueMerkmale, componentKind);

            var dataBlockDictionary = Merge(alteDataBlocks, neueDataBlocks);
            // An empty array is returned instead of null when there is nothing to store.
            if (dataBlockDictionary == null)
                return new byte[] { };

            return DataBlockDictionaryToBlobConverter.GetBytes(dataBlockDictionary);
        }

        /// <summary>
        /// Writes every value of source into target and returns target. A null source value deletes
        /// that property from target, and any other value overwrites it. Properties that exist only
        /// in target are kept. For example, target {a=1, b=2} and source {a=null, c=3} give {b=2,
        /// c=3}.
        /// </summary>
        private static DataBlock CopyDataBlockValues(DataBlock target, DataBlock source)
        {
            // Merge passes the new block as both arguments when it has no old block for a key, so
            // the copy is skipped and the block is returned unchanged.
            if (ReferenceEquals(target, source))
                return target;

            // Both major and minor versions must match, otherwise an ArgumentException reports
            // them as, for example, "1.0 != 2.0". Merge migrates differing versions first.
            if ( !HasSameVersion(target, source))
                throw new ArgumentException("Versionen der DataBlocks passen nicht zusammen (" + VersionString(target) + " != " + VersionString(source) + ").");

            foreach (KeyValuePair<string, object> valuePair in source.Values)
            {
                var value = valuePair.Value;
                var property = valuePair.Key;
                if (value == null)
                {
                    target.DeleteProperty(property);
                }
                else
                {
                    target[property] = value;
                }
            }

            return target;
        }

        private static bool HasSameVersion(DataBlock block1, DataBlock block2)
        {
            return block1.Definition.MajorVersion == block2.Definition.MajorVersion && block1.Definition.MinorVersion == block2.Definition.MinorVersion;
        }

        private static string VersionString(DataBlock block)
        {
            return $"{block.Definition.MajorVersion}.{block.Definition.MinorVersion}";
        }

        /// <summary>
        /// Returns null when the store has no blob and also when reading or converting throws any
        /// exception, so unreadable data is treated the same as no existing data.
        /// </summary>
        private IDictionary<String, DataBlock> GetDataBlockDictionary(IBlobStore blobStore)
        {
            try
            {
                var blob = blobStore.TryGetBlob();
                if (blob == null)
                    return null;

                return DataBlockDictionaryToBlobConverter.GetDictionary(blob);
            }
            catch (IronPersistenceJsonException)
            {
                return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// With no old dictionary, the new one is returned as is, or null if all its blocks are
        /// empty. With no new dictionary, an empty dictionary is returned. Otherwise, the result
        /// holds exactly the keys of the new dictionary, so keys found only in the old dictionary
        /// are dropped.
        /// </summary>
        public IDictionary<string, DataBlock> Merge(IDictionary<string, DataBlock> oldDict, IDictionary<string, DataBlock> newDict)
        {
            if (oldDict == null)
            {
                //prüfe, ob eh alle datablock-objekte leer sind
                if (newDict.Values.All(IsEmptyDataBlock))
                    return null;
                return newDict;
            }

            var result = new Dictionary<string, DataBlock>();

            if (newDict == null)
            {
                // The old data is not carried over here, so the caller receives an empty
                // dictionary and not null.
                return result;
            }

            foreach (var newObject in newDict)
            {
                var dataBlockPunkt = newObject.Key;
                var newDataBlock = newObject.Value;

                // If the key is new, the new block serves as its own base and is returned
                // unchanged by CopyDataBlockValues.
                var oldDataBlock = oldDict.TryGetValue(dataBlockPunkt, out var outDataBlock) ? outDataBlock : newDataBlock;

                // A differing definition name or version means the old block belongs to another
                // block type, so it is converted to the runtime type of the new block before
                // values are copied.
                if (NeedsMigration(oldDataBlock, newDataBlock))
                {
                    oldDataBlock = Migrate(oldDataBlock, newDataBlock.GetType());
                }

                // The old, possibly migrated, block receives the new values, so properties set
                // only in the old block survive unless the new block nulls them.
                result[dataBlockPunkt] = CopyDataBlockValues(oldDataBlock, newDataBlock);
            }

            return result;
        }

        private static bool NeedsMigration(DataBlock oldDataBlock, DataBlock dataBlock)
        {
            // A missing block on either side never triggers a migration.
            if ((oldDataBlock == null) || (dataBlock == null))
                return false;

            return HaveDifferentNames(oldDataBlock, dataBlock) || !HasSameVersion(oldDataBlock, dataBlock);
        }

        private DataBlock Migrate(DataBlock oldDataBlock, Type targetType)
        {
            return _mapper.Migrations.Migrate(targetType, oldDataBlock);
        }

        private static bool HaveDifferentNames(DataBlock block1, DataBlock block2)
        {
            return !String.Equals(block1.Definition.Name, block2.Definition.Name, StringComparison.InvariantCulture);
        }

        /// <summary>
        /// A block with no entries at all also counts as empty, because All is true on an empty
        /// sequence.
        /// </summary>
        private static bool IsEmptyDataBlock(DataBlock block)
        {
            return block.Values.All(x => (x.Value == null));
        }

        /// <summary>
        /// Reads a block dictionary straight from bytes through DataBlockStreamSerializer over an
        /// in-memory stream.
        /// </summary>
        public static IDictionary<string, DataBlock> GetDictionary(byte[] bytes)
        {
            return new Talrovel.Core.IronPersistence.Serializer.DataBlockStreamSerializer(new System.IO.MemoryStream(bytes)).Deserialize();
        }
    }
}
