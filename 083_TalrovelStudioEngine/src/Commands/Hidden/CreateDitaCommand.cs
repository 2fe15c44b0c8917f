/*
 * Abstract studio command base whose helper turns text into a compact name by dropping spaces,
 * turning commas into underscores and spelling umlauts and ß with two letters.
 */
using Talrovel.Studio.Engine.CommandModel;

namespace Talrovel.Studio.Engine.Commands.Hidden
{
	public abstract class CreateDitaCommand : StudioCommand
	{
		/// <summary>
		/// Only the listed characters change; for example "Größe, Maß" becomes "Groesse_Mass".
		/// </summary>
		protected string ReplaceUmlaute(string text)
		{
			var replacedText = text.Replace(" ", "");
			replacedText = replacedText.Replace(",", "_");
			replacedText = replacedText.Replace("ä", "ae");
			replacedText = replacedText.Replace("ö", "oe");
			replacedText = replacedText.Replace("ü", "ue");
			replacedText = replacedText.Replace("ß", "ss");
			replacedText = replacedText.Replace("Ä", "Ae");
			replacedText = replacedText.Replace("Ö", "Oe");
			replacedText = replacedText.Replace("Ü", "Ue");
			return replacedText;
		}
	}
}
