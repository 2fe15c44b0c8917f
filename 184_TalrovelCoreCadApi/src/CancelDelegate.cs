/*
 * A parameterless callback returning bool; StartConnectedPointSelection accepts one as an optional
 * argument.
 */
namespace Talrovel.Core.CadApi
{
	public delegate bool CancelDelegate();
}
