using Talrovel.Studio.CadApi.DocumentHandling;
using System;

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
	/// <summary>Represents definition of binding between CAD attribute value, which must by loaded from text value </summary>
	/// <remarks>Property must be able to be loaded from text (required string constructor) or Nullable value type</remarks> 
	[AttributeUsage(AttributeTargets.Property, Inherited = false, AllowMultiple = false)]
	public sealed class CadTextAttributeBindingAttribute : Attribute
	{
		private string _TagText;
		private string _FormatString;

		/// <summary>
		/// Creates instance of attribute
		/// </summary>
		public CadTextAttributeBindingAttribute()
		{			
		}

		/// <summary>
		/// Creates instance of attribute
		/// </summary>
		/// <param name="formatString">Format string, which can be used for parsing the value</param>
		public CadTextAttributeBindingAttribute(string formatString)
		{
			FormatString = formatString;
		}

		public string FormatString
		{
			get { return _FormatString; }
			set { _FormatString = value; }
		}

		public string TagText
		{
			get { return _TagText; }
			set { _TagText = value; }
		}
	}

}
