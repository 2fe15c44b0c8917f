/*
 * Registers the heating variant of the single-chamber distributor; it adds no behaviour to
 * EinKammernVerteiler, and only its attributes set it apart.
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
	[ComponentKind( componentTrade.Heizung, componentKind.HeizungMischeinrichtung )]
	[Serializable]
	public class HeizungsEinKammernVerteiler : EinKammernVerteiler
	{
	}
}
