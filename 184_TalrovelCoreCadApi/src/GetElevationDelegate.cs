/*
 * A parameterless callback returning double; InsertMultiline receives one as its getElevation
 * argument.
 */
namespace Talrovel.Core.CadApi
{
	public delegate double GetElevationDelegate();
}
