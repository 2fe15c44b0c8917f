/*
 * String id stored lower-cased, so "DE" is kept as "de"; a null value throws in the constructor.
 * Default holds "de".
 */
using System;
using Talrovel.Common.Utilities;
using Talrovel.Common.Utilities.Attributes;
using Newtonsoft.Json;
using System.Text.Json.Serialization;

namespace Talrovel.Material.Articles.Contract.Model
{
	public sealed class LanguageId : StrongType<string>
	{
		public LanguageId(string value) : base(value.ToLowerInvariant()) {}
		public static LanguageId Default = new LanguageId("de");
	}
}
