/*
 * Lays the cold-water (TWK) riser and its left-hand take-off in a cuboid. The riser runs up the
 * right column from a bottom interface through a T to the next cuboid. From that T, three
 * armatures whose images come from m_propDataTW lead left to an angle. The angle feeds a second T
 * at row 1, and both ends of that T leave the cuboid at the far left and the far right edge.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
	public class LinksStandardPwc : Abwicklung
	{
		#region Abstract members
		public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
		{
			Qs.HelpString = "LinksStandardPwc";

			// Row offsets from the bottom: the lower T and the armature chain use row 5, and the
			// upper T and the outlets use row 1. WinkelH_Li is a column offset, used by both the
			// angle and the upper T.
			int PwhTroStockLi_Links = 5;
			int PwhTroStockLi = 1;
			int WinkelH_Li = 5;

			Talrovel.Core.Schemagenerator.Q_RasterObj_Interface tempIfE = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, 0, true, false, Qs);
			Talrovel.Core.Schemagenerator.Q_RasterObj_Interface tempIf2 = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, Qs);

			Q_RasterObj_T tempAbzwUnten = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, PwhTroStockLi_Links, true, Qs);

			// On the last strand, a pipe-image armature sits at row 4, one row below the T,
			// between the bottom interface and the T. Otherwise the interface connects straight to
			// the T.
			if (Qs.m_bLast)
			{
				Talrovel.Core.Schemagenerator.Q_RasterObj_Armature tempVbogen = Qs.m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posBottom, PwhTroStockLi_Links - 1, true, Qs);

				Qs.m_rc.connect(tempIfE, tempVbogen, ImageSubType.TW_Rohr, Medium.TWK, 0);
				Qs.m_rc.connect(tempVbogen, tempAbzwUnten, ImageSubType.TW_Rohr, Medium.TWK, 0);
			}
			else
			{
				Qs.m_rc.connect(tempIfE, tempAbzwUnten, ImageSubType.TW_Rohr, Medium.TWK, 0);
			}

			Qs.m_rc.connect(tempAbzwUnten, tempIf2, ImageSubType.TW_Rohr, Medium.TWK, 0);

			// The armatures step left through columns 2, 3 and 4 at the T's row 5. Their images
			// are taken from m_TW1, m_TW2 and m_TW3, in that order, and each one is connected to
			// the one before.
			Talrovel.Core.Schemagenerator.Q_RasterObj_Armature Arma1 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW1, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 2, true, PosY.posBottom, PwhTroStockLi_Links, true, Qs);

			Qs.m_rc.connect(tempAbzwUnten, Arma1, ImageSubType.TW_Rohr, Medium.TWK, 0);

			Talrovel.Core.Schemagenerator.Q_RasterObj_Armature Arma2 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW2, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 3, true, PosY.posBottom, PwhTroStockLi_Links, true, Qs);

			Qs.m_rc.connect(Arma1, Arma2, ImageSubType.TW_Rohr, Medium.TWK, 0);

			Talrovel.Core.Schemagenerator.Q_RasterObj_Armature Arma3 = Qs.m_rc.setRaster_Armature(Qs.m_propDataTW.m_TW3, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, 4, true, PosY.posBottom, PwhTroStockLi_Links, true, Qs);

			Qs.m_rc.connect(Arma2, Arma3, ImageSubType.TW_Rohr, Medium.TWK, 0);

			Q_RasterObj_Angle tempWinkel = Qs.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, WinkelH_Li, true, PosY.posBottom, PwhTroStockLi_Links, true, "winkelEtage", Qs);

			Qs.m_rc.connect(Arma3, tempWinkel, ImageSubType.TW_Rohr, Medium.TWK, 0);

			Q_RasterObj_T tempAbzwOben = Qs.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posLeft, WinkelH_Li, true, PosY.posBottom, PwhTroStockLi, true, Qs);

			Qs.m_rc.connect(tempWinkel, tempAbzwOben, ImageSubType.TW_Rohr, Medium.TWK, 0);

			// Both outlets are fed from the same upper T, so the take-off leaves the cuboid on
			// both sides at row 1.
			Talrovel.Core.Schemagenerator.Q_RasterObj_Interface tempAbzwLiks = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, PwhTroStockLi, false, false, Qs);

			Qs.m_rc.connect(tempAbzwOben, tempAbzwLiks, ImageSubType.TW_Rohr, Medium.TWK, 0);
			Talrovel.Core.Schemagenerator.Q_RasterObj_Interface otemZAbgangL = Qs.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true, PosY.posBottom, PwhTroStockLi, false, false, Qs);

			Qs.m_rc.connect(tempAbzwOben, otemZAbgangL, ImageSubType.TW_Rohr, Medium.TWK, 0);
		}

		#endregion
	}
}
