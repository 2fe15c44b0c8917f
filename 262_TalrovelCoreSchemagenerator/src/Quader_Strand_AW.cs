/*
 * Builds the raster container for one AW strand box from wizard property data. SetPropData stores
 * the DlgWizard_PropAW_Data, and Assemble then picks one of five layout routines from the roof
 * flag, allocation, double-branch option and whether this box is the last one. Each routine first
 * records minimum widths and stops there when only widths are being collected. Otherwise it
 * creates a new Q_RasterContainer, lays a floor line and places and connects pipes, branches,
 * armatures and interfaces. Allocation top or bottom becomes nMoveDown 0 or 1, which shifts the
 * vertical anchors and offsets of most objects.
 */
namespace Talrovel.Core.Schemagenerator
{
    class Quader_Strand_AW : Quader_Strand
    {
        /// <summary>
        /// Set only by SetPropData; Assemble and every layout routine dereference it, so
        /// SetPropData must run before Assemble.
        /// </summary>
        DlgWizard_PropAW_Data m_propDataAW;
        public Quader_Strand_AW(Quader_Base prevQuader, bool bLast, bool bIsRoof, int MediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag)
            : base(prevQuader, bLast, bIsRoof, MediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nMediumFlagLeft, nMediumFlagRight, nCommonFlag)
        {
                
        }

        /// <summary>
        /// The cast throws if data is any other DlgWizard_Prop_Data_Base type, so the box never
        /// holds property data of another kind.
        /// </summary>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            m_propDataAW = (DlgWizard_PropAW_Data)data;
        }

        public override bool Assemble()
        {
            // When the base check fails, nothing is built and m_rc keeps whatever it held before.
            if (TestAssemble() == false)
                return false;
            // Roof boxes ignore m_bLast and always use AS3, passing the double-branch option so
            // AS3 can choose its interface offset.
            if (m_bIsRoof == true)
            {
                // Top maps to nMoveDown 0 and bottom to 1; any other allocation makes Assemble
                // return false without building anything.
                switch (m_propDataAW.m_Allocation)
                {
                    case Allocation.allocTop: AS3(0, m_propDataAW.m_bUseDoubleBranch); break;
                    case Allocation.allocBottom: AS3(1, m_propDataAW.m_bUseDoubleBranch); break;
                    default: return false;
                }
                return true;
            }

            // Selection for non-roof boxes: single branch uses AS1, or AS2 for the last box;
            // double branch uses AS1D, or AS2D for the last box. For example, bottom allocation
            // with double branch on the last box calls AS2D(1).
            switch (m_propDataAW.m_Allocation)
            {
                case Allocation.allocTop:
                    {
                        if (m_propDataAW.m_bUseDoubleBranch == false)
                        {
                            if (m_bLast == true)
                                AS2(0);
                            else
                                AS1(0);
                        }
                        else
                        {
                            if (m_bLast == true)
                                AS2D(0);
                            else
                                AS1D(0);

                        }
                        break;
                    }
                case Allocation.allocBottom:
                    {
                        if (m_propDataAW.m_bUseDoubleBranch == false)
                        {
                            if (m_bLast == true)
                                AS2(1);
                            else
                                AS1(1);


                        }
                        else
                        {
                            if (m_bLast == true)
                                AS2D(1);
                            else
                                AS1D(1);
                        }
                        break;
                    }
                default: return false;
            }
            return true;

        }

        /// <summary>
        /// Layout for a single-branch strand box that is not the last one. A downward T at the
        /// centre receives the upper stack from the top interface and feeds the lower part. A
        /// second, upward T sends a branch to the right through a pair of Winkel2x45 angles. Both
        /// side outlets are then either open interfaces or, when only connections are requested,
        /// end pieces that depend on the per-side object limits.
        /// </summary>
        private void AS1(int nMoveDown)
        {
            PosY moveY;
            Q_RasterObj_Base r_5;
            ImageSubType AW_PipeOrConn;
            Q_RasterObj_Base r_6;
            Q_RasterObj_Base r_7;
            Q_RasterObj_Base r_8;
            Q_RasterObj_Base r_9;
            ImageSubType AW_Branch;
            Q_RasterObj_Base r_10;
            Q_RasterObj_Base r_11;

            // moveY anchors the main branch and the side outlets. Bottom allocation (1) ties them
            // to posPrev with offset 1; top allocation (0) ties them to posBottom with offset 0.
            if (nMoveDown == 1)
                moveY = PosY.posPrev;
            else
                moveY = PosY.posBottom;

            // Always records the minimum widths, even on a width-only pass. That way the
            // surrounding layout can size the box before any raster objects exist.
            setQuderMinWidths(3, 3, 2);
            // On a width-only pass the method leaves here, so m_rc is not replaced and no objects
            // are placed.
            if (m_bOnlyInitQuaderWidthMinWhileAssemble == true)
                return;
            // A fresh container is built on every full assemble, so objects from an earlier run
            // are discarded. Its size comes from the height and widths now on the box.
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // The floor line spans the full width at the bottom row, underneath all pipe objects
            // placed afterwards.
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            HelpString = "AS1";
            //------------------------------
            // oben	
            if (m_propDataAW.m_bPipeCoupling == true)
                AW_PipeOrConn = ImageSubType.AW_Kupplung;
            else
                AW_PipeOrConn = ImageSubType.AW_RohrFL;
            // Only branch885 selects AW_Abzweig; every other Branch value falls back to
            // AW_Abzweig45.
            if (m_propDataAW.m_Branch == Branch.branch885)
                AW_Branch = ImageSubType.AW_Abzweig;
            else
                AW_Branch = ImageSubType.AW_Abzweig45;

            // The top interface offset is 3 + nMoveDown, which gives 3 for top allocation and 4
            // for bottom allocation. The same shift as the other posPrev objects keeps the
            // relative spacing intact.
            r_10 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 3 + nMoveDown, true, true, this);  //[1]  komplett
            // r_6 is the junction that the lower part, the left outlet and the fire-protection
            // sleeve all connect to. It must exist before those connect calls.
            r_6 = m_rc.setRaster_T(AW_Branch, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, nMoveDown, true, this);
            // With fire protection the upward T moves one step higher, from offset 1 + nMoveDown
            // to 2 + nMoveDown. This frees room for a sleeve between the two T pieces. With bottom
            // allocation that gives offsets 3 for r_5 and 2 for the sleeve.
            if (m_propDataAW.m_bFireProtection == true)
            {
                r_5 = m_rc.setRaster_T(ImageSubType.AW_Abzweig, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 2 + nMoveDown, true, this);
                m_rc.connect(r_10, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);
                // [3]  teilw.
                r_8 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);

                m_rc.connect(r_5, r_8, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3re2u]	
                m_rc.connect(r_8, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3li2u]
            }
            else
            {
                // Without fire protection the two T pieces connect directly, with r_5 at offset 1
                // + nMoveDown.
                r_5 = m_rc.setRaster_T(ImageSubType.AW_Abzweig, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);
                m_rc.connect(r_10, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);
                m_rc.connect(r_5, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[1re2u]
            }
            // unten	
            r_9 = m_rc.setRaster_Armature(AW_PipeOrConn, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posBottom, 1 - nMoveDown, true, this);
            // Connects the main T to the lower armature that was just placed at posBottom with
            // offset 1 - nMoveDown. That offset is 1 for top allocation and 0 for bottom
            // allocation.
            m_rc.connect(r_6, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);               //[1ure](oder vll. auch 2re2u, hängt von nMoveDown ab, ist aber ehh gleich)
            r_11 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, 2 + nMoveDown, true, false, this);	// [2]  teilw.
            m_rc.connect(r_9, r_11, ImageSubType.AW_RohrFL, Medium.AWS, 0);

            // w2_rechts
            r_7 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.LINKS, PosX.posRight, 1, true, moveY, nMoveDown, true, "roAng2", this);		//16 (re1o)
            // The right branch follows the same fire-protection rule as the centre. The upper
            // angle rises to 2 + nMoveDown and a second sleeve sits between the angles at 1 +
            // nMoveDown. r_9 and r_8 can be reused here because their earlier objects are already
            // connected.
            if (m_propDataAW.m_bFireProtection == true)
            {
                r_9 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posPrev, 2 + nMoveDown, true, "roAng1", this);	//16 (re2o)
                m_rc.connect(r_5, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3ree2o]
                r_8 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posPrev, 1 + nMoveDown, true, this);           //3 (re2u)

                m_rc.connect(r_9, r_8, ImageSubType.AW_RohrFL, Medium.AWS, 0);          //[3reeure2u]
                m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3reure2u]
            }
            else
            {
                // Without fire protection the upper angle sits at 1 + nMoveDown and connects
                // straight to the lower angle r_7.
                r_9 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posPrev, 1 + nMoveDown, true, "roAng1", this);
                m_rc.connect(r_5, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[16 re1o3.reeure2o]y
                m_rc.connect(r_9, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3reeure2o3.16 reure1o]
            }

            // Unless only connections are requested, both sides get open AW_Rohr interfaces at the
            // outer columns: right from r_7 and left from r_6. The method then returns, so no end
            // pieces are added.
            if (m_propDataAW.m_bOnlyConnection == false)
            {
                r_5 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, false, this);			//16 (re1o)
                m_rc.connect(r_7, r_5, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 r_mo();]
                r_8 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, false, this);             //24 (li1o)
                m_rc.connect(r_6, r_8, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 li1o]

                return;
            }

            // An end piece is added only on a side with more than one object allowed. With a limit
            // of 0 or 1 that side stays without an outlet.
            if (m_nMaxObjectsRight > 1)
            {
                r_5 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, this);       //29
                m_rc.connect(r_7, r_5, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 re_mo13.16 re1o]
            }
            if (m_nMaxObjectsLeft > 1)
            {
                r_5 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, this);   //30
                m_rc.connect(r_6, r_5, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 li_mo13.30 li1o]
            }
        }

        /// <summary>
        /// Layout for the last single-branch box. It has the same upper structure as AS1, but the
        /// lower part switches to the AWL medium with L_ pipe types. The branch piece is an
        /// AW_Anbindung variant instead of a plain T. The medium of the main junction depends on
        /// whether more than one object is allowed on the left.
        /// </summary>
        private void AS2(int nMoveDown)
        {
            PosY moveY;
            Q_RasterObj_Base r_5;
            ImageSubType AW_PipeOrConn;
            Q_RasterObj_Base r_6;
            Q_RasterObj_Base r_7;
            ImageSubType AW_BranchL;
            Q_RasterObj_Base r_8;
            Q_RasterObj_Base r_9;
            Q_RasterObj_Base r_10;
            Q_RasterObj_Base r_11;

            if (nMoveDown == 1)
                moveY = PosY.posPrev;
            else
                moveY = PosY.posBottom;

            // Same width rule and width-only early exit as in AS1.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble == true)
                return;
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            HelpString = "AS2";
            //------------------------------
            // oben	
            if (m_propDataAW.m_bPipeCoupling == true)
                AW_PipeOrConn = ImageSubType.L_Kupplung;
            else
                AW_PipeOrConn = ImageSubType.L_Rohr;
            // Chooses between the 90 and standard Anbindung variants, in the same way AS1 chooses
            // between its two branch types.
            if (m_propDataAW.m_Branch == Branch.branch885)
                AW_BranchL = ImageSubType.AW_Anbindung90Lueftung2;
            else
                AW_BranchL = ImageSubType.AW_AnbindungLueftung2;

            // r_8 first holds the top interface. It is reused later for the right sleeve and the
            // right outlet, after each earlier use has been connected.
            r_8 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 3 + nMoveDown, true, true, this);  //[1]  komplett
            // With more than one object on the left, the junction and its feed stay in AWS with
            // AW_Abzweig as the upper T. Otherwise the junction is AWL and both T pieces use
            // AW_BranchL. Fire protection then uses the L_ sleeve with L_Rohr in AWL between them.
            if (m_nMaxObjectsLeft > 1)
            {
                r_5 = m_rc.setRaster_T(AW_BranchL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, nMoveDown, true, this);

                if (m_propDataAW.m_bFireProtection == true)
                {
                    r_7 = m_rc.setRaster_T(ImageSubType.AW_Abzweig, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 2 + nMoveDown, true, this);
                    m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);
                    // [3]		
                    r_9 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);

                    m_rc.connect(r_7, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3L2u]		<<--------------- auf AWS geändert!
                    m_rc.connect(r_9, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3L2u]
                }
                else
                {
                    r_7 = m_rc.setRaster_T(ImageSubType.AW_Abzweig, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);
                    m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);	    // [3]		
                    m_rc.connect(r_7, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);      // [3]		
                }
            }
            else
            {
                r_5 = m_rc.setRaster_T(AW_BranchL, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, nMoveDown, true, this);

                if (m_propDataAW.m_bFireProtection == true)
                {
                    // Here both T pieces use AW_BranchL, unlike the multi-object case, which uses
                    // AW_Abzweig for the upper one.
                    r_7 = m_rc.setRaster_T(AW_BranchL, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 2 + nMoveDown, true, this);
                    m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);
                    // [3]		
                    r_9 = m_rc.setRaster_Armature(ImageSubType.L_Brandschutzmanschette, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);

                    m_rc.connect(r_7, r_9, ImageSubType.L_Rohr, Medium.AWL, 0);         //[3L2u]
                    m_rc.connect(r_9, r_5, ImageSubType.L_Rohr, Medium.AWL, 0);         //[3L2u]
                }
                else
                {
                    r_7 = m_rc.setRaster_T(AW_BranchL, Medium.AWS, 0, Angle.OBEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);
                    m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);	    // [3]		
                    m_rc.connect(r_7, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);      // [3]		
                }
            }

            // unten	
            r_6 = m_rc.setRaster_Armature(AW_PipeOrConn, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, 1 - nMoveDown, true, this);
            // The lower run is always AWL whichever junction medium was chosen above. Unlike AS1,
            // the lower armature is anchored to moveY rather than posBottom.
            m_rc.connect(r_5, r_6, ImageSubType.L_Rohr, Medium.AWL, 0);         // [12.9.3.3.10.9.12]

            // The bottom interface uses a fixed offset of 1, while AS1 uses 2 + nMoveDown.
            r_10 = m_rc.setRaster_Interface(ImageSubType.L_Rohr, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, 1, true, false, this);  // [2]	komplett!
            m_rc.connect(r_6, r_10, ImageSubType.L_Rohr, Medium.AWL, 0);        // [12345678911]            

            // w2_rechts
            r_11 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.LINKS, PosX.posRight, 1, true, moveY, nMoveDown, true, "roAng2", this);	//16 (re1o)
            // The right branch is the same as in AS1 but starts from the upper T r_7, and the
            // angle r_11 takes the place of r_7 in AS1.
            if (m_propDataAW.m_bFireProtection == true)
            {
                r_9 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posPrev, 2 + nMoveDown, true, "roAng1", this);	//16 (re2o)
                m_rc.connect(r_7, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3ree2o]
                r_8 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posRight, 1, true, PosY.posPrev, 1 + nMoveDown, true, this);           //3 (re2u)

                m_rc.connect(r_9, r_8, ImageSubType.AW_RohrFL, Medium.AWS, 0);          //[3reeure2u]
                m_rc.connect(r_8, r_11, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3reure2u]
            }
            else
            {
                r_9 = m_rc.setRaster_Angle(ImageSubType.AW_Winkel2x45, Medium.AWS, 0, Angle.RECHTS, PosX.posRight, 1, true, PosY.posPrev, 1 + nMoveDown, true, "roAng1", this);
                m_rc.connect(r_7, r_9, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[16 re1o3.reeure2o]y
                m_rc.connect(r_9, r_11, ImageSubType.AW_RohrFL, Medium.AWS, 0);      //[3reeure2o3.16 reure1o]
            }

            // The outlets hang off r_11 on the right and the junction r_5 on the left, with the
            // same rules as in AS1.
            if (m_propDataAW.m_bOnlyConnection == false)
            {
                r_8 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, false, this);			//16 (re1o)
                m_rc.connect(r_11, r_8, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 r_mo();]
                r_9 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, false, this);             //24 (li1o)
                m_rc.connect(r_5, r_9, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 li1o]

                return;
            }

            // Limits of 0 or 1 leave that side without an end piece.
            if (m_nMaxObjectsRight > 1)
            {
                r_8 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, this);       //29
                m_rc.connect(r_11, r_8, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 re_mo13.16 re1o]
            }
            if (m_nMaxObjectsLeft > 1)
            {
                r_8 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, this);   //30
                m_rc.connect(r_5, r_8, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 li_mo13.30 li1o]
            }
        }

        /// <summary>
        /// Layout for a double-branch box that is not the last one. A single cross piece at the
        /// centre replaces the T and right-angle pair of AS1, so both side outlets connect directly
        /// to it. The end pieces are placed on both sides whatever the object limits.
        /// </summary>
        private void AS1D(int nMoveDown)
        {
            PosY moveY;
            Q_RasterObj_Base r_5;
            ImageSubType AW_PipeOrConn;
            Q_RasterObj_Base r_6;
            Q_RasterObj_Base r_7;
            ImageSubType AW_BranchFL;
            Q_RasterObj_Base r_9;
            Q_RasterObj_Base r_10;
            Q_RasterObj_Base r_11;
            Q_RasterObj_Base r_12;
            Q_RasterObj_Base r_13;
            Q_RasterObj_Base r_14;

            if (nMoveDown == 1)
                moveY = PosY.posPrev;
            else
                moveY = PosY.posBottom;

            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble == true)
                return;
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            HelpString = "AS1D";
            //------------------------------
            // oben	
            if (m_propDataAW.m_bPipeCoupling == true)
                AW_PipeOrConn = ImageSubType.AW_Kupplung;
            else
                AW_PipeOrConn = ImageSubType.AW_RohrFL;
            // branch885 selects AW_Kreuz; any other value selects AW_KreuzFL.
            if (m_propDataAW.m_Branch == Branch.branch885)
                AW_BranchFL = ImageSubType.AW_Kreuz;
            else
                AW_BranchFL = ImageSubType.AW_KreuzFL;
            
            // The offsets match AS1: 3 + nMoveDown here, and the cross at moveY with offset
            // nMoveDown.
            r_9 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 3 + nMoveDown, true, true, this);  //[1]  komplett
            r_6 = m_rc.setRaster_Cross(AW_BranchFL, Medium.AWS, 0, Angle.RECHTS, PosX.posCenter, 2, true, moveY, nMoveDown, true, this);	// 7(t)
            // Fire protection adds a single sleeve at 1 + nMoveDown between the top interface and
            // the cross. Without it the two connect directly.
            if (m_propDataAW.m_bFireProtection == true)
            {
                r_7 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);

                m_rc.connect(r_9, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);       //[3u2]
                m_rc.connect(r_7, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);       //[3u2]
            }
            else
                m_rc.connect(r_9, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);
            // unten	
            r_5 = m_rc.setRaster_Armature(AW_PipeOrConn, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, 1 - nMoveDown, true, this);
           // The lower armature r_5 sits at moveY with offset 1 - nMoveDown. With bottom
           // allocation that is posPrev with offset 0.
           m_rc.connect(r_6, r_5, ImageSubType.AW_RohrFL, Medium.AWS, 0);               // [7527u68]
            r_10 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, 2 + nMoveDown, true, false, this);	// [2]  teilw.
            m_rc.connect(r_5, r_10, ImageSubType.AW_RohrFL, Medium.AWS, 0);
            // Both outlets start from the same cross r_6, to the right and left outer columns.
            if (m_propDataAW.m_bOnlyConnection == false)
            {
                r_11 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, false, this);			//16 (re1o)
                m_rc.connect(r_6, r_11, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 r_mo();]
                r_12 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, false, this);             //24 (li1o)
                m_rc.connect(r_6, r_12, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 li1o]

                return;
            }
            // Unlike AS1, the end pieces are added on both sides without checking
            // m_nMaxObjectsLeft or m_nMaxObjectsRight.
            r_13 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, moveY, nMoveDown, false, this);       //29
            m_rc.connect(r_6, r_13, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 re_mo13.16 re1o]
            r_14 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, false, this);   //30
            m_rc.connect(r_6, r_14, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 li_mo13.30 li1o]
        }

        /// <summary>
        /// Layout for the last double-branch box. It matches AS1D above the cross, but the cross is
        /// an Anbindung variant and the lower part is AWL with L_ types.
        /// </summary>
        private void AS2D(int nMoveDown)
        {
            PosY moveY;
            Q_RasterObj_Base r_5;
            ImageSubType AW_PipeOrConn;
            Q_RasterObj_Base r_6;
            Q_RasterObj_Base r_7;
            ImageSubType AW_BranchL;
            Q_RasterObj_Base r_8;
            Q_RasterObj_Base r_9;
            Q_RasterObj_Base r_10;
            Q_RasterObj_Base r_11;
            Q_RasterObj_Base r_12;
            Q_RasterObj_Base r_13;

            if (nMoveDown == 1)
                moveY = PosY.posPrev;
            else
                moveY = PosY.posBottom;

            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble == true)
                return;

            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            HelpString = "AS2D";
            //------------------------------
            // oben	
            if (m_propDataAW.m_bPipeCoupling == true)
                AW_PipeOrConn = ImageSubType.L_Kupplung;
            else
                AW_PipeOrConn = ImageSubType.L_Rohr;
            // branch885 selects AW_Anbindung90Lueftung3; any other value selects
            // AW_AnbindungLueftung3.
            if (m_propDataAW.m_Branch == Branch.branch885)
                AW_BranchL = ImageSubType.AW_Anbindung90Lueftung3;
            else
                AW_BranchL = ImageSubType.AW_AnbindungLueftung3;

            r_8 = m_rc.setRaster_Interface(ImageSubType.AW_RohrFL, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 3 + nMoveDown, true, true, this);  //[1]  komplett
            // The cross r_6 is the single junction that the lower part and both outlets attach to.
            r_6 = m_rc.setRaster_Cross(AW_BranchL, Medium.AWS, 0, Angle.RECHTS, PosX.posCenter, 2, true, moveY, nMoveDown, true, this);// 7(t)
            if (m_propDataAW.m_bFireProtection == true)
            {
                r_7 = m_rc.setRaster_Armature(ImageSubType.AW_Brandschutzmanschette, Medium.AWS, 0, Angle.UNTEN, PosX.posCenter, 2, true, PosY.posPrev, 1 + nMoveDown, true, this);

                m_rc.connect(r_8, r_7, ImageSubType.AW_RohrFL, Medium.AWS, 0);         //[3u2]
                m_rc.connect(r_7, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);         //[3u2]
            }
            else
                m_rc.connect(r_8, r_6, ImageSubType.AW_RohrFL, Medium.AWS, 0);
            // unten	
            r_5 = m_rc.setRaster_Armature(AW_PipeOrConn, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 2, true, moveY, 1 - nMoveDown, true, this);
            // The link below the cross uses L_Rohr in AWL, so the medium changes at the cross.
            m_rc.connect(r_6, r_5, ImageSubType.L_Rohr, Medium.AWL, 0);               // [7527u68]

            // The bottom interface offset is 1 + nMoveDown, which gives 1 for top allocation and 2
            // for bottom allocation.
            r_9 = m_rc.setRaster_Interface(ImageSubType.L_Rohr, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posTop, 1 + nMoveDown, true, false, this);	// [2]  teilw.
            m_rc.connect(r_5, r_9, ImageSubType.L_Rohr, Medium.AWL, 0);
            if (m_propDataAW.m_bOnlyConnection == false)
            {
                r_10 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, false, this);			//16 (re1o)
                m_rc.connect(r_6, r_10, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 r_mo();]
                r_11 = m_rc.setRaster_Interface(ImageSubType.AW_Rohr, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, false, this);             //24 (li1o)
                m_rc.connect(r_6, r_11, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[24 li1o]

                return;
            }
            // As in AS1D, both end pieces are placed without checking the object limits.
            r_12 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.LINKS, PosX.posRightMax, 0, true, moveY, nMoveDown, true, this);       //29
            m_rc.connect(r_6, r_12, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 re_mo13.16 re1o]
            r_13 = m_rc.setRaster_ArmatureEnd(ImageSubType.AW_Anschlussteil, Medium.AWS, 0, Angle.RECHTS, PosX.posLeftMax, 0, true, moveY, nMoveDown, true, this);   //30
            m_rc.connect(r_6, r_13, ImageSubType.AW_Rohr, Medium.AWS, 0);        //[29 li_mo13.30 li1o]
        }

        /// <summary>
        /// Roof layout: a single L_HauptLueftung end piece at the bottom, fed by one L_Rohr
        /// interface from posPrev, all in AWL. It does not use moveY, and nMoveDown only affects
        /// the interface offset.
        /// </summary>
        private void AS3(int nMoveDown, bool bUseDoubleBranch)
        {
            Q_RasterObj_Base r_4;
            Q_RasterObj_Base r_5;
            // The minimum widths are the same as in the other routines, and a width-only pass
            // leaves m_rc untouched.
            setQuderMinWidths(3, 3, 2);
            if (m_bOnlyInitQuaderWidthMinWhileAssemble == true)
                return;
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            m_rc.setRaster_Back_FullHorz(ImageSubType.G_Rohdecke_Linie, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            HelpString = "AS3";
            //------------------------------
            r_4 = m_rc.setRaster_ArmatureEnd(ImageSubType.L_HauptLueftung, Medium.AWL, 0, Angle.RECHTS, PosX.posCenter, 0, true, PosY.posBottom, 1, true, this);
            // The interface offset is 3 only for bottom allocation combined with double branch;
            // every other combination uses 2. For example, allocTop with double branch gives 2.
            if (bUseDoubleBranch == true && nMoveDown == 1)
                r_5 = m_rc.setRaster_Interface(ImageSubType.L_Rohr, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 3, true, false, this);
            else
                r_5 = m_rc.setRaster_Interface(ImageSubType.L_Rohr, Medium.AWL, 0, Angle.UNTEN, PosX.posCenter, 0, true, PosY.posPrev, 2, true, false, this);
            // The single connection runs from the interface down to the end piece.
            m_rc.connect(r_5, r_4, ImageSubType.L_Rohr, Medium.AWL, 0);
        }
    }
}
