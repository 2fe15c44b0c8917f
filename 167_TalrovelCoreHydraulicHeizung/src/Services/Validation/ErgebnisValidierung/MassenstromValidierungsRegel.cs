/*
 * Warns for each hydraulic circuit whose consumer receives a design mass flow below 10 kg/h. The
 * warning names the flow, the consumer's heat output and the limit. Circuits without a thermal
 * consumer end component are skipped.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.DomainTypes.Globalization;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Heizung.Bauteile.Verbraucher;
using Talrovel.Core.Hydraulic.Heizung.Ergebnisse;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	public class MassenstromValidierungsRegel : HeizungErgebnisValidierungsRegel
	{
		private readonly Massenstrom _minMassenstrom = Massenstrom.FromKgProH(10);

		public MassenstromValidierungsRegel() : base("Massenstrom-Validierung", "Massenstrom-Validierung")
		{
		}

		public override IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
		{
			foreach (var zk in heizungsAuslegungsErgebnis.HydraulischeKreise)
			{
				// Only the first consumer end component of the circuit is considered.
				var verbraucher = zk.Einbauteile.GetEndbauteile<IThermischerVerbraucher>().FirstOrDefault();
				if (verbraucher != null)
				{
					// The mass flow comes from the design case of the circuit's last supply
					// section. For example, 8 kg/h is below the limit and yields a warning, while
					// 10 kg/h does not.
					var volumenstrom = zk.LetzteVorlaufTeilstrecke.AuslegungsFall.GetHeizungsDaten().Massenstrom;
					if (volumenstrom < _minMassenstrom)
					{
						yield return MessageFactory.CreateMessage(new InvalidBauteilExceptionWithoutDeleteQuickFix(
							verbraucher,
							DitaTextFactory.HZ_Mindest_Massenstrom_Hinweis(
								volumenstrom.GetGlobalDisplayStringInKgH(),
								verbraucher.Merkmale.Leistung?.GetGlobalDisplayStringInW(),
								_minMassenstrom.GetGlobalDisplayStringInKgH())),
							MessageLevel.Warning);
					}
				}
			}
		}
	}
}
