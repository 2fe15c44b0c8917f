/*
 * Places a consumer symbol with a single NGG pipe row in a raster container. Assemble picks bottom
 * or top placement from the allocation, and AS1 builds the layout from connection 0 of the icon
 * type's symbol data. With m_bOnlyConnection only the consumer is placed. Otherwise AS1 adds two
 * edge interfaces, a T at the connection's column, a sectioned pipe to the T and plain pipes to
 * the consumer and the far interface. SetPropData must run before Assemble.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Object_NG : Quader_Object
    {
        /// <summary>
        /// Stored by SetPropData. Its allocation and only-connection flag steer Assemble and AS1.
        /// </summary>
        DlgWizard_PropNG_Data m_propDataNG;

        public Quader_Object_NG(Quader_Base prevQuader, bool bLast, ImageType iconType, ObjectLocation location, int lastMediumFlag)
            : base(prevQuader, bLast, iconType, location, lastMediumFlag)
        {
        }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // The cast throws InvalidCastException for any other DlgWizard_Prop_Data_Base
            // subclass.
            m_propDataNG = (DlgWizard_PropNG_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;

            // Bottom allocation uses posBottom with T angle LINKS, top uses posTop with RECHTS,
            // and any other allocation returns false.
            switch (m_propDataNG.m_Allocation)
            {
                case Allocation.allocBottom:
                    AS1(PosY.posBottom, Angle.LINKS);
                    return true;
            }

            if (m_propDataNG.m_Allocation != Allocation.allocTop)
                return false;

            AS1(PosY.posTop, Angle.RECHTS);
            return true;
        }

        private void AS1(PosY varPosY, Angle varT_Angle)
        {
            SymbolData data = MyGlobals.g_SymbolData[(int)m_iconType];
            // Only connection 0 is read. Its column and index position both the T and the
            // consumer, which always sits at height 3 facing UNTEN.
            SymbolData.SymbolConnection connectionLeft = data.GetSymbolConnection(0);

            setQuderMinWidths(data.m_nSpaceLeft, data.m_nSpaceRight, 2);

            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // VL
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // In connection-only mode the consumer is placed with no interfaces and no pipe.
            if (m_propDataNG.m_bOnlyConnection)
            {
                Q_RasterObj_Base connectTo = m_rc.setRaster_Consumer(this.m_iconType, Medium.NGG, 0, Angle.UNTEN,
                connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, 3, true, m_sectionData1, this);
            }
            else
            {
                Q_RasterObj_Base base1 = m_rc.setRaster_Interface(
                    ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true,
                     varPosY, 1, true, false, this);
                Q_RasterObj_Base interface2 = m_rc.setRaster_Interface(
                    ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                     varPosY, 1, true, false, this);
                // For Left objects the swap makes the sectioned pipe start at the right-edge
                // interface.
                if (m_location == ObjectLocation.Left)
                {
                    Q_RasterObj_Base temp = base1;
                    base1 = interface2;
                    interface2 = temp;
                }

                // T
                Q_RasterObj_Base thisT = m_rc.setRaster_T(ImageSubType.NG_Abzweig, Medium.NGG, 0, varT_Angle,
                    connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, varPosY, 1, true, this);

                m_rc.connectWithSection(base1, thisT, ImageSubType.NG_Rohr, Medium.NGG, 0, m_sectionData2);

                // Konsumer-Symbol
                Q_RasterObj_Base connectTo = m_rc.setRaster_Consumer(this.m_iconType, Medium.NGG, 0, Angle.UNTEN,
                connectionLeft.m_PosX, connectionLeft.m_PosXIndex, true, PosY.posBottom, 3, true, m_sectionData1, this);
                // connect the two objects
                m_rc.connect(thisT, connectTo, ImageSubType.NG_Rohr, Medium.NGG, 0);

                // T zum Ende des Quaders schlagen
                m_rc.connect(thisT, interface2, ImageSubType.NG_Rohr, Medium.NGG, 0);
            }
        }
    }
}
