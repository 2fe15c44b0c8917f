/*
 * Lays out one TWW group of the strand schema on the raster held in m_rc: each setRaster_* call
 * places one part at a column (PosX plus offset) and a row (PosY plus row number), and each
 * connect call joins two placed parts with a TWW_Rohr pipe. An end part is first placed above the
 * group from m_lastMediumFlag, m_propDataTW and m_hygFlagTWW, then m_hygFlagTWW is reduced to one
 * of the R, L or LRM layouts. That layout builds a vertical chain from rsStart through its T
 * pieces to the end part, with side branches carrying m_propDataTW.m_VAVTWW. The method returns
 * the row of the end part.
 */
using System;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
	public partial class Quader_Strand_TW : Quader_Strand
	{
		#region Build

		/// <summary>
		/// posT is the row anchor for most parts and posHeightTWW is the first row of the group;
		/// parts on the bottom row use PosY.posBottom instead of posT. posHeightTWZAbdg is not read
		/// here.
		/// </summary>
		private  Int32 BuildRightArmatureGroupTWW_HYG_DYN1( PosY posT, Int32 posHeightTWW, Int32 posHeightTWZAbdg )
		{
			HelpString = "BuildRightArmatureGroupTWW_HYG_DYN1";

			// Bottom end of the vertical chain, placed at row 0 of PosY.posBottom; every layout
			// below connects it to its first T piece.
			Q_RasterObj_Base rsStart = m_rc.setRaster_Interface( ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX. posCenter,        0,  true,  PosY. posBottom, 0,                   true, false, this);
			// Each local is assigned only in the branches that need it, and several are reassigned
			// after their first part has been connected, so a name does not always mean the same
			// part in every branch.
			Q_RasterObj_Base rsAs45,  rsAs12, rsAs1,  rsAs31, rsAs32, rsAs33, rsAs34, rsAs42, rsAs43, rsAs44, rsAs46, rsAs52, rsAs54, rsAs68, rsAs69, rsAs82, rsAs84, rsAs29, rsAs30, rsAs6;

			// Stays 0 when TWW is not in m_lastMediumFlag, because only the block below sets it.
			int i_dw = 0;
			Hyg hyg;
			Boolean bUseL = false, bUseR = false;
			
			// rsAs1 is the top end of the chain in every case, so it is placed before any layout.
			// When this test fails, an interface at PosY.posNext row 1 is placed instead, so that
			// the later connect calls to rsAs1 still have an endpoint.
			if ( hasMedium( m_lastMediumFlag, Medium.TWW ) )
			{
				Int32 raster, dir;
				
				// With bottom allocation the end part sits above the group: LRM uses four rows
				// (two pairs of T pieces), the other layouts use two. With posHeightTWW 10 this
				// gives i_dw 14 for LRM and 12 otherwise, with dir 1. With any other allocation
				// i_dw is posHeightTWW - 1, for example 9, with dir -1.
				if ( m_propDataTW.m_Allocation == Allocation.allocBottom )
				{
					if ( m_hygFlagTWW == Hyg.LRM )
						raster = 4;
					else
						raster = 2;

					i_dw    = posHeightTWW + raster;
					dir     =  1;
				}
				else
				{
					i_dw    = posHeightTWW - 1;
					dir     = -1;
				}

				// With UseCircTWW a single end part sits at row i_dw. Otherwise an inline part
				// sits at i_dw and an end piece one row further in direction dir, for example at
				// row 13 when i_dw is 12 and dir is 1, joined by a pipe.
				if ( m_propDataTW.m_bCircType == CircType.UseCircTWW )
					rsAs1  = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_ZirkEndeTeiler, Medium.TWW, 0, Angle.OBEN, PosX. posCenter,        0,  true,  posT       , i_dw,                   true, this);
				else
				{
					rsAs29 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Endstueck, Medium.TWW, 0, Angle.UNTEN, PosX. posCenter,        0,  true,  posT       , i_dw + dir,                   true, this);
					rsAs1  = m_rc.setRaster_Armature(    ImageSubType.TWW_ZirkInlinerEndeDG, Medium.TWW, 0, Angle.OBEN, PosX. posCenter,        0,  true,  posT       , i_dw,                   true, this);
					m_rc.connect( rsAs1, rsAs29, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
				}
			}
			else
				rsAs1  = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.UNTEN, PosX. posCenter,        0,  true,  PosY. posNext, 1,                   true, false, this);

			// Reduces m_hygFlagTWW to the layout used below. LRL and LRR become L and R and set
			// bUseL or bUseR. LRL_S and LRR_S become L_S or R_S only when m_bOnlyConnection is set
			// and otherwise keep their own value. Every other value passes through unchanged.
			switch ( m_hygFlagTWW )
			{
				case Hyg.LRL:
				{
					bUseL = true;
					hyg   = Hyg.L;
				}
					break;
				case Hyg.LRR:
				{
					bUseR = true;
					hyg   = Hyg.R;
				}
					break;
				case Hyg.LRL_S:
				{
					// bUseL and bUseR are read only in the branches without m_bOnlyConnection, so
					// here they just stay false.
					hyg = m_propDataTW.m_bOnlyConnection ? Hyg.L_S : m_hygFlagTWW;
					bUseL = false;
				}
					break;
				case Hyg.LRR_S:
				{
					hyg = m_propDataTW.m_bOnlyConnection ? Hyg.R_S : m_hygFlagTWW;
					bUseR = false;
				}
					break;
				default:
				{
					bUseL = false;
					bUseR = false;
					hyg   = m_hygFlagTWW;
				}
					break;
			}

			// Only R, L and LRM have a case. For any other hyg no further part is placed, and only
			// rsStart and the end part set above remain.
			switch ( hyg )
			{
				case  Hyg.R : // ******************* Hyg R *************************
				{
					HelpString = "case Hyg.R";
					Int32 dirRaster, posYNew;

					// posYNew is the second row of this layout and follows the allocation. With
					// posHeightTWW 10 it is 11 for bottom allocation and 9 otherwise.
					if ( m_propDataTW.m_Allocation == Allocation.allocBottom  )
						dirRaster =  1;
					else
						dirRaster = -1;

					posYNew = posHeightTWW  +  dirRaster;

					// Two T pieces on consecutive rows. The three connect calls below join
					// rsStart, rsAs6, rsAs30 and rsAs1 into the vertical chain, and the side
					// branches hang off the two T pieces.
					rsAs6  = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0,     Angle.OBEN, PosX. posCenter,        0,  true,  posT, posHeightTWW,              true, this);
					rsAs30 = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW,0,     Angle.OBEN, PosX. posCenter,        0,  true,  posT, posYNew,                   true, this);

					m_rc.connect(   rsStart,  rsAs6,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs6,  rsAs30,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs30,  rsAs1,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

					// The branch on the posYNew row ends at this m_VAVTWW end part, one column
					// right of centre.
					rsAs68 = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posYNew,                   true, this);

					m_rc.connect(   rsAs30,  rsAs68,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

					// The branch on the first row runs from rsAs6 through a second m_VAVTWW part
					// at column offset 1, then a TWW_Abzweig at offset 3 and a TWW_Anschlussteil
					// at offset 4. The TWW_Winkel on the posYNew row is joined to rsAs68.
					if ( m_propDataTW.m_bOnlyConnection )
					{
						rsAs12 = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs6,  rsAs12,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs33 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Abzweig,   Medium.TWW, 0, Angle.LINKS,     PosX.posRight,       3,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs12,  rsAs33,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs84 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Anschlussteil,Medium.TWW, 0,Angle.LINKS,  PosX.posRight,        4,  true,  posT, posHeightTWW,              false, this);
						m_rc.connect(   rsAs33,  rsAs84,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs82 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Winkel,    Medium.TWW, 0, Angle.OBEN,      PosX.posRight,       3,  true,  posT, posYNew,                   false, this);
						m_rc.connect(   rsAs68,  rsAs82,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					}
					else
					{
						//Wenn Stranghygieneventil im Bypass ist, wird erst ein Stutzen im Fussbereich gesetzt.
						rsAs42 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,   PosX. posRight,        2,  true,  posT, posYNew,                   true, this);
						// This stub and its interface at PosX.posRightMax, both on the posYNew
						// row, use 1 as third argument, and so does their pipe. The stubs in the
						// branches below use 0.
						rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX. posRightMax,     0,  true,  posT, posYNew,                   false, false, this);
						m_rc.connect( rsAs42, rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

						// Case R without bUseR: the first-row branch turns at a TWW_Winkel and
						// runs down to a TWW_Abzweig on the bottom row. From there it leaves
						// through interfaces at PosX.posRightMax and PosX.posLeftMax. rsAs52 is
						// reassigned here after its first interface was already connected.
						if ( !bUseR )
						{
							rsAs12 = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posHeightTWW,              true, this);
							m_rc.connect(  rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs32 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.OBEN,      PosX. posRight,        3,  true,  posT, posHeightTWW,              true, "roAng1", this);
							m_rc.connect(  rsAs12,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs34 = m_rc.setRaster_T(           ImageSubType.TWW_Abzweig,  Medium.TWW, 0, Angle.LINKS,    PosX. posRight,        3,  true,  PosY. posBottom, 1,                 false, this);
							m_rc.connect(  rsAs32,  rsAs34, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posRightMax,      0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs34,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs54 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posLeftMax,       0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs34,  rsAs54,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						}
						else
						{
							// Case LRR, where bUseR is set: the m_VAVTWW part ends the first-row
							// branch. Two TWW_Winkel at column offset 4 then step from row
							// posHeightTWW to posHeightTWW-1 and leave at PosX.posLeftMax. The
							// bottom-row interfaces are fed by two separate roots instead of a
							// TWW_Abzweig.
							rsAs12 = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posHeightTWW,              true, this);
							m_rc.connect(  rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs29 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,    PosX.posRight,        2,  true,  posT, posHeightTWW,              true, this);
							m_rc.connect(   rsAs12, rsAs29, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs32 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 1, Angle.OBEN,      PosX.posRight,        4,  true,  posT, posHeightTWW,              true, "roAng1", this);
							m_rc.connect(  rsAs29,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							// rsAs30 is reused here; the T piece it held is already connected, so
							// the chain is not affected.
							rsAs30 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 1, Angle.RECHTS,    PosX.posRight,        4,  true,  posT, posHeightTWW-1,            true, "roAng2", this);
							m_rc.connect(  rsAs32,  rsAs30, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

							rsAs54 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX.posLeftMax,       0,  true,  posT, posHeightTWW-1,            false, false, this);
							m_rc.connect(  rsAs30,  rsAs54, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

							// Root at the centre of bottom row 1 for the right interface. The next
							// root at PosX.posLeft offset 1 feeds the left interface.
							rsAs69 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.RECHTS,   PosX. posCenter,      0,  true,  PosY. posBottom, 1,                 true, this);
							rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posRightMax,      0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs69,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs43 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.RECHTS,   PosX. posLeft,       1,   true,  PosY. posBottom, 1,                 true, this);
							rsAs54 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posLeftMax,       0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs43,  rsAs54, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						}
					}
				}
					break;

				case  Hyg.L: // ******************* Hyg L *************************
				{
					HelpString = "case Hyg.L";

					// Mirror of case R on the left side, with T pieces facing Angle.UNTEN. Unlike
					// case R, the second row is always posHeightTWW+1, whatever m_Allocation
					// holds.
					rsAs6  = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0,     Angle.UNTEN, PosX. posCenter,        0,  true,  posT, posHeightTWW,              true, this);
					rsAs30 = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn2,Medium.TWW, 0,     Angle.UNTEN, PosX. posCenter,        0,  true,  posT, posHeightTWW+1,            true, this);

					m_rc.connect(   rsStart,  rsAs6,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs6,  rsAs30,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs30,  rsAs1,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

					rsAs69 = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW+1,            true, this);
					m_rc.connect(   rsAs30,  rsAs69,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );

					// Mirrors the right-side only-connection branch at PosX.posLeft with
					// Angle.RECHTS for the TWW_Anschlussteil. Here the TWW_Winkel on row
					// posHeightTWW+1 is joined to rsAs33, not to the end part rsAs69, and runs on
					// to a pipe end at offset 2.
					if ( m_propDataTW.m_bOnlyConnection )
					{
						rsAs12 = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs33 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Abzweig,   Medium.TWW, 0, Angle.LINKS,     PosX.posLeft,        3,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs12,  rsAs33, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs84 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Anschlussteil,Medium.TWW, 0,Angle.RECHTS,  PosX.posLeft,        4,  true,  posT, posHeightTWW,              false, this);
						m_rc.connect(   rsAs33,  rsAs84, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs32 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        3,  true,  posT, posHeightTWW+1,            false, "roAng1", this);
						m_rc.connect(   rsAs33,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

						rsAs45 = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Rohr,      Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        2,  true,  posT, posHeightTWW+1,            false, this);
						m_rc.connect(   rsAs32,  rsAs45, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					}
					else
					{
						//Wenn Stranghygieneventil im Bypass ist, wird erst ein Stutzen im Fussbereich gesetzt.
						rsAs42 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,   PosX.posLeft,        2,  true,  posT, posHeightTWW+1,            true, this);
						rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX.posLeftMax,       0,  true,  posT, posHeightTWW+1,            false, false, this);
						m_rc.connect(   rsAs42,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

						// Case L without bUseL: same route as in case R but from the left column,
						// still leaving the bottom-row TWW_Abzweig through both the
						// PosX.posRightMax and the PosX.posLeftMax interface.
						if ( !bUseL )
						{
							rsAs12 = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW,              true, this);
							m_rc.connect(  rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs32 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.LINKS,    PosX. posLeft,        3,  true,  posT, posHeightTWW,              true, "roAng1", this);
							m_rc.connect(  rsAs12,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs34 = m_rc.setRaster_T(           ImageSubType.TWW_Abzweig,  Medium.TWW, 0, Angle.LINKS,    PosX. posLeft,        3,  true,  PosY. posBottom, 1,                 false, this);
							m_rc.connect(  rsAs32,  rsAs34, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posRightMax,     0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs34,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs54 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posLeftMax,       0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs34,  rsAs54, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						}
						else
						{
							// Case LRL, where bUseL is set: the m_VAVTWW part ends the first-row
							// branch. A stub at offset 2 feeds two TWW_Winkel at offset 4 that
							// drop to row posHeightTWW-1 and leave at PosX.posRightMax.
							HelpString = "-> else Hyg.LRL";
							rsAs12 = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW,              true, this);
							m_rc.connect(   rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs43 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,   PosX. posLeft,       2,   true,  posT, posHeightTWW,              true, this);

							rsAs45 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        4,  true,  posT, posHeightTWW,              true, "roAng1", this);
							m_rc.connect(  rsAs43,  rsAs45, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs46 = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 1, Angle.UNTEN,    PosX. posLeft,        4,  true,  posT, posHeightTWW-1,            true, "roAng2", this);
							m_rc.connect(  rsAs45,  rsAs46, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

							rsAs52 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX.posRightMax,       0,  true,  posT, posHeightTWW-1,            false, false, this);
							// This pipe is drawn on layer 1 like the other layer-1 pipes.
							m_rc.connect(  rsAs46,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 1 );

							// Bottom-row roots feed the two bottom interfaces. rsAs43 is reused
							// for the left interface after its stub was connected.
							rsAs69 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.RECHTS,   PosX. posCenter,      0,  true,  PosY. posBottom, 1,                 true, this);
							rsAs54 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posRightMax,      0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs69,  rsAs54, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

							rsAs42 = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.RECHTS,   PosX.posLeft,        1,   true,  PosY. posBottom, 1,                 true, this);
							rsAs43 = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posLeftMax,       0,  true,  PosY. posBottom, 1,                 false, false, this);
							m_rc.connect(  rsAs42,  rsAs43, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						}
					}
				}
					break;

				case  Hyg.LRM: // ******************** Hyg LRM *******************
				{
					HelpString = "Hyg.LRM";

					// LRM stacks two pairs of T pieces. The first pair on rows posHeightTWW and
					// posHeightTWW+1 carries a left-side group. The second pair, two rows higher,
					// carries a right-side group. rsAs6 and rsAs30 are reused for the second pair.
					rsAs6       = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0,     Angle.UNTEN, PosX. posCenter,        0,  true,  posT, posHeightTWW,              true, this);
					rsAs30      = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW,0,     Angle.UNTEN, PosX. posCenter,        0,  true,  posT, posHeightTWW+1,            true, this);
					m_rc.connect(   rsStart,  rsAs6,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs6,  rsAs30,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					// Unlike cases R and L, the m_VAVTWW part on the first row is placed before
					// the m_bOnlyConnection test, so both branches below start from it.
					rsAs12      = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW,              true, this);
					m_rc.connect(   rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					rsAs69      = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posLeft,        1,  true,  posT, posHeightTWW+1,            true, this);
					m_rc.connect(   rsAs30,  rsAs69, ImageSubType.TWW_Rohr, Medium.TWW, 0 );

					if ( m_propDataTW.m_bOnlyConnection )
					{
						rsAs33      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Abzweig,   Medium.TWW, 0, Angle.LINKS,     PosX.posLeft,        3,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs12,  rsAs33, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs84      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Anschlussteil,Medium.TWW, 0,Angle.RECHTS,  PosX.posLeft,        4,  true,  posT, posHeightTWW,              false, this);
						m_rc.connect(   rsAs33,  rsAs84, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						// In this branch the end part rsAs69 is joined to the TWW_Anschlussteil
						// rsAs84, and the TWW_Winkel hangs off rsAs33.
						rsAs32      = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        3,  true,  posT, posHeightTWW+1,            false, "roAng1_L", this); 
						m_rc.connect(   rsAs69,  rsAs84, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						m_rc.connect(   rsAs33,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs45      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Rohr,      Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        2,  true,  posT, posHeightTWW+1,            false, this);
						m_rc.connect(   rsAs32,  rsAs45, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					}
					else
					{
						// The left group leaves the bottom row only through PosX.posLeftMax. Its
						// stub feeds an interface with third argument 1 on row posHeightTWW+1.
						rsAs42      = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,   PosX.posLeft,        2,  true,  posT, posHeightTWW+1,            true, this);
						rsAs32      = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        3,  true,  posT, posHeightTWW,              true, "roAng1_L", this);
						m_rc.connect(   rsAs12,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs31      = m_rc.setRaster_T(           ImageSubType.TWW_Abzweig,  Medium.TWW, 0, Angle.LINKS,    PosX.posLeft,        3,  true,  PosY. posBottom, 1,                 false, this);
						m_rc.connect(   rsAs32,  rsAs31, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs44      = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX.posLeftMax,       0,  true,  posT, posHeightTWW+1,            false, false, this);
						m_rc.connect(   rsAs42,  rsAs44, ImageSubType.TWW_Rohr, Medium.TWW, 1 );
						rsAs54      = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posLeftMax,       0,  true,  PosY. posBottom, 1,                 false, false, this);
						m_rc.connect(   rsAs31,  rsAs54, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					}

					// Changes only the local copy of the parameter, since it is a value-type
					// parameter. With posHeightTWW 10 the second pair lands on rows 12 and 13,
					// just under the end part at i_dw 14 computed above for bottom allocation.
					posHeightTWW += 2;	//zwei Zeilen um das Stranghygieneventil im Fußbereich hinzuzufügen
					
					rsAs6        = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn, Medium.TWW, 0,     Angle.OBEN, PosX. posCenter,        0,  true,  posT, posHeightTWW,              true, this);
					// Joins the top T of the first pair to the bottom T of the second pair, so the
					// chain runs rsStart, 10, 11, 12, 13, rsAs1.
					m_rc.connect(   rsAs30,  rsAs6,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					rsAs30       = m_rc.setRaster_T(               ImageSubType.TWW_ZwangsAbzweig_dyn2, Medium.TWW,0,     Angle.OBEN, PosX. posCenter,        0,  true,  posT, posHeightTWW+1,            true, this);
					m_rc.connect(   rsAs6,  rsAs30,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					m_rc.connect(   rsAs30,  rsAs1,  ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					rsAs12       = m_rc.setRaster_Armature(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posHeightTWW,              true, this);
					m_rc.connect(   rsAs6,  rsAs12, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					rsAs68       = m_rc.setRaster_ArmatureEnd(     m_propDataTW.m_VAVTWW,    Medium.TWW, 0, Angle.RECHTS, PosX.posRight,        1,  true,  posT, posHeightTWW+1,            true, this);
					m_rc.connect(   rsAs30,  rsAs68, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					
					if ( m_propDataTW.m_bOnlyConnection )
					{
						// The right-side only-connection parts use column offsets 2 and 3, one
						// less than in case R. The end part rsAs68 is joined to rsAs84, while the
						// TWW_Winkel rsAs82 gets no connect call.
						rsAs33      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Abzweig,   Medium.TWW, 0, Angle.LINKS,     PosX.posRight,        2,  true,  posT, posHeightTWW,              true, this);
						m_rc.connect(   rsAs12,  rsAs33, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs84      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Anschlussteil,Medium.TWW, 0,Angle.LINKS,  PosX.posRight,        3,  true,  posT, posHeightTWW,              false, this);
						m_rc.connect(   rsAs33,  rsAs84, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs82      = m_rc.setRaster_ArmatureEnd( ImageSubType.TWW_Winkel,    Medium.TWW, 0, Angle.OBEN,    PosX.posRight,       2,  true,  posT, posHeightTWW+1,            false, this);
						m_rc.connect(   rsAs68,  rsAs84, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
					}
					else
					{
						// The right group supplies the PosX.posRightMax exit on the bottom row, so
						// together with the left group both bottom interfaces exist. Its stub
						// feeds a PosX.posRightMax interface with third argument 1 on the upper
						// row.
						rsAs42       = m_rc.setRaster_Root(        ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.RECHTS,   PosX. posRight,        2,  true,  posT, posHeightTWW+1,            true, this);
						rsAs32       = m_rc.setRaster_Angle(       ImageSubType.TWW_Winkel,   Medium.TWW, 0, Angle.OBEN,      PosX. posRight,        3,  true,  posT, posHeightTWW,              true, "roAng1", this);
						m_rc.connect(   rsAs12,  rsAs32, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs34       = m_rc.setRaster_T(           ImageSubType.TWW_Abzweig,  Medium.TWW, 0, Angle.LINKS,    PosX. posRight,        3,  true,  PosY. posBottom, 1,                 false, this);
						m_rc.connect(   rsAs32,  rsAs34, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs52       = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 0, Angle.LINKS,   PosX.posRightMax,     0,  true,  PosY. posBottom, 1,                 false, false, this);
						m_rc.connect(   rsAs34,  rsAs52, ImageSubType.TWW_Rohr, Medium.TWW, 0 );
						rsAs44       = m_rc.setRaster_Interface(   ImageSubType.TWW_Rohr,     Medium.TWW, 1, Angle.LINKS,   PosX.posRightMax,       0,  true,  posT, posHeightTWW+1,            false, false, this);
						m_rc.connect(   rsAs42,  rsAs44, ImageSubType.TWW_Rohr, Medium.TWW, 1 );
					}
				}
					break;
			}

			// Row of the end part placed before the switch, or 0 when TWW is not in
			// m_lastMediumFlag. The shift of posHeightTWW in case LRM does not change it.
			return i_dw;
		}
		#endregion

	}
}
