/*
 * Wraps a display name as a OneLineString, so values containing line breaks are rejected.
 */
using System;
using Talrovel.Common.Utilities;

namespace Talrovel.Material.Articles.Contract.Model
{
	public class DisplayName : StrongType<OneLineString>
	{
		public DisplayName(String s) : base(new OneLineString(s))
		{
		}	
	}
}
