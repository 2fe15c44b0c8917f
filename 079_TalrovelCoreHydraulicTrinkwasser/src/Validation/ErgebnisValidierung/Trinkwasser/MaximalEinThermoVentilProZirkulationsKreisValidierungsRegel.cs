/*
 * Allows at most one automatic regulating valve per circulation loop and raises a critical message
 * when a loop holds more. The counting is delegated to the base's PrüfeBauteilAnzahl with a limit
 * of 1. This class supplies the message through its CreateMessage override, which offers to
 * replace the surplus valves with static ones.
 */
using System.Linq;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Ventile;
using Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	public class MaximalEinThermoVentilProZirkulationsKreisValidierungsRegel
		: ZirkulationsKreisValidierungsRegel
	{
		public MaximalEinThermoVentilProZirkulationsKreisValidierungsRegel()
			: base(
				"Nur ein Thermoventil pro Zirkulationskreis",
				"Prüft, dass jeder Zirkulationskreis nur maximal ein Thermoventil enthält.")
		{ }

		public override System.Collections.Generic.IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
		{
			return PrüfeBauteilAnzahl<AutomatischesRegulierVentilBase>(zirkulationskreis, 1);
		}

		protected override IMessage CreateMessage<TBauteil>(
			IZirkulationsKreis zirkulationskreis,
			string description,
			int maxCount,
			int bauteilCount)
		{
			// Distinct drops valves listed more than once, and Skip(1) leaves the first valve in
			// place, so only the extra valves are handed over for replacement.
			return MessageFactory.CreateMessage(
				new ErsetzeThermischeVentileDurchStatischeVentileException(
					zirkulationskreis.Bauteile.OfType<AutomatischesRegulierVentilBase>().Distinct().Skip(1).ToArray(),
					DitaTextFactory.ProZirkulationskreisIstNurEinThermischesVentilZulaessig()),
				MessageLevel.FatalError);
		}
	}
}
