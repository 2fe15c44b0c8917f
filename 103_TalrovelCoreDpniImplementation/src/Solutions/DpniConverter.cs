/*
 * Converts several enums to and from their names with the standard Enum methods. The class holds
 * no state, so any method can be called on its own and in any order.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.UI.Common.ViewModels.Dialogs.Optionen;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;
using Talrovel.Core.Hydraulic.Services.Exceptions;
using System;

namespace Talrovel.Core.Dpni.Implementation.Solutions
{
	public static class DpniConverter
	{
		public static string MediumToString(Medium medium)
		{
			// The text is the member's declared name, or the bare number for a value that has no
			// named member.
			return medium.ToString();
		}

		public static string OptionsDialogPanelToString(OptionsDialogPanel panel)
		{
			return panel.ToString();
		}

		public static OptionsDialogPanel? OptionsDialogPanelFromString(string input)
		{
			// TryParse returns false for null and for unknown names, so this method returns null
			// rather than throwing. It matches names case-sensitively, and it accepts numeric
			// strings even when no member has that number.
			if (!Enum.TryParse(input, out OptionsDialogPanel kanalType))
			{
				return null;
			}

			return kanalType;
		}

		public static string InvalidBauteilMerkmalToString(InvalidBauteilMerkmal enumValue)
		{
			return enumValue.ToString();
		}

		public static InvalidBauteilMerkmal InvalidBauteilMerkmalFromString(string input)
		{
			// Enum.Parse throws ArgumentException when the name is unknown and
			// ArgumentNullException when the input is null, so callers must pass a known member
			// name.
			return (InvalidBauteilMerkmal)Enum.Parse(typeof(InvalidBauteilMerkmal), input);
		}

		public static string InvalidTeilstreckenMerkmalToString(InvalidTeilstreckenMerkmal enumValue)
		{
			return enumValue.ToString();
		}

		public static InvalidTeilstreckenMerkmal InvalidTeilstreckenMerkmalFromString(string input)
		{
			return (InvalidTeilstreckenMerkmal)Enum.Parse(typeof(InvalidTeilstreckenMerkmal), input);
		}
	}

}
