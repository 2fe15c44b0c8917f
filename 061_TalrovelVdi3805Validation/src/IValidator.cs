/*
 * Contract for a named check with an active flag that returns messages for a root record.
 */
using System.Collections.Generic;
using Talrovel.VDI3805;
using Talrovel.VDI3805.Records;

namespace Talrovel.Vdi3805.Validation
{
	public interface IValidator
	{
		IEnumerable<Vdi3805Message> Validate(Vdi3805Record root);
		string Name { get; }
		bool Active { get; }
	}
}
