/*
 * Builds the roof-area table of the waste-water report. Flow paths whose first section in flow
 * direction holds a roof drainage object with an area designation each become an Ablauf. These are
 * sorted and grouped by that designation, and each group is matched to a roof area from the
 * repository. Each group's drains are split by their emergency flag into normal and emergency
 * sub-tables, and their outflows and largest backwater heights are totalled. Those totals are
 * compared with the roof's allowed height and required outflows, and the table gets one record per
 * matched roof area.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Printing.Contracts.UniversalReportModel;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Extensions;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Reporting.WasteWater
{
	partial class WasteWaterReportGenerator
	{
		private Table GetDachflächenTable()
		{
			var records = new List<Record>();

			// Each flow path needs at least one section, or First throws, and a qualifying first
			// section must hold exactly one roof drainage object, or Single throws. Sorting before
			// GroupBy puts the groups in designation order, because GroupBy keeps the order in
			// which keys first appear.
			var ablaufGruppen = _abwasserAuslegungsErgebnis.Fließwege
				.Select(fließweg => new
				{
					fließweg,
					Abwassersystem = fließweg.Abwassersystem,
				})
				.Select(a => new
				{
					a.fließweg,
					a.Abwassersystem,
					ersteTeilstreckeInFließrichtung = a.fließweg.TeilstreckenInFließrichtung.First()
				})
				.Where(a => a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<DachEntwässerungsObjekt>().Any())
				.Select(a => new
				{
					a.fließweg,
					a.Abwassersystem,
					a.ersteTeilstreckeInFließrichtung,
					dachentwässerungsBauteil = a.ersteTeilstreckeInFließrichtung.Bauteile.OfType<DachEntwässerungsObjekt>().Single(),
				})
				.Select(a => new
				{
					a.fließweg,
					a.Abwassersystem,
					a.ersteTeilstreckeInFließrichtung,
					a.dachentwässerungsBauteil,
					dachflächenbezeichnung = a.dachentwässerungsBauteil.DachablaufMerkmale.Entwässerungsflächenbezeichnung,
				})
				.Where(a => a.dachflächenbezeichnung != null)
				.OrderBy(a => a.dachflächenbezeichnung)
				.Select(a => new Ablauf
				{
					Abwassersystem = a.Abwassersystem,
					Dachablauf = a.dachentwässerungsBauteil,
					FließwegNummer = a.fließweg.LaufendeNummer,
					Medium = a.fließweg.Medium,
					VolumenstromDerErstenTeilstrecke = a.fließweg.TeilstreckenInFließrichtung.First() is DruckentwässerungsTeilstrecke druckentwässerungsTeilstrecke
						? druckentwässerungsTeilstrecke.AuslegungsFall.GetDruckentwässerungsIstDaten().Volumenstrom
						: a.fließweg.TeilstreckenInFließrichtung.First().AuslegungsFall.GetAbwasserDaten().RegenwasserabflussQr,
					VorhandeneStauhöhe = a.dachentwässerungsBauteil.TryGetStauhöhe()
				})
				.ToArray()
				.GroupBy(ablauf => ablauf.Dachablauf.DachablaufMerkmale.Entwässerungsflächenbezeichnung)
				.ToArray();

			// These defaults fill both sub-table slots when no group exists.
			var notEntwässerungstable = new Table("NotEntwässerungstable", CreateEntwässerungsTabellenRecord());
			var normalEntwässerungstable = new Table("NormalEntwässerungstable", CreateEntwässerungsTabellenRecord());

			// With no qualifying drains, the table still gets one record with every field null and
			// two empty sub-tables.
			if (!ablaufGruppen.Any())
			{
				// Field names and types match the per-roof record below, so both record shapes
				// line up.
				records.Add(new Record(new[]{normalEntwässerungstable, notEntwässerungstable}, new Field("DachflächenName", typeof(string), null),
					new Field("Dachfläche", typeof(Fläche), null),
					new Field("SpitzenabflussbeiwertId", typeof(string), null),
					new Field("Spitzenabflussbeiwert", typeof(double), null),
					new Field("StauhöheNormalentwässerung", typeof(Länge), null),
					new Field("StauhöheNotentwässerung", typeof(Länge), null),
					new Field("Anstauring", typeof(Länge), null),
					new Field("Gesamt", typeof(Länge), null),
					new Field("MaxZulStauhöhe", typeof(Länge), null),
					new Field("Sicherheit", typeof(Länge), null),
					new Field("BedarfDachflächeQNormal", typeof(Volumenstrom), null),
					new Field("BedarfDachflächeQNot", typeof(Volumenstrom), null),
					new Field("SummeAblaufQNormal", typeof(Volumenstrom), null),
					new Field("SummeAblaufQNot", typeof(Volumenstrom), null),
					new Field("AbweichungQNormal", typeof(Volumenstrom), null),
					new Field("AbweichungQNot", typeof(Volumenstrom), null)
				));
			}

			foreach (var dachflächenGruppe in ablaufGruppen)
			{
				// Resetting both tables for each group stops a roof that has only normal drains
				// from reusing the previous roof's emergency table.
				notEntwässerungstable = new Table("NotEntwässerungstable", CreateEntwässerungsTabellenRecord());
				normalEntwässerungstable = new Table("NormalEntwässerungstable", CreateEntwässerungsTabellenRecord());

				// SingleOrDefault throws if two roof areas share a designation. A group with no
				// matching roof area adds no record.
				var dachfläche = _readableDachflächenRepository.Dachflächen
					.Where(df => df.EindeutigeBezeichnung == dachflächenGruppe.Key)
					.Select(df => df)
					.SingleOrDefault();

				if (dachfläche != null)
				{
					var fläche = dachfläche.Fläche;
					var spitzenabflussbeiwertId = dachfläche.AbflussBeiwertId;

					// Exactly one configured coefficient must match the id, otherwise Single
					// throws.
					var spitzenabflussbeiwert = _regenwasserOptions.Abflussbeiwerte
						.Where(a => a.SpitzenabflussbeiwertId == spitzenabflussbeiwertId)
						.Select(a => a.Spitzenabflussbeiwert.InSiBasisEinheiten).Single();

					var maximaleStauhöheNormal = Länge.Zero;
					var maximaleStauhöheNot = Länge.Zero;
					var summeVolumenstromNormal = Volumenstrom.Zero;
					var summeVolumenstromNotentwässerung = Volumenstrom.Zero;

					// Grouping on the boolean flag yields at most two groups, and a true key means
					// emergency drains.
					foreach (var gruppierteAbläufe in dachflächenGruppe.ToArray().GroupBy(r => r.IstNotenwässerung))
					{
						var recordsNormal = new List<Record>();
						var recordsNot = new List<Record>();

						if (gruppierteAbläufe.Key)
						{
							foreach (var ablauf in gruppierteAbläufe)
							{
								// Only a present, larger height replaces the maximum, so it stays
								// zero when no drain has a height. For example, heights of 30 mm,
								// none and 45 mm give 45 mm.
								if (ablauf.VorhandeneStauhöhe.HasValue &&
									ablauf.VorhandeneStauhöhe.Value > maximaleStauhöheNot)
								{
									maximaleStauhöheNot = ablauf.VorhandeneStauhöhe.Value;
								}

								// A drain without an actual outflow adds zero instead of making
								// the sum null.
								summeVolumenstromNotentwässerung +=
									ablauf.Dachablauf.RegenwasserIstAbfluss ?? Volumenstrom.Zero;

								recordsNot.Add(CreateEntwässerungsTabellenRecord(ablauf, gruppierteAbläufe.Key));
							}

							notEntwässerungstable = new Table("NotEntwässerungstable", recordsNot);
						}
						else
						{
							foreach (var ablauf in gruppierteAbläufe)
							{
								if (ablauf.VorhandeneStauhöhe.HasValue &&
									ablauf.VorhandeneStauhöhe.Value > maximaleStauhöheNormal)
								{
									maximaleStauhöheNormal = ablauf.VorhandeneStauhöhe.Value;
								}

								// The normal branch mirrors the emergency one but feeds the normal
								// maximum and sum.
								summeVolumenstromNormal += ablauf.Dachablauf.RegenwasserIstAbfluss ?? Volumenstrom.Zero;

								recordsNormal.Add(CreateEntwässerungsTabellenRecord(ablauf, gruppierteAbläufe.Key));
							}

							normalEntwässerungstable = new Table("NormalEntwässerungstable", recordsNormal);
						}
					}

					var zulässigeStauhöheMax = dachfläche.MaximalZulässigeStauhöhe;
					var stauhöheAnstauring = dachfläche.StauhöheNormal;

					// The total uses the emergency maximum, not the normal one. For example, an
					// emergency height of 0.035 m plus a ring height of 0.020 m gives 0.055 m, and
					// with an allowed 0.080 m the safety margin is 0.025 m, which turns negative
					// once the total exceeds the limit.
					var stauhöheGesamt = maximaleStauhöheNot + stauhöheAnstauring;
					var sicherheit = zulässigeStauhöheMax - stauhöheGesamt;

					Volumenstrom? bedarfDachflächeQnormal = null;
					Volumenstrom? bedarfDachflächeQnot = null;
					Volumenstrom? diffQNormal = null;
					Volumenstrom? diffQnot = null;

					// Required outflows and deviations need a known area and otherwise stay null.
					// If a Try method returns null, the lifted subtraction makes that deviation
					// null as well.
					if (fläche.HasValue)
					{
						bedarfDachflächeQnormal =
							_regenwasserOptions.TryBerechneDachSollAbfluss(fläche.Value, spitzenabflussbeiwertId);
						bedarfDachflächeQnot = _regenwasserOptions.TryBerechneNotentwässerungsSollAbfluss(
							fläche.Value,
							spitzenabflussbeiwertId,
							_regenwasserOptions.IstNotentwässerungsSchutz);

						// A positive deviation means the drains exceed demand: a sum of 12 l/s
						// against a demand of 10 l/s gives +2 l/s.
						diffQNormal = summeVolumenstromNormal - bedarfDachflächeQnormal;
						diffQnot = summeVolumenstromNotentwässerung - bedarfDachflächeQnot;
					}

					records.Add(new Record(
						new[]
						{
							normalEntwässerungstable,
							notEntwässerungstable
						},
						new Field("DachflächenName", typeof(string), dachflächenGruppe.Key),
						new Field("Dachfläche", typeof(Fläche), fläche),
						new Field("SpitzenabflussbeiwertId", typeof(string), spitzenabflussbeiwertId),
						new Field("Spitzenabflussbeiwert", typeof(double), spitzenabflussbeiwert),
						new Field("StauhöheNormalentwässerung", typeof(Länge), maximaleStauhöheNormal),
						new Field("StauhöheNotentwässerung", typeof(Länge), maximaleStauhöheNot),
						new Field("Anstauring", typeof(Länge), stauhöheAnstauring),
						new Field("Gesamt", typeof(Länge), stauhöheGesamt),
						new Field("MaxZulStauhöhe", typeof(Länge), zulässigeStauhöheMax),
						new Field("Sicherheit", typeof(Länge), sicherheit),
						new Field("BedarfDachflächeQNormal", typeof(Volumenstrom), bedarfDachflächeQnormal),
						new Field("BedarfDachflächeQNot", typeof(Volumenstrom), bedarfDachflächeQnot),
						new Field("SummeAblaufQNormal", typeof(Volumenstrom), summeVolumenstromNormal),
						new Field("SummeAblaufQNot", typeof(Volumenstrom), summeVolumenstromNotentwässerung),
						new Field("AbweichungQNormal", typeof(Volumenstrom), diffQNormal),
						new Field("AbweichungQNot", typeof(Volumenstrom), diffQnot)
					));
				}
			}

			// Each record carries its normal and emergency sub-tables in that order.
			return new Table("Dachflächen", records);
		}
	}
}
