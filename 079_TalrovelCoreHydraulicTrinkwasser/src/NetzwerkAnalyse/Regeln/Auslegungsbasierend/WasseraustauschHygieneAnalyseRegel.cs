/*
 * Groups segments by water exchange for the hygiene analysis: the hygiene service computes the
 * segment-to-part mapping and fills Parts, then each part becomes a group carrying its name, slice
 * color and position.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Hygiene.Allgemein;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Properties;

// ReSharper disable once CheckNamespace
namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.NetzwerkAnalyse.Regeln.Auslegungsbasierend // hierhin verschoben, weil die Analyse auslegungsbasierend ist.
{
	internal class WasseraustauschHygieneAnalyseRegel : TwHygieneAnalyseRegel
	{
		public WasseraustauschHygieneAnalyseRegel(IAuslegungsErgebnis auslegungsErgebnis, System.Func<IImmutableOptions> optionsGetter) : base(Resources.WasseraustauschHygieneAnalyseRegel_TW_Hygiene_Wasseraustausch, Resources.WasseraustauschHygieneAnalyseRegel_TW_Hygiene_Wasseraustausch_ToolTip, auslegungsErgebnis, optionsGetter)
		{
		}

		protected override Dictionary<Teilstrecke, Part> CreateTeilstreckeToPartMapping()
		{
			Dictionary<Teilstrecke, Part> teilstreckeToPart;

			// Parts is assigned by this call, so it must run before PartToGroup is built from it.
			HygieneAnalyserService.GetWasseraustausch(AuslegungsErgebnis, null, out teilstreckeToPart, out Parts);
			// SortableValue keeps the service's order, e.g. the third part gets 2; a part listed
			// twice makes ToDictionary throw.
			PartToGroup = Parts.ToDictionary(part => part, part => new Common.Services.Contracts.Analyse.AnalyseGruppe(part.Name){Color = part.SliceColor, SortableValue = System.Array.IndexOf(Parts.ToArray(), part)});
			return teilstreckeToPart;
		}
	}
}
