/*
 * Specialises the generic design-result validation service for heating calculation options. It
 * hands the general rules, the heating-specific rules and the message collection straight to the
 * base constructor.
 */
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.Hydraulic.Heizung.Contracts.Optionen.Immutable;

namespace Talrovel.Core.Hydraulic.Heizung.Services.Validation.ErgebnisValidierung
{
	public class HeizungsAuslegungsErgebnisValidierungsService : AuslegungsErgebnisValidierungsService<HeizungsBerechnungsOptionen>
	{
		public HeizungsAuslegungsErgebnisValidierungsService(
			IAlleGewerkeErgebnisValidierungsRegel[] allgemeineRegeln, 
			IHeizungsResultValidationRule[] gewerksRegeln, 
			IMessageCollection messageCollection)
			: base(
				allgemeineRegeln,
				gewerksRegeln,
				messageCollection)
		{}
	}
}
