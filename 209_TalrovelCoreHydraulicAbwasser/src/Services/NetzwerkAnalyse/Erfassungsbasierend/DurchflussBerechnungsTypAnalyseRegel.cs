/*
 * Groups the drainage objects on the network sections by how their flow is calculated, and colours
 * three known calculation types. Execute keeps only objects whose features are
 * EntwässerungsObjektMerkmale and resolves each one's flow calculation type. It then groups the
 * main component ids by the type's display text in sorted order. Last, it assigns fixed colours by
 * comparing the group names with enum member names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

using Talrovel.Common.Services.Contracts.Analyse;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Properties;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Services.NetzwerkAnalyse.Erfassungsbasierend;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.NetzwerkAnalyse.Erfassungsbasierend
{
	internal class DurchflussBerechnungsTypAnalyseRegel : ErfassungsAnalyseRegel
	{
		public DurchflussBerechnungsTypAnalyseRegel(
			Func<IEnumerable<Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke>> getTeilstrecken,
			Func<Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable.IImmutableOptions> optionsGetter)
			: base(
				  Resources.DurchflussBerechnungsTypAnalyseRegel_Durchflussberechnungstypen,
				  Resources.DurchflussBerechnungsTypAnalyseRegel_Durchflussberechnungstypen_ToolTip,
				  getTeilstrecken,
				  optionsGetter)
		{
		}

		public override RohrnetzAnalyseResult Execute()
		{
			var teilstrecken = this.GetTeilstrecken() as Talrovel.Core.Hydraulic.Teilstrecken.Teilstrecke[] ?? this.GetTeilstrecken().ToArray();
			// Objects with any other feature type are dropped by the Where filter, so the cast
			// inside Select cannot fail.
			var items = this.GetBauteile(teilstrecken).OfType<IEntwässerungsObjekt>()
				.Where(e => e.Merkmale is EntwässerungsObjektMerkmale)
				.Select(bauteil =>
				{
					var verbraucherMerkmale = (EntwässerungsObjektMerkmale)bauteil.Merkmale;
					// An unset type falls back to the default stored in the features; a set value
					// is first converted to DurchflussBerechnungsTyp.
					var typDurchflussTyp =
						(verbraucherMerkmale.DurchflussBerechnungsTyp == null
							? verbraucherMerkmale.DurchflussBerechnungsTypDefault
							: verbraucherMerkmale.DurchflussBerechnungsTyp.Value.ConvertToDurchflussBerechnungsTyp());

					// The id recorded is that of the object's main component, and the display text
					// serves as both the sort key and the group key.
					return new
					{
						Durchflussberechnungstyp = typDurchflussTyp.GetDisplayValue(),
						ObjectId = bauteil.HauptBauteil.ObjectId
					};
				})
				.OrderBy(verbraucher => verbraucher.Durchflussberechnungstyp)
				.ToArray()
				.GroupBy(verbraucher => verbraucher.Durchflussberechnungstyp, (grouping) => (new AnalyseErgebnisItem()
				{
					Name = grouping.Key,
					ObjectIds = grouping.Select(g => g.ObjectId)
				}));

			var result = new RohrnetzAnalyseResult() { Items = items.ToArray() };

			// The checks compare each name with the enum member's ToString text. A group whose
			// display text matches none of the three names is left uncoloured here.
			foreach (var analyseErgebnisItem in result.Items)
			{
				if (analyseErgebnisItem.Name == DurchflussBerechnungsTyp.Nennmengenmodus.ToString())
				{
					analyseErgebnisItem.Color = Colors.Blue;
				}
				if (analyseErgebnisItem.Name == DurchflussBerechnungsTyp.Geräteanzahlmodus.ToString())
				{
					analyseErgebnisItem.Color = Colors.Green;
				}
				if (analyseErgebnisItem.Name == DurchflussBerechnungsTyp.MaxschüttvolumenJeGerät.ToString())
				{
					analyseErgebnisItem.Color = Colors.Red;
				}
			}

			return result;
		}
	}
}
