/*
 * Places the circulation (TWZ) pipe for the inliner flow-divider case in the centre column. On the
 * last strand carrying TWW, the bottom interface ends in an inliner end piece. Otherwise a
 * straight pipe joins the bottom interface to the interface on the next cuboid.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW.AnbindungsStrategien
{
	public class InlinerStrömungsteilerPwhc : StandardPwhc
	{
		#region Abstract members
		public override void AssembleMedium(Quader_Strand_TW_Ex Qs)
		{
			Qs.HelpString = "InlinerStrömungsteilerPwhc";

			StrangUnten = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN
				, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, "strangUnten", Qs);
			StrangOben = Qs.m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.UNTEN
				, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, "strangOben", Qs);

			if (Qs.IsLetzterStrangPwh())
			{
				// The end piece sits at offset PwhAbgangObenY + 3 from the bottom, five rows
				// higher than in InlinerStandardPwhc, which uses - 2.
				Talrovel.Core.Schemagenerator.Q_RasterObj_ArmatureEnd AbzwZI = Qs.m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkInlinerEndeDG, Medium.TWZ, 0, Angle.OBEN
							, PosX.posCenter, 0, true, PosY.posBottom, PwhAbgangObenY + 3, true, "zirkEnd", Qs);

				Qs.m_rc.connect(StrangUnten, AbzwZI, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
			}
			else
			{
				Qs.m_rc.connect(StrangUnten, StrangOben, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
			}
		}

		#endregion
	}
}
