/*
 * An ArgumentException whose German message names the calling class and the rejected unit.
 */
namespace Talrovel.Common.DomainTypes.WpfConverter.Exceptions
{
    using System;

	public class InvalidUnitException : ArgumentException
	{
		public InvalidUnitException(string callerClassName, string unitName)
			: base("'" + callerClassName + "': ungültige Einheit: '" + unitName + "'") { }
	}
}
