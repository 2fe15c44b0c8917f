/*
 * Supplies page layout options whose logo, three footer lines for each of left, middle and right,
 * and two header lines are all empty strings; PrintToPdfService's parameterless constructor uses
 * it as its default.
 */
using Talrovel.Printing.Contracts;

namespace Talrovel.Printing.ListAndLabel.Converter
{
	public class EmptySeitenLayoutOptionen : ISeitenLayoutOptionen
	{
		public string Firmenlogo => "";
		public string FußzeileLinks1 => "";
		public string FußzeileLinks2 => "";
		public string FußzeileLinks3 => "";
		public string FußzeileMitte1 => "";
		public string FußzeileMitte2 => "";
		public string FußzeileMitte3 => "";
		public string FußzeileRechts1 => "";
		public string FußzeileRechts2 => "";
		public string FußzeileRechts3 => "";
		public string Kopfzeile1 => "";
		public string Kopfzeile2 => "";
	}
}
