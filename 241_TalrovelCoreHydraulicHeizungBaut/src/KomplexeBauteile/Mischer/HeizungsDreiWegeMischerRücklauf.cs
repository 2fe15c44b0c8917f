/*
 * Registered return-side heating mixer: its through segments carry HeizwasserRücklauf and its
 * bypass segment carries HeizwasserVorlauf.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Heizung, componentKind.Mischventil_Rück)]
	public class HeizungsDreiWegeMischerRücklauf : DreiWegeMischerRücklauf, IHeizungsMischer
	{
		public HeizungsDreiWegeMischerRücklauf() : base(Medium.HeizwasserRücklauf, Medium.HeizwasserVorlauf)
		{ }
	}
}
