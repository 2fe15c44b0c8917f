/*
 * Holds a drawing's validity, type and scale; only validity and type raise change events.
 */
using System;

namespace Talrovel.Core.CadApi.DrawingInfos
{
	public interface IDrawingInfo
	{
		bool IsValid { get; set; }
		DrawingType DrawingType { get; set; }
		double DrawingScale { get; set; }
		event EventHandler IsValidChanged;
		event EventHandler DrawingTypeChanged;
	}
}
