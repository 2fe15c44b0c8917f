/*
 * Weekdays numbered from Montag = 1 through Sonntag = 7.
 */
namespace Talrovel.Raumbuch.Modell.Anforderungen
{
	public enum Wochentag
	{
		Montag = 1,
		Dienstag = 2,
		Mittwoch = 3,
		Donnerstag = 4,
		Freitag = 5,
		Samstag = 6,
		Sonntag = 7
	}
}
