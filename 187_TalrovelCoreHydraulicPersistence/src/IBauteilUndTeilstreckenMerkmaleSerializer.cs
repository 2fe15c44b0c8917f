/*
 * Contract for turning component and segment characteristics into named data blocks and back.
 */
using System;
using System.Collections.Generic;

using Talrovel.Core.IronPersistence.Data;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Persistence
{
	public interface IBauteilUndTeilstreckenMerkmaleSerializer
	{
		IDictionary<string, DataBlock> Serialize(BauteilUndTeilstreckenMerkmale bauteilUndTeilstreckenMerkmale, componentKind componentKind);
		/// <summary>
		/// Deserialize takes a runtime Type, whereas Serialize takes a component kind.
		/// </summary>
		BauteilUndTeilstreckenMerkmale Deserialize(IDictionary<string, DataBlock> dataBlockDictionary, Type bauteilMerkmaleType);
	}
}
