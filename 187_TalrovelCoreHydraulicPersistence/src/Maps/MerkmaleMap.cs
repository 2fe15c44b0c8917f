/*
 * Abstract base with one generic hook for adding property mappings to any DataBlockMap whose
 * target is a DataBlock with a parameterless constructor.
 */
using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Hydraulic.Persistence.Maps
{
	public abstract class MerkmaleMap
	{
		public abstract void AddPropertyMappings<TSource, TTarget>(DataBlockMap<TSource, TTarget> map) where TTarget : DataBlock, new();
	}
}
