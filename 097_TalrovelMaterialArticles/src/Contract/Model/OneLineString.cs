/*
 * String wrapper that rejects any value containing Environment.NewLine.
 */
using System;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	public class OneLineString : StrongType<String>
	{
		public OneLineString(string s) : base(s)
		{
			// Only the platform newline sequence is matched, so on Windows a lone "\n" passes; a
			// null value throws here.
			if (s.Contains(Environment.NewLine))
				throw new ArgumentException("OneLineString must not contain line breaks.");
		}
	}
}
