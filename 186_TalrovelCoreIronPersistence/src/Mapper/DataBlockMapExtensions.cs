namespace Talrovel.Core.IronPersistence.Mapper
{
    public static class DataBlockMapExtensions
    {
        public static TDataBlock GetDataBlockFromObject<TDataBlock>(
            this IIronMapper mapper,
            object obj)
            where TDataBlock : Data.DataBlock, new()
        {
            var dataBlock = new TDataBlock();
            mapper.AssignObjectToDataBlock(obj, dataBlock);
            return dataBlock;
        }
    }
}
