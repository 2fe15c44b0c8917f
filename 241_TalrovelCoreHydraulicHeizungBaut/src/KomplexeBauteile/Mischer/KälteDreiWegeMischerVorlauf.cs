/*
 * Registered supply-side cooling mixer: its through segments carry Kälte_Wasser and its bypass
 * segment carries Kälte_Wasser_gemischt.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Mischer
{
	[Serializable]
	[BauteilRegistration]
	[ComponentKind(componentTrade.Heizung, componentKind.Mischventil_Vor_21)]
	public class KälteDreiWegeMischerVorlauf : DreiWegeMischerVorlauf, IKälteMischer
	{
		public KälteDreiWegeMischerVorlauf() : base(Medium.Kälte_Wasser, Medium.Kälte_Wasser_gemischt)
		{
		}
	}
}
