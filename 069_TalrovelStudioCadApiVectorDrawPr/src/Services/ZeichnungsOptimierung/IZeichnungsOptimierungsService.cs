/*
 * Contract exposing the optimization rules and one call that optimizes a VectorDraw document with
 * a chosen preset.
 */
using System.Collections.Generic;
using Talrovel.Studio.CadApi.VectorDrawProvider.DocumentHandling;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung {

	public interface IZeichnungsOptimierungsService {

		IEnumerable<IZeichnungsOptimierungsRegel> Regeln { get; }

		void OptimiereZeichnung(VectorDrawDocument cadDocument, ZeichnungsOptimierungsPreset optionenPreset);
	}
}
