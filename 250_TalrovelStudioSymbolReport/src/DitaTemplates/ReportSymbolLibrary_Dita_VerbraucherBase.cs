using System;
using System.Globalization;
using System.Text;

namespace Talrovel.Studio.SymbolReport.DitaTemplates
{
	/// <summary>
	/// Base of the preprocessed text template: collects the written text and turns values into
	/// text in the invariant culture.
	/// </summary>
	public class ReportSymbolLibrary_Dita_VerbraucherBase
	{
		private StringBuilder _generationEnvironment;

		protected StringBuilder GenerationEnvironment
		{
			get => _generationEnvironment ??= new StringBuilder();
			set => _generationEnvironment = value;
		}

		public ToStringInstanceHelper ToStringHelper { get; } = new ToStringInstanceHelper();

		public void Write(string textToAppend)
		{
			GenerationEnvironment.Append(textToAppend);
		}

		public class ToStringInstanceHelper
		{
			public IFormatProvider FormatProvider { get; set; } = CultureInfo.InvariantCulture;

			public string ToStringWithCulture(object objectToConvert)
			{
				if (objectToConvert == null)
				{
					return string.Empty;
				}

				return objectToConvert is IConvertible convertible
					? convertible.ToString(FormatProvider)
					: objectToConvert.ToString();
			}
		}
	}
}
