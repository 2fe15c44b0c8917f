/*
 * Contract that maps a component kind to its data block type.
 */
using System;

using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Persistence
{
	public interface IDataBlockTypeMapping
	{
		Type GetDataBlockType(componentKind componentKind);
	}
}
