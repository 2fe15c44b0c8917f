/*
 * Builds the raster for a consumer whose Pwc and Pwh lines are thermally decoupled.
 * AssembleGeschossLinien creates the raster container and the floor line, and
 * SetzeRandVerbindungen places the edge interfaces at the outer left and right columns.
 * AssemblePwc and AssemblePwh then either draw the consumer symbol and pass it, with those
 * interfaces, to DurchgeschliffenPwc or DurchgeschliffenPwh, or join the edges straight through
 * when the symbol lacks that connection. The medium and pipe fields carry the TWW or TWZ choice
 * from SetzeRandVerbindungen to the no-consumer Pwh branch, so the base class call order matters.
 */
using Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien.VerbindungsStrategien;

namespace Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien
{
    public class ThermischeEntkopplungVerbraucherAnbindung : QuaderObjectAnbindungsStrategie
    {
        /// <summary>
        /// Raster rows of the distribution lines, counted from the bottom: Pwc runs in row 1 and
        /// Pwh in row 8. The Pwh ring interfaces sit one row higher at 9, while the Pwc ring
        /// interfaces use row 0.
        /// </summary>
        private const int PwcVerteilungY = 1, PwhVerteilungY = 8;

        /// <summary>
        /// Every edge defaults to TWW. SetzeRandVerbindungen resets all eight fields before
        /// applying the FlatConnected exceptions, so values from an earlier call never carry over.
        /// </summary>
        private Medium _varMediumLinks = Medium.TWW;
        private Medium _varMediumLinksRing = Medium.TWW;
        private Medium _varMediumRechts = Medium.TWW;
        private Medium _varMediumRechtsRing = Medium.TWW;
        private ImageSubType _varRohrLinks = ImageSubType.TWW_Rohr;
        private ImageSubType _varRohrLinksRing = ImageSubType.TWW_Rohr;
        private ImageSubType _varRohrRechts = ImageSubType.TWW_Rohr;
        private ImageSubType _varRohrRechtsRing = ImageSubType.TWW_Rohr;

        public ThermischeEntkopplungVerbraucherAnbindung(Quader_Object_TW_Ex qo) : base(qo)
        {
            qo.HelpString = nameof(ThermischeEntkopplungVerbraucherAnbindung);
        }

        protected override void SetQuderMinWidths()
        {
            // Symbol data is looked up by the icon type's integer value. Its left and right space
            // are passed on as the minimum widths, together with the constant 2.
            var symbolData = MyGlobals.g_SymbolData[(int)Qo.m_iconType];
            Qo.setQuderMinWidths(symbolData.m_nSpaceLeft, symbolData.m_nSpaceRight, 2);
        }

        protected override void AssembleGeschossLinien()
        {
            // The container is sized from the object's height and its left and right widths. Every
            // later step places parts through it, so this must run before SetzeRandVerbindungen.
            Qo.m_rc = new Q_RasterContainer(Qo.m_nQuaderHeight, Qo.m_nWidthL, Qo.m_nWidthR);
            // Draws the floor line across the full width, in row 0 at the bottom.
            Qo.m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, Qo);
        }

        protected override void SetzeRandVerbindungen()
        {
            // Rohre (links/rechts)
            RandLinksPwc = Qo.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0,
                true, PosY.posBottom, PwcVerteilungY, false, false, nameof(RandLinksPwc), Qo);
            RandRechtsPwc = Qo.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0,
                true, PosY.posBottom, PwcVerteilungY, false, false, nameof(RandRechtsPwc), Qo);

            // Ausnahme pwh Flächefühlung
            _varMediumRechts = Medium.TWW;
            _varRohrRechts = ImageSubType.TWW_Rohr;

            _varMediumLinks = Medium.TWW;
            _varRohrLinks = ImageSubType.TWW_Rohr;

            _varMediumRechtsRing = Medium.TWW;
            _varRohrRechtsRing = ImageSubType.TWW_Rohr;

            _varMediumLinksRing = Medium.TWW;
            _varRohrLinksRing = ImageSubType.TWW_Rohr;

            // Only FlatConnected changes media. A left-located object that is the first Pwh gets
            // TWZ on the right Pwh edge only. One before the first Pwh gets TWZ on both Pwh edges.
            // An object not on the left with PwhLocation Right gets TWZ on both ring edges
            // instead. IsFirstPwh is tested first, so when both flags hold, only the right edge
            // changes.
            if (Qo.m_propDataTW.m_bCircType == CircType.FlatConnected)
            {
                if (Qo.m_location == ObjectLocation.Left)
                {
                    if (Qo.IsFirstPwh)
                    {
                        _varMediumRechts = Medium.TWZ;
                        _varRohrRechts = ImageSubType.TWZ_Rohr;
                    }
                    else if (Qo.IsBeforeFirstPwh)
                    {
                        _varMediumRechts = Medium.TWZ;
                        _varRohrRechts = ImageSubType.TWZ_Rohr;
                        _varMediumLinks = Medium.TWZ;
                        _varRohrLinks = ImageSubType.TWZ_Rohr;
                    }
                }
                else if (Qo.PwhLocation == PwhLocation.Right)
                {
                    _varMediumRechtsRing = Medium.TWZ;
                    _varRohrRechtsRing = ImageSubType.TWZ_Rohr;
                    _varMediumLinksRing = Medium.TWZ;
                    _varRohrLinksRing = ImageSubType.TWZ_Rohr;
                }
            }

            // The Pwh edges take the media chosen just above, so that decision must come before
            // these calls.
            RandLinksPwh = Qo.m_rc.setRaster_Interface(_varRohrLinks, _varMediumLinks, 0, Angle.RECHTS,
                PosX.posLeftMax, 0, true, PosY.posBottom, PwhVerteilungY, false, false, nameof(RandLinksPwh), Qo);
            RandRechtsPwh = Qo.m_rc.setRaster_Interface(_varRohrRechts, _varMediumRechts, 0, Angle.LINKS,
                PosX.posRightMax, 0, true, PosY.posBottom, PwhVerteilungY, false, false, nameof(RandRechtsPwh), Qo);

            // Ringleitung (links/rechts)
            if (Qo.IsRingleitungPwc())
            {
                // Ring Pwc edges are created only when IsRingleitungPwc holds. Otherwise both ring
                // fields keep their previous value, which is null on a fresh strategy.
                RandLinksRingPwc = Qo.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0,
                    true, PosY.posBottom, 0, false, false, nameof(RandLinksRingPwc), Qo);
                RandRechtsRingPwc = Qo.m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                    PosY.posBottom, 0, false, false, nameof(RandRechtsRingPwc), Qo);
            }

            if (Qo.IsRingleitungPwh())
            {
                // Ring Pwh edges use the ring media, which FlatConnected with PwhLocation Right
                // turns to TWZ.
                RandLinksRingPwh = Qo.m_rc.setRaster_Interface(_varRohrLinksRing, _varMediumLinksRing, 0, Angle.RECHTS, PosX.posLeftMax,
                    0, true, PosY.posBottom, PwhVerteilungY + 1, false, false, nameof(RandLinksRingPwh), Qo);
                RandRechtsRingPwh = Qo.m_rc.setRaster_Interface(_varRohrRechtsRing, _varMediumRechtsRing, 0, Angle.LINKS, PosX.posRightMax,
                    0, true, PosY.posBottom, PwhVerteilungY + 1, false, false, nameof(RandRechtsRingPwh), Qo);
            }

            // Falls Verbraucher links vom Pwh, so müssen einige Variablen vertauscht werden
            if (Qo.m_location == ObjectLocation.Left)
            {
                // Only the interface references are swapped, not the medium fields. After the
                // swap, RandLinksPwh refers to the interface placed at posRightMax with the medium
                // chosen for the right side. Ring pairs are swapped only when they were created.
                Swap(ref RandLinksPwc, ref RandRechtsPwc);
                Swap(ref RandLinksPwh, ref RandRechtsPwh);

                if (Qo.IsRingleitungPwc())
                {
                    Swap(ref RandLinksRingPwc, ref RandRechtsRingPwc);
                }

                if (Qo.IsRingleitungPwh())
                {
                    Swap(ref RandLinksRingPwh, ref RandRechtsRingPwh);
                }
            }
        }

        private Angle GetVerbraucherRotation()
        {
            // The four listed icon types are drawn facing UNTEN; any other type faces LINKS.
            if (Qo.m_iconType == ImageType.TW28_EinzelArmatur ||
                Qo.m_iconType == ImageType.TW25_VerbraucherBelueftet ||
                Qo.m_iconType == ImageType.TW44_SpuelVentilmitBegr ||
                Qo.m_iconType == ImageType.TW45_SpuelEinheit)
            {
                return Angle.UNTEN;
            }

            return Angle.LINKS;
        }

        protected override void AssemblePwc()
        {
            // Symbol zeichnen
            if (Qo.VerbraucherPwcAnschluss != null)
            {
                // The consumer height is clamped to at least 3: an m_Height of 2 becomes 3, and 5
                // stays 5. The same value later sets the row of the tee below the consumer.
                int höheVerbraucher = Qo.VerbraucherPwcAnschluss.m_Height < 3 ? 3 : Qo.VerbraucherPwcAnschluss.m_Height;
                var verbraucher = Qo.m_rc.setRaster_Consumer(Qo.m_iconType, Medium.TWK, 0, GetVerbraucherRotation(),
                    Qo.VerbraucherPwcAnschluss.m_PosX, Qo.VerbraucherPwcAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher, true, null,
                    "verbraucher", Qo);

                // Routing to and around the consumer, including the ring, is delegated and relies
                // on the edge interfaces already set by SetzeRandVerbindungen.
                var durchgeschliffenStrategie = new DurchgeschliffenPwc(Qo);
                durchgeschliffenStrategie.Verbindeverbraucher(verbraucher, RandLinksPwc, RandRechtsPwc,
                    RandLinksRingPwc, RandRechtsRingPwc, PwcVerteilungY, höheVerbraucher);
            }
            else
            {
                // Without a Pwc connection on the symbol, the line runs straight from the left
                // edge to the right edge with m_sectionData2. The ring, if present, is joined
                // without section data.
                Qo.m_rc.connectWithSection(RandLinksPwc, RandRechtsPwc, ImageSubType.TW_Rohr, Medium.TWK, 0, Qo.m_sectionData2);
                if (Qo.IsRingleitungPwc())
                {
                    Qo.m_rc.connect(RandLinksRingPwc, RandRechtsRingPwc, ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
            }
        }

        protected override void AssemblePwh()
        {
            // Symbol zeichnen
            if (Qo.VerbraucherPwhAnschluss != null)
            {
                // Same clamping to a minimum height of 3 as for Pwc.
                int höheVerbraucher = Qo.VerbraucherPwhAnschluss.m_Height < 3 ? 3 : Qo.VerbraucherPwhAnschluss.m_Height;
                var verbraucher = Qo.m_rc.setRaster_Consumer(Qo.m_iconType, Medium.TWW, 0, GetVerbraucherRotation(),
                    Qo.VerbraucherPwhAnschluss.m_PosX, Qo.VerbraucherPwhAnschluss.m_PosXIndex, true, PosY.posBottom, höheVerbraucher, true, null,
                    "verbraucher", Qo);

                // Delegates the Pwh routing and passes row 8 as the distribution height.
                var durchgeschliffenStrategie = new DurchgeschliffenPwh(Qo);
                durchgeschliffenStrategie.Verbindeverbraucher(verbraucher, RandLinksPwh, RandRechtsPwh,
                    RandLinksRingPwh, RandRechtsRingPwh, PwhVerteilungY, höheVerbraucher);
            }
            else
            {
                // The straight Pwh line takes the right-side pipe type and medium, and the ring
                // line takes the left ring ones, as chosen for FlatConnected in
                // SetzeRandVerbindungen.
                Qo.m_rc.connectWithSection(RandLinksPwh, RandRechtsPwh, _varRohrRechts, _varMediumRechts, 0, Qo.m_sectionData2);
                if (Qo.IsRingleitungPwh())
                {
                    Qo.m_rc.connect(RandLinksRingPwh, RandRechtsRingPwh, _varRohrLinksRing, _varMediumLinksRing, 0);
                }
            }
        }

        protected override void AssemblePwhc()
        {
            // Nothing is drawn for this step, although Assemble still calls it last.
            return;
        }
    }
}
