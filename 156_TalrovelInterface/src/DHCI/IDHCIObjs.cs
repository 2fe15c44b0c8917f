/*
 * The contracts of the exchanged objects that IDHCIObj.cs does not hold: the lists (each a list of
 * its element contract that stores and loads itself as a whole) and the single records, with the
 * members their classes expose.
 */
using System;
using System.Collections.Generic;

namespace Talrovel.Interface.DHCI
{
	public interface IDHCIPlan
	{
	}

	public interface IDHCIObjsBase<T> : IDHCIObj, IList<T> where T : IDHCIObj
	{
	}

	public interface IDHCIObjs : IDHCIObjsBase<IDHCIObj>
	{
	}

	public interface IDHCIObjString : IDHCIObj
	{
		string					Data				{get; set;}
	}

	public interface IDHCIObjStrings : IDHCIObjsBase<IDHCIObjString>
	{
	}

	public interface IDHCIObj3Ds : IDHCIObjsBase<IDHCIObj3D>
	{
	}

	public interface IDHCIObjLine : IDHCIObj
	{
		double					OriginX				{get; set;}
		double					OriginY				{get; set;}
		double					EndX				{get; set;}
		double					EndY				{get; set;}
	}

	public interface IDHCIObjSymbolBase : IDHCIObj
	{
		string					ID					{get; set;}
		int						EtNr				{get; set;}
		string					SymType				{get; set;}
		double					X					{get; set;}
		double					Y					{get; set;}
		double					Z					{get; set;}
		string					RoomID				{get; set;}
	}

	public interface IDHCIObjRLTSymbol : IDHCIObjSymbolBase
	{
		double					V					{get; set;}
		double					T					{get; set;}
		string					LnkRaNr				{get; set;}
		bool					IsVolFixed			{get; set;}
	}

	public interface IDHCIObjSymbolString : IDHCIObj
	{
		string					ID					{get; set;}
		string					Str					{get; set;}
	}

	public interface IDHCIObjSymbolStrings : IDHCIObjsBase<IDHCIObjSymbolString>
	{
	}

	public interface IDHCIObjUValue : IDHCIObj
	{
		string					BtlType				{get; set;}
		string					KBez				{get; set;}
		string					Beschreibung		{get; set;}
		double					U_Value				{get; set;}
		double					Breite				{get; set;}
		double					Hoehe				{get; set;}
		double					Dicke				{get; set;}
		string					ID					{get; set;}
	}

	public interface IDHCIObjUValues : IDHCIObjsBase<IDHCIObjUValue>
	{
		string					DefaultKBez			{get; set;}
	}

	public interface IDHCIObjSplPnt : IDHCIObj
	{
		double					X					{get; set;}
		double					Y					{get; set;}
		double					Z					{get; set;}
	}

	public interface IDHCIObjSplBtl : IDHCIObjsBase<IDHCIObjSplPnt>
	{
		string					ID					{get; set;}
	}

	public interface IDHCIObjSplBtls : IDHCIObjsBase<IDHCIObjSplBtl>
	{
	}

	public interface IDHCIObjHeizflaechenBasisDaten : IDHCIObj3D
	{
		string					Einheit				{get; set;}
		int						Etage				{get; set;}
		string					RaumNummer			{get; set;}
		string					RaumBezeichnung		{get; set;}
		int						HeizflaechenIndex	{get; set;}
		Guid					HLDocumentId		{get; set;}
		string					HLDocumentName		{get; set;}
		string					Ids					{get;}
		string					Beschreibung		{get; set;}
		int						HeizflaechenTyp		{get; set;}
		string					RoomId				{get; set;}
		string					Verteiler			{get; set;}
		int						AnschlussDN			{get; set;}
		double					Zeta				{get; set;}
		double					Druckverlust		{get; set;}
		double					Leistung			{get; set;}
		double					ReduzierteLeistung	{get; set;}
		double					Massenstrom			{get; set;}
		double					Vorlauftemperatur	{get; set;}
		double					Spreizung			{get; set;}
		double					Wasserinhalt		{get; set;}
		string					GraphischerTyp		{get; set;}
	}

	public interface IDHCIObjHeizkoerper : IDHCIObjHeizflaechenBasisDaten
	{
		string					IDAussenfenster		{get; set;}
		double					Massenstromanteil	{get; set;}
		string					BDHHersteller		{get; set;}
		string					BDHProdukt			{get; set;}
		string					BDHArtikelnummer	{get; set;}
		int						Hoehe				{get; set;}
		int						Laenge				{get; set;}
		int						Tiefe				{get; set;}
		int						Gliederanzahl		{get; set;}
		string					VentilManufacturer	{get; set;}
		string					VentilRefDate		{get; set;}
		string					VentilTgaNummer		{get; set;}
	}

	public interface IDHCIObjFlaechenheizung : IDHCIObjHeizflaechenBasisDaten
	{
		double					HeizkreisLaenge		{get; set;}
		int						Rohrart				{get; set;}
		int						FlaechenheizungsDN	{get; set;}
		bool					FlaechenheizungsDNVirtuell {get; set;}
		int						VerlegeartAufenthaltszone {get; set;}
		double					FlaecheAufenthaltszone {get; set;}
		int						TeilungAufenthaltszone {get; set;}
		double					LaengeRandzone		{get; set;}
		int						VerlegeartRandzone	{get; set;}
		double					BreiteRandzone		{get; set;}
		int						TeilungRandzone		{get; set;}
		double					Anbindelaenge		{get; set;}
		double					InnenDurchmesser	{get; set;}
	}

	public interface IDHCIObjUeberstroemungsDaten : IDHCIObj
	{
		double					XPosition			{get;}
		double					YPosition			{get;}
		double					XRichtung			{get;}
		double					YRichtung			{get;}
		double					ÜberströmungInM3ProH {get; set;}
	}
}
