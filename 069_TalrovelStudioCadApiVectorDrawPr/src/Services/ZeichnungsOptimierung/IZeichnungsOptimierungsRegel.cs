/*
 * Contract for one drawing-optimization rule. It exposes an enabled flag and its options, loads
 * its options from a preset's list and runs on a vdDocument.
 */
using System.Collections.Generic;
using Talrovel.Common.Services.Contracts;
using VectorDraw.Professional.vdObjects;

namespace Talrovel.Studio.CadApi.VectorDrawProvider.Services.ZeichnungsOptimierung {

	public interface IZeichnungsOptimierungsRegel : IServiceRule {
		bool IsEnabled { get; }
		ZeichnungsOptimierungsRegelOptionen Options { get; set; }

		void Execute(vdDocument vdDocument);

		void LoadOptions(IEnumerable<ZeichnungsOptimierungsRegelOptionen> optionenPreset);
	}
}
