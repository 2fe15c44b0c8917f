/*
 * Builds the raster layout of one floor block for two kinds of riser. Quader_Strand_HZ places a
 * heating flow riser and a return riser, and Quader_Strand_NG places a single gas riser. Each
 * class gets its wizard data through SetPropData, which must run before Assemble, because Assemble
 * reads the chosen allocation and the only-connection flag from that data. Assemble checks
 * TestAssemble and then picks a private layout routine by allocation; for gas it also checks
 * whether this is the last block. Every routine first records minimum widths and may stop there.
 * Otherwise it creates a fresh Q_RasterContainer, lays the floor slab, places the riser parts and
 * both side branches, and joins them with connect in placement order.
 */
using Talrovel.Core.BauteilLibrary;


namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Heating riser block: the flow and return risers each get a cross at the chosen height, with
    /// branches or stubs to both outer edges.
    /// </summary>
    class Quader_Strand_HZ : Quader_Strand
    {
        /// <summary>
        /// Set only by SetPropData and null until then, so calling Assemble first throws a
        /// NullReferenceException.
        /// </summary>
        private DlgWizard_PropHZ_Data m_propDataHZ;

        public Quader_Strand_HZ(Quader_Base prevQuader, bool bLast, bool bIsRoof, int nMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag) :
            base(prevQuader, bLast, bIsRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nMediumFlagLeft, nMediumFlagRight, nCommonFlag)
        {
        }

        /// <summary>
        /// The cast throws InvalidCastException for wizard data of any other type, so only heating
        /// data may be passed in.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            m_propDataHZ = (DlgWizard_PropHZ_Data)data;
        }

        public override bool Assemble()
        {
            // When TestAssemble rejects the block, nothing is laid out and false is returned.
            if (!TestAssemble())
                return false;

            Allocation theSelectedAllocation = m_propDataHZ.m_Allocation;
            // Top uses index 1 for the flow cross and 2 for the return cross, and bottom uses 1
            // and 0. Within either allocation, the two crosses therefore never get the same index.
            switch (theSelectedAllocation)
            {
                case Allocation.allocTop:
                    AS1(PosY.posTop, 1, 2);
                    return true;
                case Allocation.allocBottom:
                    AS1(PosY.posBottom, 1, 0);
                    return true;
            } //switch (theSelectedAllocation)
            // Any allocation other than top or bottom builds nothing and reports false.
            return false;
        }

        /// <summary>
        /// Lays out both heating risers at vertical position varPosY, with indexVL and indexRL as
        /// the index given to the flow and return cross there.
        /// </summary>
        private void AS1(PosY varPosY, int indexVL, int indexRL)
        {
            // Minimum widths are registered before the flag test, so a width-only pass still
            // reports them without building any raster.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            // A new container replaces any earlier one in m_rc, so a repeated call rebuilds the
            // block rather than adding to it.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Grundplatte reinsetzen
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // ---- erster Teil (unten) ----
            // Steigrohr VL einfügen
            Q_RasterObj_Base ro1, ro2;
            // The flow riser enters from the previous block at posPrev index 1 in the centre
            // column. The cross then splits it, and the top interface carries it on, so one riser
            // runs from bottom to top through the cross.
            Q_RasterObj_Base ro0 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posPrev, 1, true, false, this);
            ro1 = m_rc.setRaster_Cross(ImageSubType.VL_Kreuzstueck, Medium.HZV, 0, Angle.OBEN, PosX.posCenter, 0, true, varPosY, indexVL, true, this);
            // connect joins two objects that are already placed, so each call must come after both
            // of its ends exist.
            m_rc.connect(ro0, ro1, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
            // Steigrohr fertig
            ro2 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posTop, 0, true, false, this);
            m_rc.connect(ro1, ro2, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);

            Q_RasterObj_Base ro3, ro4, ro5, ro6;
            // Full mode runs pipe interfaces out to the outermost column on each side.
            // Only-connection mode ends each side in a Teilprojekt armature stub instead, turned
            // opposite to its side: LINKS on the right and RECHTS on the left.
            if (!m_propDataHZ.m_bOnlyConnection)
            {
                // rechte HZ VL einfügen
                ro3 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.RECHTS, PosX.posRightMax, 0, true, varPosY, indexVL, true, false, this);
                m_rc.connect(ro1, ro3, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                // rechte HZ VL fertig

                // linke HZ VL einfügen
                ro4 = m_rc.setRaster_Interface(ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0, Angle.LINKS, PosX.posLeftMax, 0, true, varPosY, indexVL, true, false, this);
                m_rc.connect(ro1, ro4, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                // linke HZ VL fertig
            }
            else
            {
                // rechte HZ VL einfügen
                ro5 = m_rc.setRaster_ArmatureEnd(ImageSubType.VL_Teilprojekt, Medium.HZV, 0, Angle.LINKS, PosX.posRightMax, 0, true, varPosY, indexVL, true, this);
                m_rc.connect(ro1, ro5, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                // rechte HZ VL fertig

                // linke HZ VL einfügen
                ro6 = m_rc.setRaster_ArmatureEnd(ImageSubType.VL_Teilprojekt, Medium.HZV, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, varPosY, indexVL, true, this);
                m_rc.connect(ro1, ro6, ImageSubType.VL_Rohr_Verbraucherkreis, Medium.HZV, 0);
                // linke HZ VL fertig
            }

            // ---- zweiter Teil (oben) ----
            // Steigrohr RL einfügen
            ro0 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posPrev, 1, true, false, this);
            // The return riser repeats the flow pattern one step right of centre (posRight, offset
            // 1), with its own cross index. ro0 to ro2 are reused here, and the flow parts stay in
            // the container.
            ro1 = m_rc.setRaster_Cross(ImageSubType.RL_Kreuzstueck, Medium.HZR, 0, Angle.OBEN, PosX.posRight, 1, true, varPosY, indexRL, true, this);
            m_rc.connect(ro0, ro1, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
            // Steigrohr fertig
            ro2 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.OBEN, PosX.posRight, 1, true, PosY.posTop, 0, true, false, this);
            m_rc.connect(ro1, ro2, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
            // The same full-or-stub choice is made for the return branches, using indexRL so that
            // they meet the return cross.
            if (!m_propDataHZ.m_bOnlyConnection)
            {
                // rechte HZ RL einfügen
                ro3 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.RECHTS, PosX.posRightMax, 0, true, varPosY, indexRL, true, false, this);
                m_rc.connect(ro1, ro3, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                // rechte HZ RL fertig

                // linke HZ RL einfügen
                ro4 = m_rc.setRaster_Interface(ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0, Angle.LINKS, PosX.posLeftMax, 0, true, varPosY, indexRL, true, false, this);
                m_rc.connect(ro1, ro4, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                // linke HZ RL fertig
            }
            else
            {
                // rechte HZ RL einfügen
                ro5 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_Teilprojekt, Medium.HZR, 0, Angle.LINKS, PosX.posRightMax, 0, true, varPosY, indexRL, true, this);
                m_rc.connect(ro1, ro5, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                // rechte HZ RL fertig

                // linke HZ RL einfügen
                ro6 = m_rc.setRaster_ArmatureEnd(ImageSubType.RL_Teilprojekt, Medium.HZR, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, varPosY, indexRL, true, this);
                m_rc.connect(ro1, ro6, ImageSubType.RL_Rohr_Verbraucherkreis, Medium.HZR, 0);
                // linke HZ RL fertig
            }

            return;
        }

    }

    /// <summary>
    /// Gas riser block: a single riser with a cross in every block except the last one, where the
    /// riser ends in a T-branch.
    /// </summary>
    class Quader_Strand_NG : Quader_Strand
    {
        private DlgWizard_PropNG_Data m_propDataNG;

        public Quader_Strand_NG(Quader_Base prevQuader, bool bLast, bool bIsRoof, int nMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag) :
            base(prevQuader, bLast, bIsRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nMediumFlagLeft, nMediumFlagRight, nCommonFlag)
        {
        }

        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // The cast throws InvalidCastException unless gas wizard data is passed.
            m_propDataNG = (DlgWizard_PropNG_Data)data;
        }

        public override bool Assemble()
        {
            if (!TestAssemble())
                return false;

            Allocation theSelectedAllocation = m_propDataNG.m_Allocation;
            switch (theSelectedAllocation)
            {
                case Allocation.allocTop:
                    // The last block gets AS2, whose riser stops at the branch. All other blocks
                    // get AS1, which carries the riser upward through posNext.
                    if (m_bLast)
                        AS2(PosY.posTop);
                    else
                        AS1(PosY.posTop);
                    return true;
                case Allocation.allocBottom:
                    if (m_bLast)
                        AS2(PosY.posBottom);
                    else
                        AS1(PosY.posBottom);
                    return true;
            } //switch (theSelectedAllocation)
            // Allocations other than top and bottom produce no layout and return false.
            return false;
        }

        private void AS1(PosY varPosY)
        {
            // As with the heating block, the widths are recorded even when the flag stops the
            // layout right after.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Grundplatte reinsetzen
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // ---- erster Teil (links) ----
            // NGG Steigrohr einfügen
            Q_RasterObj_Base ro1, ro2, ro3;
            // Unlike the heating riser, the gas riser starts at posBottom index 0 of this block.
            // It leaves through posNext index 1 towards the block above.
            Q_RasterObj_Base ro0 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
            ro1 = m_rc.setRaster_Cross(ImageSubType.NG_Kreuz, Medium.NGG, 0, Angle.UNTEN, PosX.posCenter, 0, true, varPosY, 1, true, this);
            m_rc.connect(ro0, ro1, ImageSubType.NG_Rohr, Medium.NGG, 0);
            ro2 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posNext, 1, true, false, this);
            // The riser is connected in two pieces, below and above the cross, so both pieces meet
            // at ro1.
            m_rc.connect(ro1, ro2, ImageSubType.NG_Rohr, Medium.NGG, 0);
            // NGG Steigrohr fertig
            if (!m_propDataNG.m_bOnlyConnection)
            {
                // NGG Teil links einfügen
                ro3 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true, varPosY, 1, true, false, this);
                // ro3 is reassigned for the right side only after the left side has been
                // connected, so each connect still links the intended pair.
                m_rc.connect(ro1, ro3, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil links fertig

                // NGG Teil rechts einfügen
                ro3 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.RECHTS, PosX.posRightMax, 0, true, varPosY, 1, true, false, this);
                m_rc.connect(ro1, ro3, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil rechts fertig
            }
            else
            {
                // NGG Teil einfügen
                ro3 = m_rc.setRaster_ArmatureEnd(ImageSubType.NG_Anschlussteil, Medium.NGG, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, varPosY, 1, true, this);
                // In only-connection mode each side gets an Anschlussteil stub, with its angle
                // opposite to its side: RECHTS on the left and LINKS on the right.
                m_rc.connect(ro1, ro3, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil fertig

                // NGG Teil rechts einfügen
                ro3 = m_rc.setRaster_ArmatureEnd(ImageSubType.NG_Anschlussteil, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true, varPosY, 1, true, this);
                m_rc.connect(ro1, ro3, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil rechts fertig
            }
            return;
        }

        /// <summary>
        /// Layout for the last block: the riser rises from the bottom to a T-branch and ends there.
        /// </summary>
        private void AS2(PosY varPosY)
        {
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);

            // Grundplatte reinsetzen
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);

            // ---- erster Teil (links) ----
            // NGG Steigrohr einfügen
            Q_RasterObj_Base ro1, ro2;
            Q_RasterObj_Base ro0 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.OBEN, PosX.posCenter, 0, true, PosY.posBottom, 0, true, false, this);
            // A T-branch turned RECHTS takes the place of the cross. No upward interface follows,
            // so nothing leads on to a block above.
            ro1 = m_rc.setRaster_T(ImageSubType.NG_Abzweig, Medium.NGG, 0, Angle.RECHTS, PosX.posCenter, 0, true, varPosY, 1, true, this);
            m_rc.connect(ro0, ro1, ImageSubType.NG_Rohr, Medium.NGG, 0);
            // NGG Steigrohr fertig
            if (!m_propDataNG.m_bOnlyConnection)
            {
                // NGG Teil links einfügen
                ro2 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.LINKS, PosX.posLeftMax, 0, true, varPosY, 1, true, false, this);
                m_rc.connect(ro1, ro2, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil links fertig

                // NGG Teil rechts einfügen
                ro2 = m_rc.setRaster_Interface(ImageSubType.NG_Rohr, Medium.NGG, 0, Angle.RECHTS, PosX.posRightMax, 0, true, varPosY, 1, true, false, this);
                m_rc.connect(ro1, ro2, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil rechts fertig
            }
            else
            {
                // NGG Teil einfügen
                ro2 = m_rc.setRaster_ArmatureEnd(ImageSubType.NG_Anschlussteil, Medium.NGG, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, varPosY, 1, true, this);
                // The side stubs are placed and connected to the T-branch exactly as in AS1.
                m_rc.connect(ro1, ro2, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil fertig

                // NGG Teil rechts einfügen
                ro2 = m_rc.setRaster_ArmatureEnd(ImageSubType.NG_Anschlussteil, Medium.NGG, 0, Angle.LINKS, PosX.posRightMax, 0, true, varPosY, 1, true, this);
                m_rc.connect(ro1, ro2, ImageSubType.NG_Rohr, Medium.NGG, 0);
                // NGG Teil rechts fertig
            }
            return;
        }
    }

}
