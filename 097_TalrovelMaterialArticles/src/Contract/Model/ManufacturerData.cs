/*
 * Mutable record of a manufacturer's contact and display data, identified by manufacturer and
 * assortment id strings, with every property settable and no validation. Because the ids are plain
 * strings, the case normalization of the ManufacturerId and AssortmentId types does not apply to
 * them.
 */
using System;
using System.Diagnostics;
using Talrovel.Common.Utilities.Attributes;
using Talrovel.Material.Articles.Utils;

namespace Talrovel.Material.Articles.Contract.Model
{
	/// <summary>
	/// The debugger shows manufacturer id, assortment id, name and address for each instance.
	/// </summary>
	[DebuggerDisplay("{ManufacturerId}-{AssortmentId}: {Name}, {Address}")]
	public class ManufacturerData
	{
		public String    ManufacturerId  { get; set; }
        public String    AssortmentId    { get; set; }
		public String    Name            { get; set; }
		public DateTime? LastChange      { get; set; }
		public String    Telephone       { get; set; }
		public String    Fax             { get; set; }
		public String    EMail           { get; set; }
		public String    Address         { get; set; }
		public String    Country         { get; set; }
		public String    IghId           { get; set; }
		public Uri       Website         { get; set; }
		public String    BaufragenId     { get; set; }
		public string    BaufragenIconColor { get; set; }
		public string    LogoFilename    { get; set; }
	}
}
