/*
 * Pairs two wastewater T-pieces that sit at both ends of a very short, straight section and gives
 * both the section's id as a shared branch-set id. ErmittleAbzweigSetIds walks every section of
 * the design result and asks TryErmittleAbzweigSetId about each one. It records a pair only when
 * neither T-piece is already in the map, so the first qualifying section claims its T-pieces.
 * TryErmittleAbzweigSetId is a chain of filters that returns null at the first failing condition.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Teilstrecken;
using Talrovel.Core.Hydraulic.Abwasser.Model;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Bauteile.KomplexeBauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Partslist.Generator.Abwasser
{
	public class TstückAbzweigSetIdErmittlungsRegel
	{
		/// <summary>
		/// Inclusive upper bound: a section of exactly 15 cm still qualifies.
		/// </summary>
		public static readonly Länge MaxTeilstreckenLänge = Länge.FromCm(15);

		public IDictionary<AbwasserTstück, string> ErmittleAbzweigSetIds(IAbwasserAuslegungsErgebnis ergebnis)
		{
			return ErmittleAbzweigSetIds(ergebnis.Teilstrecken);
		}

		private IDictionary<AbwasserTstück, string> ErmittleAbzweigSetIds(IEnumerable<AbwasserTeilstrecke> teilstrecken)
		{
			var dict = new Dictionary<AbwasserTstück, string>();

			foreach (var teilstrecke in teilstrecken)
			{
				var abzweigSetId = TryErmittleAbzweigSetId(teilstrecke, out var tstückMitGroßemAbzweig,
					out var tstückMitKleinemAbzweig);

				// If either T-piece was already paired by an earlier section, the whole pair from
				// this section is dropped, including its still-unpaired T-piece.
				if (abzweigSetId != null && !dict.ContainsKey(tstückMitGroßemAbzweig) &&
					!dict.ContainsKey(tstückMitKleinemAbzweig))
				{
					// Use the same abzweigSetId for both T-Stueck
					dict.Add(tstückMitGroßemAbzweig, abzweigSetId);
					dict.Add(tstückMitKleinemAbzweig, abzweigSetId);
				}
			}

			return dict;
		}

		/// <summary>
		/// Virtual, so a subclass can replace the pairing rule; ErmittleAbzweigSetIds reaches it
		/// only through this member.
		/// </summary>
		public virtual string TryErmittleAbzweigSetId(AbwasserTeilstrecke teilstrecke,
			out AbwasserTstück tstückMitGroßemAbzweig, out AbwasserTstück tstückMitKleinemAbzweig)
		{
			// Both outputs start null, so the early returns leave them unset.
			tstückMitGroßemAbzweig = null;
			tstückMitKleinemAbzweig = null;

			if (teilstrecke.Länge > MaxTeilstreckenLänge)
			{
				// AbzweigSetId only for very short teilstrecke
				return null;
			}

			if (teilstrecke.Länge <= Länge.Zero)
			{
				// AbzweigSetId only for teilstrecke with length
				return null;
			}

			if (teilstrecke.Merkmale.AnzahlWinkel45Grad != 0 || teilstrecke.Merkmale.AnzahlWinkel90Grad != 0)
			{
				// AbzweigSetId for straight segments without angles
				return null;
			}


			// Each end of the section must be a branch segment whose main component is an
			// AbwasserTstück. The section must connect to that T-piece through its run, not its
			// branch. The branch angle must be roughly 90°, and the branch connection must carry
			// geometry data.
			if (teilstrecke.StartNodeVerzweigungsSegment != null)
			{
				// T-piece, which is part of another calculation (see as last T-piece from previous calculation)
				if (teilstrecke.StartNodeVerzweigungsSegment.HauptBauteil is AbwasserTstück tstückFirst)
				{
					// Detect second T-Piece with reverse flow direction
					if (tstückFirst.Abzweig != teilstrecke.StartNodeVerzweigungsSegment)
					{
						if (tstückFirst.Merkmale.AbzweigWinkel?.IstUngefährGleich(Winkel.RechterWinkel) == true &&
							tstückFirst.AnschlussAbzweig.GeometrieDaten != null)
						{
							if (teilstrecke.EndNodeVerzweigungsSegment != null &&
								teilstrecke.EndNodeVerzweigungsSegment.HauptBauteil is AbwasserTstück tstückLast)
							{
								// Detect other T-Piece
								if (tstückLast.Abzweig != teilstrecke.EndNodeVerzweigungsSegment)
								{
									if (tstückLast.Merkmale.AbzweigWinkel?.IstUngefährGleich(Winkel.RechterWinkel) == true &&
										tstückLast.AnschlussAbzweig.GeometrieDaten != null)
									{
										// Branch diameters must differ by more than
										// double.Epsilon. For example, 110 mm against 75 mm
										// passes, while 110 mm against 110 mm fails.
										if (Math.Abs(tstückFirst.AnschlussAbzweig.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter -
											     tstückLast.AnschlussAbzweig.GeometrieDaten
												     .MinimalerVerbindungsdurchmesserInMillimeter) > double.Epsilon)
										{
											// Diameters of tstueck abzweig must not be the same

											if (Math.Abs(tstückFirst.Anschluss1.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter -
												     tstückLast.Anschluss1.GeometrieDaten
													     .MinimalerVerbindungsdurchmesserInMillimeter) < double.Epsilon &&
												Math.Abs(tstückFirst.Anschluss2.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter -
												         tstückLast.Anschluss2.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter) <
												double.Epsilon &&
												Math.Abs(tstückFirst.Anschluss1.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter -
												         tstückFirst.Anschluss2.GeometrieDaten.MinimalerVerbindungsdurchmesserInMillimeter) <
												double.Epsilon)
											{
												// All diameters must be same

												if (teilstrecke.Bauteile.All(b =>
													b is AbwasserTstück || b is PipeSegment))
												{
													// no other components

													if (tstückFirst.AnschlussAbzweig.GeometrieDaten
														    .MinimalerVerbindungsdurchmesserInMillimeter >
													    tstückLast.AnschlussAbzweig.GeometrieDaten
														    .MinimalerVerbindungsdurchmesserInMillimeter)
													{
														// Reached only when all run connections of both
														// T-pieces share one diameter and the section holds
														// nothing but T-pieces and pipe segments. The
														// T-piece with the larger branch diameter is treated
														// as the large one; equal branch diameters were
														// already rejected above.
														tstückMitGroßemAbzweig = tstückFirst;
														tstückMitKleinemAbzweig = tstückLast;
													}
													else
													{
														tstückMitGroßemAbzweig = tstückLast;
														tstückMitKleinemAbzweig = tstückFirst;
													}

													// Abzweig must be at the "front"
													var positionAbzweigGroßerTStück = tstückMitGroßemAbzweig.AnschlussAbzweig.TryGetAnschlussPosition();
													// A position can be unavailable; if either is null,
													// the pair is rejected.
													var positionAbzweigKleinerTStück = tstückMitKleinemAbzweig.AnschlussAbzweig.TryGetAnschlussPosition();
													// The large branch must lie strictly higher in Z
													// than the small one. For example, Z 0.3 against 0.2
													// is accepted, and equal heights are rejected.
													if (positionAbzweigGroßerTStück != null &&
														positionAbzweigKleinerTStück != null &&
														positionAbzweigGroßerTStück.Value.Z > positionAbzweigKleinerTStück.Value.Z)
													{
														// valid pair
														return teilstrecke.TeilstreckenId;
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}


			// If only this final position check failed, both outputs are already assigned even
			// though null is returned. ErmittleAbzweigSetIds tests the return value before using
			// them.
			return null;
		}
	}
}
