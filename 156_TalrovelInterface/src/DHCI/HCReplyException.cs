/*
 * Exception type that carries only a message string.
 */
using System;
using Talrovel.Interface;
namespace Talrovel.Interface.DHCI
{
	public class HCReplyException : ApplicationException
	{
		public HCReplyException(string message):base(message)
		{
		}
	}
}
