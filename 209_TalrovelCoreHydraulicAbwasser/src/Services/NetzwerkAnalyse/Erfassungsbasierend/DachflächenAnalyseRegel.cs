/*
 * Groups the roof drainage objects found on the network sections by the name of the drainage area
 * they belong to, and lists each object's id under its area.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
	internal class DachflächenAnalyseRegel : ErfassungsAnalyseRegel
	{
		public DachflächenAnalyseRegel(
			Func<IEnumerable<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>> getTeilstrecken,
			Func<Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions> optionsGetter)
			: base(
				  Resources.DachflächenAnalyseRegel_Dachflächen,
				  Resources.DachflächenAnalyseRegel_Dachflächen_ToolTip,
				  getTeilstrecken,
				  optionsGetter)
		{
		}

		public override RohrnetzAnalyseResult Execute()
		{
			// Uses the section sequence as it is when it is already an array, and otherwise copies
			// it into one.
			var teilstrecken = this.GetTeilstrecken() as Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke[] ?? this.GetTeilstrecken().ToArray();

			// Objects with an empty or null area name share one group under the "not set" resource
			// label. Sorting before grouping keeps the groups in alphabetical order, because
			// GroupBy emits groups in the order their keys first appear.
			var items = this.GetBauteile(teilstrecken).OfType<DachEntwässerungsObjekt>().ToArray()
				.Select(ablauf => new { ablauf, bezeichnung = (!string.IsNullOrEmpty(ablauf.DachablaufMerkmale.Entwässerungsflächenbezeichnung)
				? ablauf.DachablaufMerkmale.Entwässerungsflächenbezeichnung
				: Resources.DachflächenAnalyseRegel_Nicht_Gesetzt)
				})
				.OrderBy(a => a.bezeichnung)
				.GroupBy(a => a.bezeichnung).Select(grouping => (new AnalyseErgebnisItem()
				{
					Name = grouping.Key,
					ObjectIds = grouping.Select(g => g.ablauf.ObjectId)
				})).ToArray();

			// Colours are spread over the finished groups, running from the start colour to the
			// end colour.
			this.BerechneFarbverlauf(items, this.StartFarbe, this.EndFarbe);

			return new RohrnetzAnalyseResult() { Items = items };
		}
	}
}
