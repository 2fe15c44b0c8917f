/*
 * Sizes every pipe section on the vacuum flow paths of a design result. It first clears the pipe
 * and the iterative reasons of each section on any vacuum path, then walks each path in flow
 * direction so that every section sees the pipe just given to its predecessor. A section's type
 * sets a reference width, a larger predecessor width raises it, and the first pipe reaching it is
 * chosen, else the last one. A section shared by several paths is sized once per path and can only
 * grow.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common;
using Talrovel.Common.Utilities;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Sammeltank;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung.TeilstreckenTypDimensionierungsStrategien;
using Talrovel.Core.Hydraulic.Extensions;
using Talrovel.Core.Hydraulic.Shared;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Material.TechnicalData.Extensions;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Messages.Contracts;

namespace Talrovel.Core.Hydraulic.Abwasser.Services.Auslegung.Nennweitenbestimmung;

internal class VakuumTeilstreckenNennweitenBestimmungsRegel
{
	public void ErmittleNennweiten(IAbwasserAuslegungsErgebnis auslegungsErgebnis, IDictionary<Teilstrecke, IRohr[]> verfügbareRohre)
	{
		var vakuumFließwege = auslegungsErgebnis.Fließwege.OfType<IVakuumFließweg>().ToArray();
		var allePassendenTeilstrecken = vakuumFließwege.SelectMany(fw => fw.Teilstrecken);
		// Distinct makes a section shared by several paths reset once, before any sizing, so the
		// grow-only rule below starts from no pipe.
		foreach (var passendeTeilstrecke in allePassendenTeilstrecken.Distinct().ToArray())
		{
			var passendeTeilstreckeCasted = (Teilstrecke) passendeTeilstrecke;
			passendeTeilstreckeCasted.Rohr = null;
			passendeTeilstreckeCasted.AuslegungsGründe.ClearIterativeGründe();
		}

		foreach (var fließweg in vakuumFließwege)
		{
			var teilstreckenInFließrichtung = fließweg.TeilstreckenInFließrichtung.ToArray();
			Teilstrecke vorhergehendeTeilstrecke = null;
			// The tank is read only for tank-connection sections.
			var sammelTank = fließweg.TryGetKondensatSammeltank();

			foreach (var teilstrecke in teilstreckenInFließrichtung)
			{
				// The predecessor is the section sized just before on this path, so the first
				// section of each path has none.
				DimensioniereTeilstrecke(teilstrecke, vorhergehendeTeilstrecke, verfügbareRohre[teilstrecke], sammelTank);
				vorhergehendeTeilstrecke = teilstrecke;
			}
		}
	}

	internal void DimensioniereTeilstrecke(Teilstrecke teilstrecke, Teilstrecke vorhergehendeTeilstrecke, IRohr[] teilstreckenRohre, KondensatSammeltank sammelTank)
	{
		int referenzNennweite;
		var vorhergehendeNennweite = vorhergehendeTeilstrecke?.Rohr?.Nennweite;

		string dimensionierungsgrund;
		var teilstreckenTyp = (TeilstreckenTyp.Abwasser) teilstrecke.Merkmale.TeilstreckenTyp.Value;
		switch (teilstreckenTyp)
		{
			case TeilstreckenTyp.Abwasser.Hauptplatteau:
				// Uses the first listed pipe, and First throws if the array is empty.
				referenzNennweite = teilstreckenRohre.First().Nennweite;
				dimensionierungsgrund = DimensionierungsGrundlagen.Abwasser.NachKleinstemVerfügbarenRohr;
				break;
			case TeilstreckenTyp.Abwasser.KondensatsammeltankAnschluss:
				referenzNennweite = sammelTank.AusgangsNennweite;
				dimensionierungsgrund = DimensionierungsGrundlagen.Abwasser.AnschlussnennweiteSammeltank;
				break;
			case TeilstreckenTyp.Abwasser.Zusammenfluss:
			case TeilstreckenTyp.Abwasser.Sammelbereich:
				// Confluence and collecting sections start from a fixed reference width of 50.
				referenzNennweite = 50;
				dimensionierungsgrund = DimensionierungsGrundlagen.Abwasser.MaxAnzahlSammeltanks;
				break;
			default:
				throw new InvalidTeilstreckenException(teilstrecke, DitaText.Create_Deprecated(string.Format("Ungültiger Teilstreckentyp: '{0}'", teilstreckenTyp), "MSG_UngueltigerTeilstreckenTyp"));
		}

		// A predecessor's width can only raise the reference; e.g. predecessor 70 against
		// reference 50 gives 70, and the reason then names the predecessor's width and medium.
		if (vorhergehendeNennweite.HasValue && vorhergehendeNennweite.Value > referenzNennweite)
		{
			referenzNennweite = vorhergehendeNennweite.Value;
			dimensionierungsgrund = DimensionierungsGrundlagen.Hydraulic.GetGrundNennweiteVorhergehendeTeilstrecke(referenzNennweite.ToString(), vorhergehendeTeilstrecke.Medium.GetDescription());
		}

		// E.g. widths [50, 65, 80] with reference 70 give 80; reference 100 finds none and falls
		// back to the last pipe, 80, with the largest-available reason.
		var gewählteRohrGrößeWennPasst = teilstreckenRohre.FirstOrDefault(r => r.Nennweite >= referenzNennweite);
		if (gewählteRohrGrößeWennPasst is null)
		{
			gewählteRohrGrößeWennPasst = teilstreckenRohre.Last();
			dimensionierungsgrund = DimensionierungsGrundlagen.Abwasser.GrößtesVerfügbaresRohr;
		}

		// A pipe from an earlier path is kept unless the new pick is larger; only then are its
		// iterative reasons cleared and the new reason added.
		if (teilstrecke.Rohr is null || teilstrecke.Rohr.IstRohrKleiner(gewählteRohrGrößeWennPasst))
		{
			if (teilstrecke.Rohr is not null)
			{
				teilstrecke.AuslegungsGründe.ClearIterativeGründe();
			}

			teilstrecke.Rohr = gewählteRohrGrößeWennPasst;
			teilstrecke.AuslegungsGründe.AddGrund(dimensionierungsgrund, true);
		}
	}
}
