/*
 * Declares a pipe-segment type whose only member is a parameterless constructor. Its attributes
 * mark it for registration and assign it the BeschriftungsBauteil kind under the Trinkwasser,
 * Heizung and Abwasser trades.
 */
using Talrovel.Core.BauteilLibrary.Persistence;
using System;
using Talrovel.Core.BauteilLibrary.Attributes;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKindAttribute(componentTrade.Trinkwasser, componentKind.BeschriftungsBauteil)]
	[ComponentKindAttribute(componentTrade.Heizung, componentKind.BeschriftungsBauteil)]
	[ComponentKindAttribute(componentTrade.Abwasser, componentKind.BeschriftungsBauteil)]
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
