using Talrovel.Core.BauteilLibrary.Persistence;
using System;
using Talrovel.Core.BauteilLibrary.Attributes;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	/// <summary>
	/// Registered as a text segment for the plumbing, HVAC and building automation trades.
	/// </summary>
	[Serializable]
	[BauteilRegistration]
	[ComponentKindAttribute(componentTrade.Sanitaer, componentKind.Textsegment)]
	[ComponentKindAttribute(componentTrade.Hlk, componentKind.Textsegment)]
	[ComponentKindAttribute(componentTrade.Gebaeudeleittechnik, componentKind.Textsegment)]
	public class BeschriftungsBauteil : PipeSegment
	{
		#region Konstruktoren

		/// <summary>
		/// Initializes a new instance of the <see cref="BeschriftungsBauteil"/> class.
		/// </summary>
		public BeschriftungsBauteil()
		{
		}

		#endregion
	}
}
