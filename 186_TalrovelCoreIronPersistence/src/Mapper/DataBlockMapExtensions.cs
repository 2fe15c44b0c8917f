/*
 * Adds helpers on top of the mapper and on data block maps. GetDataBlockFromObject creates a fresh
 * data block and lets the mapper fill it. The expression-based CreatePropertyMapping overloads
 * turn a lambda such as n => n.Property into the property name that DataBlockMap's string-based
 * CreatePropertyMapping takes.
 */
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
            // With IronMapper this throws unless exactly one map pairs the object's runtime type
            // with TDataBlock.
            mapper.AssignObjectToDataBlock(obj, dataBlock);
            return dataBlock;
        }

        /// <summary>
        /// Maps the property the expression names (n => n.Property) under its own name.
        /// </summary>
        public static DataBlockMap<TSourceType, TDataBlockType> CreatePropertyMapping<TSourceType, TDataBlockType>(
            this DataBlockMap<TSourceType, TDataBlockType> map,
            System.Linq.Expressions.Expression<System.Func<TSourceType, object>> property)
            where TDataBlockType : Data.DataBlock, new()
        {
            return map.CreatePropertyMapping(property, null, null);
        }

        /// <summary>
        /// Maps the property the expression names under its own name, read and written through the given accessors.
        /// </summary>
        public static DataBlockMap<TSourceType, TDataBlockType> CreatePropertyMapping<TSourceType, TDataBlockType>(
            this DataBlockMap<TSourceType, TDataBlockType> map,
            System.Linq.Expressions.Expression<System.Func<TSourceType, object>> property,
            System.Func<TSourceType, object> getSourcePropertyFunction, System.Action<TSourceType, object> setSourcePropertyAction)
            where TDataBlockType : Data.DataBlock, new()
        {
            // A lambda that returns object wraps a value-type property in a Convert node, so n =>
            // n.Count arrives as Convert(n.Count), and that node is unwrapped to reach the member
            // access; a body that is not a member access fails at the cast.
            var body = property.Body is System.Linq.Expressions.UnaryExpression conversion ? conversion.Operand : property.Body;
            return map.CreatePropertyMapping(((System.Linq.Expressions.MemberExpression)body).Member.Name, getSourcePropertyFunction, setSourcePropertyAction);
        }
    }
}
