/*
 * Gathers hatch pattern names as string constants, including a None name that is text, not null.
 */
namespace Talrovel.Core.CadApi
{
	public static class HatchPatternIndex
	{
		public const string hpSolid = "SOLID";
		public const string hpDots = "DOTS";
		public const string hpDiagonal = "ANSI31";
		public const string hpHex = "HEX";
		public const string hpCross = "CROSS";
		public const string None = "None";
	}
}
