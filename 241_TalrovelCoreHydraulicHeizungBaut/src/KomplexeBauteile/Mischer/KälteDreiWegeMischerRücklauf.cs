/*
 * Registered return-side cooling mixer: its through segments carry Kälte_Wasser_gemischt and its
 * bypass segment carries Kälte_Wasser.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Heizung, componentKind.Mischventil_Rück_21)]
	public class KälteDreiWegeMischerRücklauf : DreiWegeMischerRücklauf, IKälteMischer
	{
		public KälteDreiWegeMischerRücklauf() : base(Medium.Kälte_Wasser_gemischt, Medium.Kälte_Wasser)
		{ }
	}
}
