/*
 * Text styles live in a protected list. The enumerators call SyncWithDocument before handing it
 * out, so enumeration reflects the drawing, while lookups and existence checks read the list as it
 * stands.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.CadApi.CadFormat;

namespace Talrovel.Core.CadApi.Repositories;

/// <summary>
///  - Defines a generic container for adding, editing and removing a text style info container 
///  - Implements an IEnumerable interface
/// </summary>
public abstract partial class TextStyleRepository : ITextStyleRepository, IEnumerable<CadTextStyle>, IEnumerable
{
	public static readonly CadTextStyle[] StandardTextStyles = new CadTextStyle[1] { CadTextStyle.DefaultTextStyle };

	protected List<CadTextStyle> TextStyles = new List<CadTextStyle>();

	protected IDrawing Document { get; set; }

	public TextStyleRepository(IDrawing document)
	{
		Document = document;
	}

	public virtual void AddOrUpdate(CadTextStyle textStyle)
	{
		// New StyleIDs are added, and an existing entry with the same StyleID is replaced.
		int index = TextStyles.FindIndex((CadTextStyle item) => item.StyleID == textStyle.StyleID);
		if (index < 0)
		{
			TextStyles.Add(textStyle);
		}
		else
		{
			TextStyles[index] = textStyle;
		}
	}

	public void CreateDefaultTextStyles()
	{
		CadTextStyle[] standardTextStyles = StandardTextStyles;
		foreach (CadTextStyle textStyle in standardTextStyles)
		{
			// Goes through the document's text style repository rather than this list directly.
			// The default style is activated afterwards, once it has been added.
			Document.TextStyles.AddOrUpdate(textStyle);
		}
		ActivateTextStyle(CadTextStyle.DefaultTextStyle.StyleID);
	}

	public abstract void ActivateTextStyle(string styleID);

	public virtual bool ExistsTextStyle(string styleID)
	{
		return TryGetTextStyle(styleID) != null;
	}

	public IEnumerator<CadTextStyle> GetEnumerator()
	{
		SyncWithDocument();
		return TextStyles.GetEnumerator();
	}

	System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
	{
		SyncWithDocument();
		return TextStyles.GetEnumerator();
	}

	public virtual CadTextStyle TryGetTextStyle(string styleID)
	{
		// Returns the first style with a matching StyleID, or null when none matches.
		return TextStyles.Where((CadTextStyle item) => item.StyleID == styleID).FirstOrDefault();
	}
}
