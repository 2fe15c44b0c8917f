namespace Talrovel.Studio.CadApi.PelneFen.ViewModels;

using System;

/// <summary>Part of a framework for managing automatic highlighting of selectable items.</summary>
[Flags]
public enum HighlightOptions : int
{
    /// <summary>The none</summary>
    None = 0, // Resets the highlight property to no highlighting
    /// <summary>The highlight effect</summary>
    HighlightEffect = 1, // Sets the Highlight property to true
    /// <summary>The additive</summary>
    Additive = 2, // highlight properties are cumulative
}
