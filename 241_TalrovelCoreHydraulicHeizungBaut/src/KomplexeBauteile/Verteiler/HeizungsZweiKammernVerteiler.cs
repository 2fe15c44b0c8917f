/*
 * Heating variant of the two-chamber distributor. It supplies the media that
 * ZweiKammernVerteiler.Init gives to each connection it creates: heating water flow for the
 * Vorlauf segments and heating water return for the Rücklauf segments.
 */
using System;
using Talrovel.Core.BauteilLibrary.Attributes;
using Talrovel.Core.BauteilLibrary.Persistence;
using Talrovel.Common.Domaintypes.Hydraulik;

// ReSharper disable once CheckNamespace

namespace Talrovel.Core.Hydraulic.Heizung.Bauteile.KomplexeBauteile.Verteiler
{
	[System.Diagnostics.CodeAnalysis.SuppressMessage( "Maintainabilty", "CS2300:Default constructor missing", Justification = "Einteilung erfolgt in entsprechendem Projekt. " )]
	[BauteilRegistration]
	[ComponentKind( componentTrade.Heizung, componentKind.ZweikammernverteilerHz )]
	[Serializable]
	public class HeizungsZweiKammernVerteiler : ZweiKammernVerteiler
	{
		public override Medium VorlaufMedium
		{
			get { return Medium.HeizwasserVorlauf; }
		}

		public override Medium RücklaufMedium
		{
			get { return Medium.HeizwasserRücklauf; }
		}
	}
}
