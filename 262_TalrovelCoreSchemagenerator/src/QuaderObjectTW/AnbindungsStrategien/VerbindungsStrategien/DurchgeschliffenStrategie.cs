/*
 * Draws the hot-water (TWW) connection of one consumer into the raster of a Quader_Object_TW_Ex.
 * The connection is either a tee branch off the distribution line or a loop down through the
 * consumer with angles and a tee, and a ring line may be closed as well. Verbindeverbraucher is
 * the only public entry: it chooses branch or loop from the loop flag, the object location and the
 * last-consumer state, then joins the ring edges. All pieces are placed and linked through
 * Qo.m_rc. The private medium fields hold the pipe and angle images for the edge being drawn, and
 * SetCurrentMedium must set them before they are used.
 */
namespace Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien.VerbindungsStrategien
{
    using System;

    public class DurchgeschliffenPwh : VerbindungsStrategie
    {
        /// <summary>
        /// Medium, pipe image and angle image of the edge currently being drawn. Only
        /// SetCurrentMedium writes them, so each drawing step that reads them calls it first.
        /// </summary>
        private Medium _varMedium;
        private ImageSubType _varRohr;
        private ImageSubType _varWinkel;
        /// <summary>
        /// Takes the medium from an existing raster object, so new pieces attached to it use the
        /// same pipe and angle images.
        /// </summary>
        private void SetCurrentMedium(Q_RasterObj_Base qb)
        {
            SetCurrentMedium(qb.Medium);
        }

        /// <summary>
        /// Maps TWW and TWZ to their pipe and angle images. Any other medium throws
        /// NotImplementedException after _varMedium has already been overwritten, while the two
        /// image fields keep their old values.
        /// </summary>
        private void SetCurrentMedium(Medium medium)
        {
            this._varMedium = medium;
            if (medium == Medium.TWW)
            {
                this._varRohr = ImageSubType.TWW_Rohr;
                this._varWinkel = ImageSubType.TWW_Winkel;
            }
            else
            {
                if (medium != Medium.TWZ)
                {
                    throw new NotImplementedException();
                }

                this._varRohr = ImageSubType.TWZ_Rohr;
                this._varWinkel = ImageSubType.TWZ_Winkel;
            }
        }

        public DurchgeschliffenPwh(Quader_Object_TW_Ex qo) : base(qo)
        {

        }

        /// <summary>
        /// Without the loop flag this always draws a branch. With it, an object on the right draws
        /// a branch only for the last hot-water consumer when there is no ring line, and loops
        /// through on the right otherwise. Every other location loops through on the left.
        /// </summary>
        public void Verbindeverbraucher(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, Q_RasterObj_Interface randRingLinks, Q_RasterObj_Interface randRingRechts, int höheVerteilung, int höheVerbraucher)
        {
            this.SetCurrentMedium(Medium.TWW);
            if (!Qo.m_propDataTW.m_bTWW_Loop)
            {
                this.VerbindeverbraucherStichPwh(verbraucher, randLinks, randRechts, höheVerteilung);
            }
            else if (Qo.m_location == ObjectLocation.Right)
            {
                if (IsLastConsumerPwh() && !IsLastConsumerInRingPwh())
                {
                    this.VerbindeverbraucherStichPwh(verbraucher, randLinks, randRechts, höheVerteilung);
                }
                else
                {
                    this.DurchschleifenRechts(verbraucher, randLinks, randRechts, randRingLinks, höheVerteilung, höheVerbraucher);
                }
            }
            else
            {
                this.DurchschleifenLinks(verbraucher, randLinks, randRechts, randRingLinks, höheVerteilung, höheVerbraucher);
            }
            // On a ring line every consumer except the last passes the ring straight through by
            // joining its two ring edges; the last one closes the ring inside the loop methods
            // instead. This pipe takes the medium of the left ring edge, TWW or TWZ.
            if (Qo.IsRingleitungPwh() && !IsLastConsumerPwh())
            {
                this.SetCurrentMedium(randRingLinks);
                Qo.m_rc.connect(randRingLinks, randRingRechts, this._varRohr, this._varMedium, 0);
            }
        }

        /// <summary>
        /// Places a tee at the consumer's connection column on the distribution row. Pipes with
        /// section data run from the left edge to the tee and from the tee to the consumer, and a
        /// plain pipe continues to the right edge, so the line carries on past the consumer.
        /// </summary>
        private void VerbindeverbraucherStichPwh(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, int höheVerteilung)
        {
            Q_RasterObj_T obj1 = Qo.m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung, false, "tstückZumVerbraucherPwh", Qo);
            Qo.m_rc.connectWithSection(randLinks, obj1, ImageSubType.TWW_Rohr, Medium.TWW, 0, Qo.m_sectionData2);
            Qo.m_rc.connectWithSection(obj1, verbraucher, ImageSubType.TWW_Rohr, Medium.TWW, 0, Qo.m_sectionData1);
            Qo.m_rc.connect(obj1, randRechts, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        }

        /// <summary>
        /// Closes the ring on the left: an angle one column right of the connection at row
        /// höheVerteilung + 1, a second angle down in that column at höheVerbraucher + 1, and an
        /// end piece back at the connection column. Unlike the right variant, every piece here is
        /// TWW whatever the ring edge carries.
        /// </summary>
        private void ErstelleRingLinksPwh(Q_RasterObj_Interface randRingLinks, int höheVerteilung, int höheVerbraucher)
        {
            Q_RasterObj_Armature obj1 = Qo.m_rc.setRaster_Armature(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerteilung + 1, false, "winkelRing1", Qo);
            Qo.m_rc.connect(randRingLinks, obj1, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            Q_RasterObj_Armature obj2 = Qo.m_rc.setRaster_Armature(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerbraucher + 1, false, "winkelRing2", Qo);
            Qo.m_rc.connect(obj1, obj2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            Q_RasterObj_ArmatureEnd obj3 = Qo.m_rc.setRaster_ArmatureEnd(this.GetTeeImageSubType(), Medium.TWW, 0, Angle.UNTEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher + 1, false, "abzweigStück", Qo);
            Qo.m_rc.connect(obj2, obj3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        }

        /// <summary>
        /// Needs only two pieces because the angle sits in the connection column itself: the angle
        /// at row höheVerteilung + 1 and the end piece straight below at höheVerbraucher + 1, both
        /// in the ring edge's medium.
        /// </summary>
        private void ErstelleRingRechtsPwh(Q_RasterObj_Interface randRingRechts, int höheVerteilung, int höheVerbraucher)
        {
            this.SetCurrentMedium(randRingRechts);
            Q_RasterObj_Armature obj1 = Qo.m_rc.setRaster_Armature(this._varWinkel, this._varMedium, 0, Angle.OBEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung + 1, false, "winkelRing1", Qo);
            Qo.m_rc.connect(randRingRechts, obj1, this._varRohr, this._varMedium, 0);
            Q_RasterObj_ArmatureEnd obj2 = Qo.m_rc.setRaster_ArmatureEnd(this.GetTeeImageSubType(), this._varMedium, 0, Angle.UNTEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher + 1, false, "abzweigStück", Qo);
            Qo.m_rc.connect(obj1, obj2, this._varRohr, this._varMedium, 0);
        }

        /// <summary>
        /// From the left edge an angle sits one column right of the connection on the distribution
        /// row, drops to row höheVerbraucher + 1 (with höheVerbraucher 1 that is row 2) and turns
        /// into a tee at the connection column that feeds the consumer. The tee's other outlet then
        /// either closes the ring or goes back up to the distribution row and out to the right
        /// edge.
        /// </summary>
        private void DurchschleifenRechts(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, Q_RasterObj_Interface randRingRechts, int höheVerteilung, int höheVerbraucher)
        {
            Q_RasterObj_Angle obj1 = Qo.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerteilung, false, "winkelNachUnten", Qo);
            Qo.m_rc.connectWithSection(randLinks, obj1, ImageSubType.TWW_Rohr, Medium.TWW, 0, Qo.m_sectionData2);
            Q_RasterObj_Angle obj2 = Qo.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerbraucher + 1, false, "winkelNachRechtsUnten", Qo);
            Qo.m_rc.connect(obj1, obj2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            Q_RasterObj_T obj3 = Qo.m_rc.setRaster_T(this.GetTeeImageSubType(), Medium.TWW, 0, Angle.UNTEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher + 1, false, "durchschleiftstückRechts", Qo);
            Qo.m_rc.connect(obj2, obj3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            Qo.m_rc.connect(obj3, verbraucher, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            if (this.IsLastConsumerInRingPwh())
            {
                this.ErstelleRingRechtsPwh(randRingRechts, höheVerteilung, höheVerbraucher);
            }
            else
            {
                Q_RasterObj_Angle obj4 = Qo.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.LINKS, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung, false, "winkelRaus", Qo);
                Qo.m_rc.connect(obj3, obj4, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Qo.m_rc.connect(obj4, randRechts, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
        }

        /// <summary>
        /// A configured double socket becomes its right-hand variant. With flat-connected
        /// circulation the circulation-connection tee replaces it for the first hot-water object on
        /// the left, the last on the right, or the first left-side one when both sides are used.
        /// This case test must match IsAnbindungZirkulation.
        /// </summary>
        private ImageSubType GetTeeImageSubType()
        {
            ImageSubType imageSubType = Qo.m_propDataTW.m_TeeTWW == ImageSubType.TWW_DoppelDose ? ImageSubType.TWW_DoppelDose_Rechts : Qo.m_propDataTW.m_TeeTWW;
            if (Qo.m_propDataTW.m_bCircType != CircType.FlatConnected)
            {
                return imageSubType;
            }
            switch (Qo.PwhLocation)
            {
                case PwhLocation.Left:
                    if (Qo.IsFirstPwh)
                    {
                        return ImageSubType.TWW_AnbindungZirkulationR;
                    }
                    break;
                case PwhLocation.Right:
                    if (Qo.IsLastPwh)
                    {
                        return ImageSubType.TWW_AnbindungZirkulationR;
                    }
                    break;
                case PwhLocation.Both:
                    if (Qo.IsLeftSide && Qo.IsFirstPwh)
                    {
                        return ImageSubType.TWW_AnbindungZirkulationR;
                    }
                    break;
            }

            return imageSubType;
        }

        private bool IsAnbindungZirkulation()
        {
            if (Qo.m_propDataTW.m_bCircType != CircType.FlatConnected)
            {
                return false;
            }
            switch (Qo.PwhLocation)
            {
                case PwhLocation.Left:
                    if (Qo.IsFirstPwh)
                    {
                        return true;
                    }
                    break;
                case PwhLocation.Right:
                    if (Qo.IsLastPwh)
                    {
                        return true;
                    }
                    break;
                case PwhLocation.Both:
                    if (Qo.IsLeftSide && Qo.IsFirstPwh)
                    {
                        return true;
                    }
                    break;
            }

            return false;
        }

        /// <summary>
        /// Takes the medium from the left edge and draws an angle on the distribution row at the
        /// connection column, then a tee at row höheVerbraucher + 1 that is always TWW. In the
        /// circulation-connection case with a TWZ edge, the incoming pipe ends at a separate TWZ
        /// end piece in the same cell instead of reaching the tee.
        /// </summary>
        private void DurchschleifenLinks(Q_RasterObj_Consumer verbraucher, Q_RasterObj_Interface randLinks, Q_RasterObj_Interface randRechts, Q_RasterObj_Interface randRingLinks, int höheVerteilung, int höheVerbraucher)
        {
            this.SetCurrentMedium(randLinks);
            Q_RasterObj_Angle obj1 = Qo.m_rc.setRaster_Angle(this._varWinkel, this._varMedium, 0, Angle.LINKS, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerteilung, false, "winkelRein", Qo);
            Qo.m_rc.connectWithSection(randLinks, obj1, this._varRohr, this._varMedium, 0, Qo.m_sectionData2);
            Q_RasterObj_T obj2 = Qo.m_rc.setRaster_T(this.GetTeeImageSubType(), Medium.TWW, 0, Angle.UNTEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher + 1, false, "durchschleiftstückLinks", Qo);
            Q_RasterObj_ArmatureEnd obj3;
            if (this.IsAnbindungZirkulation() && this._varMedium == Medium.TWZ)
            {
                obj3 = Qo.m_rc.setRaster_ArmatureEnd(this.GetTeeImageSubType(), this._varMedium, 0, Angle.UNTEN, Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher + 1, false, "durchschleiftstückZ", Qo);
                Qo.m_rc.connect(obj1, obj3, this._varRohr, this._varMedium, 0);
            }
            else
            {
                Qo.m_rc.connect(obj1, obj2, this._varRohr, this._varMedium, 0);
            }
            Qo.m_rc.connect(obj2, verbraucher, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // The last hot-water consumer of a ring closes the ring. Otherwise the tee's outlet
            // goes to an angle one column right, rises to the distribution row and continues to
            // the right edge.
            if (this.IsLastConsumerInRingPwh())
            {
                this.ErstelleRingLinksPwh(randRingLinks, höheVerteilung, höheVerbraucher);
            }
            else
            {
                Q_RasterObj_Angle obj4 = Qo.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerbraucher + 1, false, "winkelNachLinksUnten", Qo);
                Qo.m_rc.connect(obj2, obj4, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Q_RasterObj_Angle obj5 = Qo.m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.OBEN, PosX.posLeft, Qo.VerbraucherPwhAnschluss.m_PosXIndex + 1, true, PosY.posBottom, höheVerteilung, false, "winkelRaus", Qo);
                Qo.m_rc.connect(obj4, obj5, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                Qo.m_rc.connect(obj5, randRechts, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
        }
    }

    /// <summary>
    /// Base for connection strategies: holds the object whose raster is drawn and the last-consumer
    /// tests that the strategies share.
    /// </summary>
    public abstract class VerbindungsStrategie
    {
        protected Quader_Object_TW_Ex Qo;

        protected VerbindungsStrategie(Quader_Object_TW_Ex qo)
        {
            Qo = qo;
        }

        /// <summary>
        /// True when Qo.LastMediumFlag includes TWW.
        /// </summary>
        protected bool IsLastConsumerPwh() => Qo.hasMedium(Qo.LastMediumFlag, Medium.TWW);

        protected bool IsLastConsumerPwc() => Qo.hasMedium(Qo.LastMediumFlag, Medium.TWK);

        protected bool IsLastConsumerInRingPwc()
        {
            return Qo.IsRingleitungPwc() && IsLastConsumerPwc();
        }

        /// <summary>
        /// True only when the object has a hot-water ring line and its last-medium flag includes
        /// TWW. Callers use this to decide whether to close the ring.
        /// </summary>
        protected bool IsLastConsumerInRingPwh()
        {
            return Qo.IsRingleitungPwh() && IsLastConsumerPwh();
        }
    }
}
