/*
 * Registered supply-side heating mixer: its through segments carry HeizwasserVorlauf and its
 * bypass segment carries HeizwasserRücklauf.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Heizung, componentKind.Mischventil_Vor)]
	public class HeizungsDreiWegeMischerVorlauf : DreiWegeMischerVorlauf, IHeizungsMischer
	{
		public HeizungsDreiWegeMischerVorlauf() : base(Medium.HeizwasserVorlauf, Medium.HeizwasserRücklauf)
		{
		}
	}
}
