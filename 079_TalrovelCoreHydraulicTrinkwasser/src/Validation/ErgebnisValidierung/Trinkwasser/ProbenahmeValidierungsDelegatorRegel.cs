/*
 * Runs the sampling-point check for circulation systems unless it is switched off in the options.
 * For each circulation plant, the first flow path with circulation medium is passed on, together
 * with the configured validation mode.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Fließwege;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Ergebnisse;
using Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options.Immutable;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
	internal class ProbenahmeValidierungsDelegatorRegel : TrinkwasserErgebnisValidierungsRegel
	{
		private readonly ProbenahmeValidierungRegel _probenahmeValidierungRegel;

		public ProbenahmeValidierungsDelegatorRegel(ProbenahmeValidierungRegel probenahmeValidierungRegel) : base("ProbenahmeValidierung", "Überprüft, ob Probenahmestellen gesetzt sind.")
		{
			this._probenahmeValidierungRegel = probenahmeValidierungRegel;
		}

		public override IEnumerable<IMessage> Execute(ITrinkwasserAuslegungsErgebnis trinkwasserAuslegungsErgebnis, TrinkwasserOptionen options)
		{
			if (options.ProbenahmeValidierungsOptionen.ProbenahmeValidierung == Contracts.Options.ProbenahmeValidierung.Nein)
			{
				// Disabled validation yields no messages at all, not even a success message.
				return Array.Empty<IMessage>();
			}
			// Plants without a circulation flow path are filtered out first, so the following
			// First always finds one.
			return this._probenahmeValidierungRegel.ExecuteIntern((from za in trinkwasserAuslegungsErgebnis.ZirkulationsAnlagen
			where za.Fließwege.FirstOrDefault((IFluidFließweg fl) => fl.Medium == Medium.PWH_C) != null
			select za).Select((IZirkulationsAnlage za) => za.Fließwege.First((IFluidFließweg fl) => fl.Medium == Medium.PWH_C)).ToArray<IFließweg>(), options.ProbenahmeValidierungsOptionen.ProbenahmeValidierung);
		}
	}
}
