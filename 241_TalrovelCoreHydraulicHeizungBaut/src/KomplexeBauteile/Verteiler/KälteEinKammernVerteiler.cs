/*
 * Registers the chilled-water variant of the single-chamber distributor; it inherits all behaviour
 * from EinKammernVerteiler and differs from HeizungsEinKammernVerteiler only in its attributes.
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
	[ComponentKind( componentTrade.Heizung, componentKind.KältemischeinrichtungHz )]
	[Serializable]
	public class KälteEinKammernVerteiler : EinKammernVerteiler
	{
	}
}
