/*
 * Lists selectable themes, each paired through a DescriptionAttribute with a readable display name
 * in place of the identifier's underscores or joined words.
 */
using System.ComponentModel;

namespace Talrovel.Common.WpfTelerik.Themes;

#pragma warning disable 1591

/// <summary>
/// A set of Themes
/// </summary>
public enum Themes
{
	/// <summary>
	/// No explicit values are given, so members number from zero in declaration order, and
	/// reordering changes each theme's integer value.
	/// </summary>
	[Description("Expression Dark")]
	Expression_Dark,
	[Description("Office Black")]
	Office_Black,
	[Description("Office Blue")]
	Office_Blue,
	[Description("Office Silver")]
	Office_Silver,
	[Description("Office 2013")]
	Office2013,
	[Description("Office 2016")]
	Office2016,
	[Description("Summer")]
	Summer,
	[Description("Transparent")]
	Transparent,
	[Description("Vista")]
	Vista,
	[Description("Visual Studio 2013")]
	VisualStudio2013,
	[Description("Windows 7")]
	Windows7,
	[Description("Windows 8")]
	Windows8,
	[Description("Windows 8 Touch")]
	Windows8Touch,
	/// <summary>
	/// Green is last, with value 13.
	/// </summary>
	[Description("Green")]
	Green
}
