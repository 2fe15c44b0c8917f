/*
 * Builds the raster layout of a strand cuboid in two variants, AS1M and AS3M. Each computes outlet
 * rows from m_propDataTW, records minimum widths, and stops there when only widths are wanted.
 * Otherwise it creates a fresh m_rc, draws the floor line, and places the cold (TWK), hot (TWW)
 * and circulation (TWZ) risers. Each riser is a bottom interface, a cross or T at a computed row,
 * and an interface on the next cuboid, with armature groups hung off the crosses. Hygiene flags
 * swap in alternative group builders.
 */
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
	public partial class Quader_Strand_TW : Quader_Strand
	{
		/// <summary>
		/// The TWW riser here is a plain cross at nPosXAufgWWLi. How the circulation is connected
		/// depends on CircType and on whether this cuboid is the last strand for TWW.
		/// </summary>
		private void AS1M()
		{
			PosY PosYLeft_Inlet;
			int nPosXAbzwPWKRi;
			int nPosXAbgWWRi;
			int nPosXAufgWWLi;
			int PosXTZentR;
			int nPosXEndeWWLi;

			// Every row used below comes from this one call, and the results depend on both
			// hygiene flags.
			m_propDataTW.CalcOutLetPosition(out PosYLeft_Inlet
				, out nPosXAbzwPWKRi
				, out nPosXAbgWWRi
				, out nPosXAufgWWLi
				, out PosXTZentR
				, out nPosXEndeWWLi
				, m_hygFlagTW
				, m_hygFlagTWW);

			setQuderMinWidthsStd();   // Minimale Breite

			// Width-only pass: the minimum widths have just been recorded, and returning here
			// leaves m_rc unchanged.
			if (m_bOnlyInitQuaderWidthMinWhileAssemble) return; // wird nur benötigt für die Mindestbreite

			HelpString = "AS1M()";

			// A new container replaces any earlier one, so each run starts from an empty raster
			// built from the current height and side widths.
			m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

			m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

			Q_RasterObj_Base tempIfElinks;
			Q_RasterObj_Base tempKreuzElinks;
			Q_RasterObj_Base tempIfEleft;
			Q_RasterObj_Base tempIfErechts;
			Q_RasterObj_Base tempIfE;
			Q_RasterObj_Base tempIf2;
			Q_RasterObj_Base tempKreuzE;
			Q_RasterObj_Base tempAngle;

			// Without a TW hygiene flag, the TWK riser runs up right column 1: bottom interface,
			// cross at nPosXAbzwPWKRi, next-cuboid interface. The left and right armature groups
			// branch from that cross. With a hygiene flag, no TWK riser is placed in this method.
			if (m_hygFlagTW == Hyg.NONE)
			{
				tempIfEleft = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
				tempIfErechts = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
				tempKreuzElinks = m_rc.setRaster_Cross(ImageSubType.TW_Kreuz, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosYLeft_Inlet, nPosXAbzwPWKRi, true, this);

				m_rc.connect(tempIfEleft, tempKreuzElinks, ImageSubType.TW_Rohr, Medium.TWK, 0);
				m_rc.connect(tempKreuzElinks, tempIfErechts, ImageSubType.TW_Rohr, Medium.TWK, 0);

				BuildLeftArmatureGroupTW(tempKreuzElinks, PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
				BuildRightArmatureGroupTW(tempKreuzElinks, PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
			}
			else
			{
				BuildArmatureGroupTW_HYG(PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
			}

			Q_RasterObj_Base tempLast;
			// Stays 0 unless the TWW hygiene builder returns a row or a last-strand branch below
			// derives one from nPosXAufgWWLi.
			int nPosXAbzwZI = 0;

			if (m_hygFlagTWW != Hyg.NONE)
			{
				// The returned row is the one the UseCircTWW and UseCircTWW_IL branches below
				// attach their circulation end to.
				nPosXAbzwZI = BuildRightArmatureGroupTWW_HYG_DYN1(PosYLeft_Inlet, nPosXAufgWWLi, nPosXEndeWWLi);
			}
			else
			{
				tempIfE = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
				tempKreuzE = m_rc.setRaster_Cross(ImageSubType.TWW_Kreuz, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosYLeft_Inlet, nPosXAufgWWLi, true, this);

				m_rc.connect(tempIfE, tempKreuzE, ImageSubType.TWW_Rohr, Medium.TWW, 0);

				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);

				m_rc.connect(tempKreuzE, tempIf2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

				// The TWW armature groups are chosen by the cold-water flag m_hygFlagTW. TWW
				// hygiene is already handled by the branch above.
				if (m_hygFlagTW == Hyg.NONE)
				{
					BuildLeftArmatureGroupTWW(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi);
					BuildRightArmatureGroupTWW(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi);
				}
				else
				{
					BuildLeftArmatureGroupTWW_HYG(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi, true);
					BuildRightArmatureGroupTWW_HYG(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi, true);
				}
			}

			//-------------------------------------------------------------
			// Zirkulation verbinden

			if ((m_hygFlagTWW != Hyg.NONE) && (m_propDataTW.m_bCircType != CircType.UseCircTWW_IL) && (m_propDataTW.m_bCircType != CircType.UseCircTWW)) return;


			if (m_propDataTW.m_bCircType == CircType.StrandConnected)
			{
				tempIfElinks = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);

				m_rc.connect(tempIfElinks, tempIf2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
			}
			else if (m_propDataTW.m_bCircType == CircType.UseCircTWW)
			{
				tempIfElinks = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);

				// Last strand carrying TWW: the circulation turns in via an angle at left column 1
				// and an end piece in the centre column. Example: nPosXAufgWWLi = 4 gives
				// nPosXAbzwZI = 3, so both sit at row 4, the TWW cross row. With TWW hygiene, the
				// builder's returned row is used instead.
				if ((hasMedium(m_lastMediumFlag, Medium.TWW)))
				{
					// Einzelstrang WW
					if (m_hygFlagTWW == Hyg.NONE)
					{
						nPosXAbzwZI = nPosXAufgWWLi - 1;
					}

					tempAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS
							, PosX.posLeft, 1, true, PosYLeft_Inlet, nPosXAbzwZI + 1, false, "roAng1_AS1R", this);

					m_rc.connect(tempIfElinks, tempAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

					tempLast = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter
							, 0, true, PosYLeft_Inlet, nPosXAbzwZI + 1, true, "roT1_AS1R", this);

					m_rc.connect(tempAngle, tempLast, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				}
				else
				{
					// Nachfolgender Strang. Keine Einzelanbindung
					tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
					m_rc.connect(tempIfElinks, tempIf2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				}
			}
			else if (m_propDataTW.m_bCircType == CircType.Inliner || m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)
			{
				// Inliner circulation uses the centre column, the same column as the TWW riser.
				tempIfElinks = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);

				// Last strand: the end piece sits at nPosXAbzwZI, with no angle and no next-cuboid
				// interface. Example: without TWW hygiene, nPosXAufgWWLi = 4 puts it at row 3, one
				// below the TWW cross.
				if (hasMedium(m_lastMediumFlag, Medium.TWW))
				{
					// Last
					if (m_hygFlagTWW == Hyg.NONE)
					{
						nPosXAbzwZI = nPosXAufgWWLi - 1;
					}

					tempLast = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter
						, 0, true, PosYLeft_Inlet, nPosXAbzwZI, true, this);

					m_rc.connect(tempIfElinks, tempLast, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				}
				else
				{
					// NOTLast Strang
					tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
					m_rc.connect(tempIfElinks, tempIf2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				}
			}
			else
			{   // Standard TWC

				// Reached by every other CircType, such as None or FlatConnected. It places a
				// left-column TWZ riser with a cross at PosXTZentR. Plain or hygiene TWZ armature
				// groups hang off that cross, chosen by m_hygFlagTW.
				tempIfElinks = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
				tempKreuzElinks = m_rc.setRaster_Cross(ImageSubType.TWZ_Kreuz, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosYLeft_Inlet, PosXTZentR, true, this);

				m_rc.connect(tempIfElinks, tempKreuzElinks, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				m_rc.connect(tempKreuzElinks, tempIf2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

				if (m_hygFlagTW == Hyg.NONE)
				{
					BuildLeftArmatureGroupTWZ(tempKreuzElinks, PosYLeft_Inlet, PosXTZentR);
					BuildRightArmatureGroupTWZ(tempKreuzElinks, PosYLeft_Inlet, PosXTZentR);
				}
				else
				{
					BuildLeftArmatureGroupTWZ_HYG(tempKreuzElinks, PosYLeft_Inlet, PosXTZentR);
					BuildRightArmatureGroupTWZ_HYG(tempKreuzElinks, PosYLeft_Inlet, PosXTZentR);
				}
			}
		}

		/// <summary>
		/// The TWW riser carries the circulation fitting between its bottom interface and its
		/// cross. The TWZ riser is always drawn, even for CircType.None. m_hygFlagTWW only enters
		/// through CalcOutLetPosition; m_hygFlagTW alone selects the builders.
		/// </summary>
		private void AS3M()
		{
			PosY PosYLeft_Inlet;
			int nPosXAbzwPWKRi;
			int nPosXAbgWWRi;
			int nPosXAufgWWLi;
			int nPosZentTR;
			int nPosXEndeWWLi;

			m_propDataTW.CalcOutLetPosition(out PosYLeft_Inlet
				, out nPosXAbzwPWKRi
				, out nPosXAbgWWRi
				, out nPosXAufgWWLi
				, out nPosZentTR
				, out nPosXEndeWWLi
				, m_hygFlagTW
				, m_hygFlagTWW);

			setQuderMinWidthsStd();   // Minimale Breite

			if (m_bOnlyInitQuaderWidthMinWhileAssemble) return; // wird nur benötigt für die Mindestbreite

			HelpString = "AS3M()";

			m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

			m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

			Q_RasterObj_Base tempIfE;
			Q_RasterObj_Base tempIf2;
			Q_RasterObj_Base tempKreuzE;
			Q_RasterObj_Base tempKreuzElinks;

			Q_RasterObj_Base tempAbzwZI;
			int nPosXAbzwZI;

			// Thermally decoupled allocation puts the inliner row one above the TWW cross,
			// otherwise one below. Example: nPosXAufgWWLi = 4 gives 5 or 3.
			if (m_propDataTW.m_Allocation == Allocation.thermischEntkoppelt)
			{
				nPosXAbzwZI = nPosXAufgWWLi + 1;
			}
			else
			{
				nPosXAbzwZI = nPosXAufgWWLi - 1;
			}

			if (m_hygFlagTW == Hyg.NONE)
			{
				tempIfE = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, this);
				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
				tempKreuzElinks = m_rc.setRaster_Cross(ImageSubType.TW_Kreuz, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosYLeft_Inlet, nPosXAbzwPWKRi, true, this);

				m_rc.connect(tempIfE, tempKreuzElinks, ImageSubType.TW_Rohr, Medium.TWK, 0);
				m_rc.connect(tempKreuzElinks, tempIf2, ImageSubType.TW_Rohr, Medium.TWK, 0);

				BuildLeftArmatureGroupTW(tempKreuzElinks, PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
				BuildRightArmatureGroupTW(tempKreuzElinks, PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
			}
			else
			{
				BuildArmatureGroupTW_HYG(PosYLeft_Inlet, nPosXAbzwPWKRi, nPosXAbgWWRi);
			}

			tempIfE = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
			tempKreuzE = m_rc.setRaster_Cross(ImageSubType.TWW_Kreuz, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosYLeft_Inlet, nPosXAufgWWLi, true, this);

			Q_RasterObj_Base tempArmaE = null;

			// Inliner places the inliner end fitting at nPosXAbzwZI. Any other type except None,
			// including UseCircTWW_IL, places the circulation connection fitting at nPosXEndeWWLi.
			// None connects interface and cross directly.
			if (m_propDataTW.m_bCircType == CircType.Inliner)
			{
				tempArmaE = m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, PosYLeft_Inlet, nPosXAbzwZI, true, this);
				m_rc.connect(tempIfE, tempArmaE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
				m_rc.connect(tempArmaE, tempKreuzE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
			}
			else if (m_propDataTW.m_bCircType != CircType.None)
			{
				// TWW Zirkulationsabgang
				tempArmaE = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosYLeft_Inlet, nPosXEndeWWLi, true, this);
				m_rc.connect(tempIfE, tempArmaE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
				m_rc.connect(tempArmaE, tempKreuzE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
			}
			else
			{
				m_rc.connect(tempIfE, tempKreuzE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
			}

			tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);

			m_rc.connect(tempKreuzE, tempIf2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

			if (m_hygFlagTW == Hyg.NONE)
			{
				BuildLeftArmatureGroupTWW(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi);
				BuildRightArmatureGroupTWW(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi);
			}
			else
			{
				BuildLeftArmatureGroupTWW_HYG(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi, true);
				BuildRightArmatureGroupTWW_HYG(tempKreuzE, PosYLeft_Inlet, nPosXAufgWWLi, true);
			}

			//-------------------------------------------------------------
			// Zirkulation verbinden

			if (m_propDataTW.m_bCircType == CircType.Inliner || m_propDataTW.m_bCircType == CircType.UseCircTWW_IL)
			{
				tempIfE = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);

				tempAbzwZI = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter
					, 0, true, PosYLeft_Inlet, nPosXAbzwZI, true, this);

				m_rc.connect(tempIfE, tempAbzwZI, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
			}
			else
			{
				// Left column 1 TWZ riser with an upward T at nPosXEndeWWLi. For any CircType but
				// None, a centre-column end piece at that row is fed from the T. The riser then
				// continues from the T to the next cuboid in every case.
				tempIfE = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posBottom, 0, true, false, this);
				tempIf2 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
				tempKreuzElinks = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.OBEN, PosX.posLeft, 1, true, PosYLeft_Inlet, nPosXEndeWWLi, true, this);

				m_rc.connect(tempIfE, tempKreuzElinks, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

				if (m_propDataTW.m_bCircType != CircType.None)
				{
					tempAbzwZI = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosYLeft_Inlet, nPosXEndeWWLi, true, this);
					m_rc.connect(tempKreuzElinks, tempAbzwZI, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
				}

				m_rc.connect(tempKreuzElinks, tempIf2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
			}
		}

		#region Set Minmalbreiten

		/// <summary>
		/// Called by AS1M and AS3M before their width-only return. Thermally decoupled allocation
		/// passes 8, 8, 2; any other allocation passes 5, 5, 2.
		/// </summary>
		private void setQuderMinWidthsStd()
		{
			if (m_propDataTW.m_Allocation == Allocation.thermischEntkoppelt)
			{
				setQuderMinWidths(8, 8, 2);
			}
			else
			{
				setQuderMinWidths(5, 5, 2);
			}
		}

		#endregion Set Minmalbreiten

		/// <summary>
		/// True only for Nr 0 when all of these hold: at least one of m_bTWWLeft or m_bTWWRight is
		/// false, a TW hygiene flag is set, allocation is thermally decoupled, circulation is
		/// FlatConnected, and access is not mid. Example: with both TWW sides true the result is
		/// false whatever the other settings; every other Nr gives false.
		/// </summary>
		private bool SpecialCase(int Nr)
		{
			if (Nr == 0)
			{
				bool bPwhRechtsEinzel = m_bTWWRight;
				bool bPwhLinksEinzel = m_bTWWLeft;

				if (bPwhRechtsEinzel == false || bPwhLinksEinzel == false) // einzelstrang wwc
				{
					if (m_hygFlagTW != Hyg.NONE)
					{
						if ((m_propDataTW.m_Allocation == Allocation.thermischEntkoppelt) && (m_propDataTW.m_bCircType == CircType.FlatConnected))
						{
							if (m_propDataTW.m_Access != Access.accessMid)
							{
								// Spezialfall für Rheuse
								return true;
							}
						}
					}
				}
			}

			return false;
		}
	}
}
