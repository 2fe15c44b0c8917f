/*
 * Builds the raster layout of a branch block that carries three pipe lines, TWK, TWW and TWZ,
 * using the DlgWizard_PropTW_Data passed in through SetPropData. Assemble first decides whether
 * the bypass is shown and then hands off to AS1 or AS2 depending on the circulation type. Both
 * follow the same pattern: set minimum widths, return early on the width-only pass, and otherwise
 * fill a fresh Q_RasterContainer. Each line gets an interface at the left edge, a T piece, and
 * either an exit at the right edge or a bypass end, plus a downward drop through the strand
 * armature to an interface on the next row. m_bLast adds an extra armature or the bypass pieces on
 * the last block. AS2 differs from AS1 by moving every row one step and inserting inliner start
 * pieces into the TWW and TWZ drops.
 */
using System;

namespace Talrovel.Core.Schemagenerator
{
    class Quader_Branch_TW : Quader_Branch
    {
        /// <summary>
        /// Set only by SetPropData, and every Assemble path reads it, so SetPropData must run
        /// first; otherwise the first access in Assemble throws a NullReferenceException once
        /// TestAssemble passes. AS1 and AS2 may also write m_StrandArmaTWZ back into this object.
        /// </summary>
        private DlgWizard_PropTW_Data m_propDataTW;

        /// <summary>
        /// Recomputed on each Assemble before AS1 or AS2 runs. Both read it only inside their
        /// m_bLast branches, so it changes the drawing only on the last block.
        /// </summary>
        private bool m_bShowBypas;

        public Quader_Branch_TW(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        {
        }

        /// <summary>
        /// The explicit cast throws InvalidCastException for any other DlgWizard_Prop_Data_Base
        /// subtype; a null argument passes the cast and leaves the field null.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            m_propDataTW = (DlgWizard_PropTW_Data)data;
        }

        /// <summary>
        /// Every path returns false, whether TestAssemble stops it or AS1/AS2 run; the outcome is
        /// carried only by m_rc and the minimum widths set in AS1/AS2.
        /// </summary>
        public override bool Assemble()         // gibt false zurueck nach Quaderbreite-Span falls beendet
        {
            if (!TestAssemble())
                return false;

            // The bypass needs all three conditions: m_bBypass is set, hasMedium finds TWW in
            // m_lastMediumFlag, and the circulation type is not StrandConnected. For example,
            // m_bBypass true with CircType.StrandConnected still gives false.
            if ((m_propDataTW.m_bBypass) && (hasMedium(m_lastMediumFlag, Medium.TWW)) && (m_propDataTW.m_bCircType != CircType.StrandConnected))
                m_bShowBypas = true;
            else
                m_bShowBypas = false;

            // Inliner and UseCircTWW_IL both take the AS2 layout with the extra inliner row; every
            // other CircType value, StrandConnected included, uses AS1.
            if ((m_propDataTW.m_bCircType == CircType.Inliner) || (m_propDataTW.m_bCircType == CircType.UseCircTWW_IL))
                AS2();
            else
                AS1();

            return false;
        }


        private void AS1()
        {
            // Each strand armature points one way unless it is the matching Ventil_Entleerung
            // type, which flips it. TW and TWW default to UNTEN and TWZ defaults to OBEN, so with
            // all three set to Entleerung the result is OBEN, OBEN, UNTEN.
            Angle directionTW, directionTWW, directionTWZ;

            if (m_propDataTW.m_StrandArmaTW != ImageSubType.TW_Ventil_Entleerung)
                directionTW = Angle.UNTEN;
            else
                directionTW = Angle.OBEN;
            if (m_propDataTW.m_StrandArmaTWW != ImageSubType.TWW_Ventil_Entleerung)
                directionTWW = Angle.UNTEN;
            else
                directionTWW = Angle.OBEN;
            if (m_propDataTW.m_StrandArmaTWZ != ImageSubType.TWZ_Ventil_Entleerung)
                directionTWZ = Angle.OBEN;
            else
                directionTWZ = Angle.UNTEN;

            // Minimum widths are recorded even on the width-only pass. When
            // m_bOnlyInitQuaderWidthMinWhileAssemble is set, the method stops here and m_rc keeps
            // whatever it held before.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)     // Quaderminwidth setzen und if rueckgabe
                return;

            // A new container is created on each full pass, sized from the block height and the
            // left and right widths, so nothing from an earlier Assemble call survives in m_rc.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // One full-width background line on the bottom row, independent of the three pipe rows
            // above it.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);


            // Schacht
            Q_RasterObj_Base z, e, a, t, c, q, x, y;
            // TW
            z = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3, false, false, this);
            // z is the left-edge interface and e the T piece at posRight 1 on row offset 3. These
            // locals are reassigned in each of the three line sections, so each section must
            // finish its connects before the next one overwrites them.
            e = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 1, true, PosY.posTop, 3, false, this);

            // On the last block an extra TW_Rohr armature at posCenter splits the run from z to e
            // into two connected segments; otherwise z is wired straight to e.
            if (m_bLast)
            {
                x = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posTop, 3, true, this);
                m_rc.connect(z, x, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(x, e, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {
                m_rc.connect(z, e, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            // The right-edge interface continues the TWK row past the T piece in every case,
            // unlike the TWW and TWZ rows, where the bypass replaces it.
            y = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3, false, false, this);
            m_rc.connect(e, y, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // The drop leaves the T downward: first the strand armature on row offset 0 in
            // directionTW, then an OBEN interface on the next row in the same column, posRight 1.
            t = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTW, Medium.TWK, 0, directionTW, PosX.posRight, 1, true, PosY.posTop, 0, true, this);
            m_rc.connect(e, t, ImageSubType.TW_Rohr, Medium.TWK, 0);
            q = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(t, q, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // TWW
            z = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2, false, false, this);
            // The TWW T piece sits at posCenter 0, between the TWK drop at posRight 1 and the TWZ
            // drop at posLeft 1, so the three drops use separate columns.
            e = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, 2, false, this);
            if (m_bLast)
            {
                // With the bypass, the TWW run ends at an angle at posRight 4 instead of a
                // right-edge interface. It turns OBEN through a second angle on the TWZ row offset
                // 1 and ends at a ZirkBypass end at posRight 3.
                if(m_bShowBypas)
                {
                    m_rc.connect(z, e, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    Q_RasterObj_Base aa = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 4, true, PosY.posTop, 2, true, "roAng1", this);
                    m_rc.connect(e, aa, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    Q_RasterObj_Base bb = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posRight, 4, true, PosY.posTop, 1, true, "roAng2", this);
                    m_rc.connect(aa, bb, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    x = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkBypass, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 3, true, PosY.posTop, 1, true, this);
                    m_rc.connect(bb, x, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else
                {
                    // Without the bypass, the last block gets the same split as the TWK row, but
                    // the extra armature sits at posLeft 1 instead of posCenter.
                    x = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1, true, PosY.posTop, 2, true, this);
                    m_rc.connect(z, x, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(x, e, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    y = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, false, false, this);
                    m_rc.connect(e, y, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                m_rc.connect(z, e, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                y = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2, false, false, this);
                m_rc.connect(e, y, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            // The TWW drop uses directionTWW and exits through an OBEN interface on the next row
            // at posCenter.
            a = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTWW, Medium.TWW, 0, directionTWW, PosX.posCenter, 0, true, PosY.posTop, 0, true, this);
            m_rc.connect(e, a, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            q = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(a, q, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // TWZ
            z = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 1, false, false, this);
            // The TWZ T piece sits at posLeft 1 on row offset 1, the row the TWW bypass angle
            // turns into.
            e = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 1, true, PosY.posTop, 1, false, this);
            if (m_bLast)
            {
                // With the bypass, the TWZ run passes a StrangRegulationsVentil at posRight 2 and
                // ends at a ZirkBypass end at posRight 3 instead of reaching the right edge.
                if(m_bShowBypas)
                {
                    m_rc.connect(z, e, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    Q_RasterObj_Base w = m_rc.setRaster_Armature(ImageSubType.TWZ_StrangRegulationsVentil, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, PosY.posTop, 1, true, this);
                    m_rc.connect(e, w, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    Q_RasterObj_Base v = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkBypass, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 3, true, PosY.posTop, 1, true, this);
                    m_rc.connect(w, v, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else
                {
                    // Here the extra armature sits at posLeft 2, one column beyond the T piece at
                    // posLeft 1.
                    x = m_rc.setRaster_Armature(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posTop, 1, true, this);
                    m_rc.connect(z, x, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    m_rc.connect(x, e, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    y = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1, false, false, this);
                    m_rc.connect(e, y, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
            }
            else
            {
                m_rc.connect(z, e, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                y = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(e, y, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }

            // On the last block with m_bLastStrandArm set, a StrangStockwerksVentil or
            // StrangRegAutoVentil is replaced by StrangRegulationsVentil. The write goes into the
            // prop data object itself, so later readers of it see the new value. directionTWZ was
            // computed from the old value, but neither the old nor the new value is
            // TWZ_Ventil_Entleerung, so it stays OBEN.
            if (m_bLast && m_propDataTW.m_bLastStrandArm)
            {
                if(m_propDataTW.m_StrandArmaTWZ == ImageSubType.TWZ_StrangStockwerksVentil || m_propDataTW.m_StrandArmaTWZ == ImageSubType.TWZ_StrangRegAutoVentil)
                    m_propDataTW.m_StrandArmaTWZ = ImageSubType.TWZ_StrangRegulationsVentil;
            }

            // The TWZ armature and its next-row interface share the column posLeft 1.
            c = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTWZ, Medium.TWZ, 0, directionTWZ, PosX.posLeft, 1, true, PosY.posTop, 0, true, this);
            m_rc.connect(e, c, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            q = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.OBEN, PosX.posLeft, 1, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(c, q, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        }


        /// <summary>
        /// Same structure as AS1, but every posTop row offset is raised by bb = 1. The TWW and TWZ
        /// drops also gain pieces on offset bb - 1 = 0 before their next-row interfaces.
        /// </summary>
        private void AS2()
        {
            Angle directionTW, directionTWW, directionTWZ;

            if (m_propDataTW.m_StrandArmaTW != ImageSubType.TW_Ventil_Entleerung)
                directionTW = Angle.UNTEN;
            else
                directionTW = Angle.OBEN;
            if (m_propDataTW.m_StrandArmaTWW != ImageSubType.TWW_Ventil_Entleerung)
                directionTWW = Angle.UNTEN;
            else
                directionTWW = Angle.OBEN;
            if (m_propDataTW.m_StrandArmaTWZ != ImageSubType.TWZ_Ventil_Entleerung)
                directionTWZ = Angle.OBEN;
            else
                directionTWZ = Angle.UNTEN;

            // Uses the same widths 3, 3, 2 as AS1, so switching the CircType does not change the
            // block's minimum widths.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)     // Quaderminwidth setzen und if rueckgabe
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // Schacht
            Q_RasterObj_Base obA, obB, obC, obD, obE, obF, obG, obH, obI,  obJ, obK;
            // bb = 1 turns the line offsets 3, 2, 1 into 4, 3, 2 and the armature row 0 into 1,
            // which leaves offset 0 free for the inliner pieces.
            int bb = 1;
            obA = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 3 + bb, false, false, this);
            obB = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS, PosX.posRight, 1, true, PosY.posTop, 3 + bb, false, this);

            if (m_bLast)
            {
                obK = m_rc.setRaster_Armature(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posTop, 3 + bb, true, this);
                m_rc.connect(obA, obK, ImageSubType.TW_Rohr, Medium.TWK, 0);
                m_rc.connect(obK, obB, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {
                m_rc.connect(obA, obB, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            obJ = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 3 + bb, false, false, this);
            m_rc.connect(obB, obJ, ImageSubType.TW_Rohr, Medium.TWK, 0);
            // The TW strand armature sits on offset bb, which is 1. Unlike TWW and TWZ, the TW
            // drop has no inliner piece and goes straight to the next-row interface.
            obC = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTW, Medium.TWK, 0, directionTW, PosX.posRight, 1, true, PosY.posTop, bb, true, this);
            m_rc.connect(obB, obC, ImageSubType.TW_Rohr, Medium.TWK, 0);
            obD = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(obC, obD, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // TWW
            obA = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 2 + bb, false, false, this);
            obB = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.LINKS, PosX.posCenter, 0, true, PosY.posTop, 2 + bb, false, this);
            if (m_bLast)
            {
                if (m_bShowBypas)
                {
                    m_rc.connect(obA, obB, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    // Bypass routing is the same as in AS1, with the two angles on rows 2 + bb and
                    // 1 + bb.
                    Q_RasterObj_Base uu = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.RECHTS, PosX.posRight, 4, true, PosY.posTop, 2 + bb, true, "roAng1", this);
                    m_rc.connect(obB, uu, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    Q_RasterObj_Base rr = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posRight, 4, true, PosY.posTop, 1 + bb, true, "roAng2", this);
                    m_rc.connect(uu, rr, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    obK = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkBypass, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 3, true, PosY.posTop, 1 + bb, true, this);
                    m_rc.connect(rr, obK, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else
                {
                    obK = m_rc.setRaster_Armature(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posLeft, 1, true, PosY.posTop, 2 + bb, true, this);
                    m_rc.connect(obA, obK, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    m_rc.connect(obK, obB, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    obJ = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2 + bb, false, false, this);
                    m_rc.connect(obB, obJ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                m_rc.connect(obA, obB, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                obJ = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 2 + bb, false, false, this);
                m_rc.connect(obB, obJ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }

            obI = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTWW, Medium.TWW, 0, directionTWW, PosX.posCenter, 0, true, PosY.posTop, bb, true, this);
            m_rc.connect(obB, obI, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            // The ZirkInlinerAnfang armature, pointing UNTEN on offset bb - 1 = 0, sits between
            // the strand armature and the next-row interface, so the TWW drop has one more piece
            // than in AS1.
            obE = m_rc.setRaster_Armature(ImageSubType.TWW_ZirkInlinerAnfang, Medium.TWW, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, bb - 1, true, this);
            m_rc.connect(obI, obE, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            obD = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(obE, obD, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // TWZ
            obA = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, PosY.posTop, 1 + bb, false, false, this);
            obB = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 1, true, PosY.posTop, 1 + bb, false, this);
            if (m_bLast)
            {
                if (m_bShowBypas)
                {
                    m_rc.connect(obA, obB, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    Q_RasterObj_Base ee = m_rc.setRaster_Armature(ImageSubType.TWZ_StrangRegulationsVentil, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 2, true, PosY.posTop, 1 + bb, true, this);
                    m_rc.connect(obB, ee, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    Q_RasterObj_Base ff = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_ZirkBypass, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, 3, true, PosY.posTop, 1 + bb, true, this);
                    m_rc.connect(ee, ff, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
                else
                {
                    obK = m_rc.setRaster_Armature(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true, PosY.posTop, 1 + bb, true, this);
                    m_rc.connect(obA, obK, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    m_rc.connect(obK, obB, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    obJ = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1 + bb, false, false, this);
                    m_rc.connect(obB, obJ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                }
            }
            else
            {
                m_rc.connect(obA, obB, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                obJ = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.RECHTS, PosX.posRightMax, 0, true, PosY.posTop, 1 + bb, false, false, this);
                m_rc.connect(obB, obJ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            // Same armature substitution as in AS1, again written back into the prop data object.
            if (m_bLast && m_propDataTW.m_bLastStrandArm)
            {
                if (m_propDataTW.m_StrandArmaTWZ == ImageSubType.TWZ_StrangStockwerksVentil || m_propDataTW.m_StrandArmaTWZ == ImageSubType.TWZ_StrangRegAutoVentil)
                    m_propDataTW.m_StrandArmaTWZ = ImageSubType.TWZ_StrangRegulationsVentil;
            }
            obF = m_rc.setRaster_Armature(m_propDataTW.m_StrandArmaTWZ, Medium.TWZ, 0, directionTWZ, PosX.posLeft, 1, true, PosY.posTop, bb, true, this);
            m_rc.connect(obB, obF, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            // The TWZ drop turns at an angle on offset 0 at posLeft 1 and runs to a
            // ZirkInlinerAnfang angle at posCenter. It then leaves through the next-row interface
            // at posCenter, the same column the TWW drop exits from.
            obG = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 1, true, PosY.posTop, bb - 1, true, "roAng1", this);
            m_rc.connect(obF, obG, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            obH = m_rc.setRaster_Angle(ImageSubType.TWZ_ZirkInlinerAnfang, Medium.TWZ, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, bb - 1, true, "roAng2", this);
            m_rc.connect(obG, obH, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            obD = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            m_rc.connect(obH, obD, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        }

    }   // end class
}   // end namespace
