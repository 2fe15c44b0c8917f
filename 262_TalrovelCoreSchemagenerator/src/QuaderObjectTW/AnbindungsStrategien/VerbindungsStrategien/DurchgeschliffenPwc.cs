/*
 * Routes the Pwc line of a consumer that already sits in the raster. Verbindeverbraucher chooses
 * between a stub branch and a loop that carries the pipe up through a tee at the consumer and back
 * down, on the right or the left side. Where the consumer is the last one in the ring, the loop
 * also adds the ring end. Each part is placed through Qo.m_rc, at a column taken from
 * VerbraucherPwcAnschluss and at a row equal to the distribution height or one below the consumer
 * height, and is connected to the previous part in flow order.
 */
namespace Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien.VerbindungsStrategien
{
    public class DurchgeschliffenPwc : VerbindungsStrategie
    {
        public DurchgeschliffenPwc(Quader_Object_TW_Ex qo) : base(qo)
        {
        }

        public void Verbindeverbraucher(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts,
            Q_RasterObj_Interface randRingLinks, Q_RasterObj_Interface randRingRechts, int höheVerteilung, int höheVerbraucher)
        {
            // Without m_bTW_Loop, a stub is always used. With a loop, a Right location always
            // loops on the right. Otherwise, the last consumer that is not the last in the ring
            // gets a stub, and every other consumer loops on the left.
            if (!Qo.m_propDataTW.m_bTW_Loop)
            {
                VerbindeverbraucherStichPwc(verbraucher, randLinks, randRechts, höheVerteilung);
            }
            else if (Qo.m_location == ObjectLocation.Right)
            {
                DurchschleifenRechts(verbraucher, randLinks, randRechts, randRingLinks, höheVerteilung, höheVerbraucher);
            }
            else if (IsLastConsumerPwc() && !IsLastConsumerInRingPwc())
            {
                VerbindeverbraucherStichPwc(verbraucher, randLinks, randRechts, höheVerteilung);
            }
            else
            {
                DurchschleifenLinks(verbraucher, randLinks, randRechts, randRingLinks, höheVerteilung, höheVerbraucher);
            }

            // With a Pwc ring, the two ring edges are joined straight past this consumer. For the
            // last consumer, no such direct ring connection is made here.
            if (Qo.IsRingleitungPwc() && !IsLastConsumerPwc())
            {
                Qo.m_rc.connect(randRingLinks, randRingRechts, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
        }

        private void VerbindeverbraucherStichPwc(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts,
            int höheVerteilung)
        {
            // The tee sits at the consumer's column on the distribution row, for example row 1
            // when called with PwcVerteilungY.
            var tstückZumVerbraucher = Qo.m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, Qo.VerbraucherPwcAnschluss.m_PosX,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung, false, "tstückZumVerbraucherPwc", Qo);

            // The feed from the left edge carries m_sectionData2, the continuation to the right
            // edge carries m_sectionData1, and the branch up to the consumer has no section data.
            Qo.m_rc.connectWithSection(randLinks, tstückZumVerbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0, Qo.m_sectionData2);
            Qo.m_rc.connectWithSection(tstückZumVerbraucher, randRechts, ImageSubType.TW_Rohr, Medium.TWK, 0, Qo.m_sectionData1);
            Qo.m_rc.connect(tstückZumVerbraucher, verbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0);
        }

        private void ErstelleRingLinksPwc(Q_RasterObj_Interface randRingLinks, int höheVerteilung, int höheVerbraucher)
        {
            // An elbow at the consumer column, one row under the distribution row, receives the
            // left ring edge. With a distribution row of 1 this is row 0, where the Pwc ring edge
            // interfaces sit.
            var winkelRing1 = Qo.m_rc.setRaster_Armature(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, Qo.VerbraucherPwcAnschluss.m_PosX,
                                                                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung - 1, false, "winkelRing1", Qo);

            Qo.m_rc.connect(randRingLinks, winkelRing1, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // The ring rises to an m_TeeTW end piece one row under the consumer height, for
            // example row 2 for a height of 3.
            Q_RasterObj_ArmatureEnd abzweigStück = Qo.m_rc.setRaster_ArmatureEnd(Qo.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN,
                Qo.VerbraucherPwcAnschluss.m_PosX,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher - 1, false, "abzweigStück", Qo);

            Qo.m_rc.connect(winkelRing1, abzweigStück, ImageSubType.TW_Rohr, Medium.TWK, 0);
        }

        private void ErstelleRingRechtsPwc(Q_RasterObj_Interface randRingRechts, int höheVerteilung, int höheVerbraucher)
        {
            // Both ring elbows sit one column right of the consumer (m_PosXIndex + 1). The ring
            // climbs in that column to one row under the consumer, then turns back to the end
            // piece at the consumer column.
            var winkelRing1 = Qo.m_rc.setRaster_Armature(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, PosX.posRight,
                                                                Qo.VerbraucherPwcAnschluss.m_PosXIndex+1, true, PosY.posBottom, höheVerteilung - 1, false,
                                                                "winkelRing1", Qo);

            Qo.m_rc.connect(randRingRechts, winkelRing1, ImageSubType.TW_Rohr, Medium.TWK, 0);

            var winkelRing2 = Qo.m_rc.setRaster_Armature(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight, Qo.VerbraucherPwcAnschluss.m_PosXIndex+1,
                true, PosY.posBottom, höheVerbraucher - 1, false, "winkelRing2", Qo);

            Qo.m_rc.connect(winkelRing1, winkelRing2, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_ArmatureEnd abzweigStück = Qo.m_rc.setRaster_ArmatureEnd(Qo.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN,
                Qo.VerbraucherPwcAnschluss.m_PosX,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher - 1, false, "abzweigStück", Qo);

            Qo.m_rc.connect(winkelRing2, abzweigStück, ImageSubType.TW_Rohr, Medium.TWK, 0);
        }

        private void DurchschleifenRechts(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, Q_RasterObj_Interface randRingRechts,
                                        int höheVerteilung, int höheVerbraucher)
        {
            // The feed turns at the consumer column on the distribution row and rises to a tee one
            // row below the consumer, which feeds the consumer directly.
            var winkelZumVerbraucher = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS,
                                                               Qo.VerbraucherPwcAnschluss.m_PosX, Qo.VerbraucherPwcAnschluss.m_PosXIndex,
                                                               true, PosY.posBottom, höheVerteilung, false, "winkelZumVerbraucher", Qo);

            Qo.m_rc.connectWithSection(randLinks, winkelZumVerbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0, Qo.m_sectionData2);


            var durchschleifstück = Qo.m_rc.setRaster_T(Qo.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, Qo.VerbraucherPwcAnschluss.m_PosX,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher - 1, false, "durchschleiftstück", Qo);

            Qo.m_rc.connect(winkelZumVerbraucher, durchschleifstück, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Qo.m_rc.connect(durchschleifstück, verbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0);


            // For the last consumer in the ring, the loop ends here: the ring end is built and no
            // return to the right edge is drawn.
            if (IsLastConsumerInRingPwc())
            {
                ErstelleRingRechtsPwc(randRingRechts, höheVerteilung, höheVerbraucher);
                return;
            }


            // Otherwise, the return runs from the tee into the column right of the consumer
            // (m_PosXIndex + 1), drops back to the distribution row, and continues to the right
            // edge without section data.
            var winkelVonVerbraucher = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posRight,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex+1, true, PosY.posBottom, höheVerbraucher - 1, false, "winkelVonVerbraucher", Qo);

            Qo.m_rc.connect(durchschleifstück, winkelVonVerbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0);

            var winkelRaus = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posRight, Qo.VerbraucherPwcAnschluss.m_PosXIndex+1,
                true, PosY.posBottom, höheVerteilung, false, "winkelRaus", Qo);

            Qo.m_rc.connect(winkelVonVerbraucher, winkelRaus, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Qo.m_rc.connect(winkelRaus, randRechts, ImageSubType.TW_Rohr, Medium.TWK, 0);
        }

        private void DurchschleifenLinks(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, Q_RasterObj_Interface randRingLinks,
                                         int höheVerteilung, int höheVerbraucher)
        {
            // The left loop climbs in the column left of the consumer (m_PosXIndex - 1). The feed
            // from the left edge, carrying m_sectionData2, turns up there and meets the tee at the
            // consumer column, one row below the consumer.
            var winkelZumVerbraucher = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posLeft,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex-1, true, PosY.posBottom, höheVerteilung, false, "winkelZumVerbraucher", Qo);

            Qo.m_rc.connectWithSection(randLinks, winkelZumVerbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0, Qo.m_sectionData2);

            var winkelZumDurchschleiftstück = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.OBEN, PosX.posLeft,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex-1, true, PosY.posBottom, höheVerbraucher - 1, false, "winkelZumDurchschleiftstück", Qo);

            Qo.m_rc.connect(winkelZumVerbraucher, winkelZumDurchschleiftstück, ImageSubType.TW_Rohr, Medium.TWK, 0);


            var durchschleifstück = Qo.m_rc.setRaster_T(Qo.m_propDataTW.m_TeeTW, Medium.TWK, 0, Angle.OBEN, Qo.VerbraucherPwcAnschluss.m_PosX,
                Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher - 1, false, "durchschleiftstück", Qo);

            Qo.m_rc.connect(winkelZumDurchschleiftstück, durchschleifstück, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Qo.m_rc.connect(durchschleifstück, verbraucher, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // As on the right, the last consumer in the ring gets the ring end and no return line.
            if (IsLastConsumerInRingPwc())
            {
                ErstelleRingLinksPwc(randRingLinks, höheVerteilung, höheVerbraucher);
                return;
            }

            // The return drops from the tee to an elbow on the distribution row, at posRight with
            // the consumer's own column index, and then runs to the right edge.
            var winkelRaus = Qo.m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.RECHTS, PosX.posRight, Qo.VerbraucherPwcAnschluss.m_PosXIndex,
                true, PosY.posBottom, höheVerteilung, false, "winkelRaus", Qo);

            Qo.m_rc.connect(durchschleifstück, winkelRaus, ImageSubType.TW_Rohr, Medium.TWK, 0);
            Qo.m_rc.connect(winkelRaus, randRechts, ImageSubType.TW_Rohr, Medium.TWK, 0);
        }
    }
}
