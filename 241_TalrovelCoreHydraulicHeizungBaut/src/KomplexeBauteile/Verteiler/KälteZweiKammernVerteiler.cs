/*
 * Chilled-water variant of the two-chamber distributor. ZweiKammernVerteiler.Init reads these
 * overrides for each connection, so Vorlauf segments get chilled water flow and Rücklauf segments
 * get chilled water return, while the trade in the attribute remains Heizung.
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
	[ComponentKind( componentTrade.Heizung, componentKind.ZweikammernverteilerKält )]
	[Serializable]
	public class KälteZweiKammernVerteiler : ZweiKammernVerteiler
	{
		public override Medium VorlaufMedium
		{
			get { return Medium.KaltwasserVorlauf; }
		}

		public override Medium RücklaufMedium
		{
			get { return Medium.KaltwasserRücklauf; }
		}
	}
}
