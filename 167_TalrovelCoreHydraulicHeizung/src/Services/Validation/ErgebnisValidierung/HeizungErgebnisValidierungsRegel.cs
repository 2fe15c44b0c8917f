/*
 * Base class for heating result rules that accepts any design result, passes only heating results
 * to the rule logic and returns no messages for other result types. Subclasses override either the
 * one-argument Execute or the options-taking one. The default options overload forwards to the
 * one-argument form, which throws unless it is overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Heizung.Model;
using Talrovel.Core.Hydraulic.Model;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Messages.Contracts;
using Microsoft.Practices.Unity;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	public abstract class HeizungErgebnisValidierungsRegel : ServiceRule, IHeizungsResultValidationRule
	{
		protected HeizungErgebnisValidierungsRegel(string localizedName, string description) : base(localizedName, description)
		{
		}

		/// <summary>
		/// The Unity container fills this through property injection after construction.
		/// </summary>
		[Dependency]
		public ISuccessMessageFactory SuccessMessageFactory { get; set; }

		public IEnumerable<IMessage> Execute(IAuslegungsErgebnis auslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions)
		{
			// A failed cast gives null, which leads to the empty result below.
			var heizungsAuslegungsErgebnis = auslegungsErgebnis as IHeizungsAuslegungsErgebnis;

			return heizungsAuslegungsErgebnis == null 
				? Enumerable.Empty<IMessage>() 
				: Execute(heizungsAuslegungsErgebnis, berechnungsOptions);
		}

		public virtual IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis)
		{
			throw new NotImplementedException();
		}

		protected virtual IEnumerable<IMessage> Execute(IHeizungsAuslegungsErgebnis heizungsAuslegungsErgebnis, HeizungsBerechnungsOptionen berechnungsOptions)
		{
			return Execute(heizungsAuslegungsErgebnis);
		}
	}
}
