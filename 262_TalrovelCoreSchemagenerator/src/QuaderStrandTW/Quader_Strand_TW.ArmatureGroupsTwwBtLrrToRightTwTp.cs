
/*
 * Lays out pipe groups on a schematic grid: each method places fittings (end parts, roots,
 * armatures, angles, T branches and edge interfaces) through the setRaster_* calls of m_rc, then
 * links each pair with m_rc.connect, passing a pipe type, a medium and a lane index. A method
 * either hands its whole layout to another builder or joins its first fitting to the roKnot node
 * it receives, so the caller must place that node first. The layout is chosen from the shared
 * m_propDataTW flags m_bOnlyConnection, m_bCircType and m_Access, and the earlier branches return
 * as soon as their run is closed. Every method sets HelpString before it takes any branch.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    public partial class Quader_Strand_TW : Quader_Strand
    {
        //-------------------------------------------------------------------------------
        private void BuildArmatureGroupTWW_BT_LRR(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {

            // Only-connection mode hands the whole layout to BuildRightArmatureGroupTWW_BT and
            // returns at once. Nothing below is placed in that mode, including the second lane
            // (index 1) and the two bottom interface runs.
            HelpString = "BuildRightArmatureGroupTWW_BT_LRR";

            // --------------------------------------------------------
            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // posT and posHeight are passed on unchanged, so the delegate places its fittings
                // relative to the same caller row this method would have used.
                BuildRightArmatureGroupTWW_BT(roKnot, posT, posHeight);
                return;
            }

            // --------------------------------------------------------

            // Wir haben einen Anschluss ganz rechts im Kreislauf
            Q_RasterObj_Base roEnd = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TWW1, Medium.TWW, 0,
                                                    Angle.RECHTS, PosX.posRight, 2, true,
                                                    posT, posHeight, true, this);

            // Lane 0 runs from the caller's node to the end armature at column 2 on the right
            // side, in the caller's row. The pipe type and medium here are the same as on every
            // other run in this method, so only the lane index tells the runs apart.
            m_rc.connect(roKnot, roEnd, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Obere hor Armatur 


            Q_RasterObj_Base roArmLocal = m_rc.setRaster_Root(m_propDataTW.m_TWW2, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posRight, 3, true,
                                            posT, posHeight, true, this);


            // The lane-1 run starts at the root in column 3, and this armature sits one column
            // further right in column 4. Both are in the caller's row, so the connect below
            // bridges a single column.
            Q_RasterObj_Base roArmLocRight = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posRight, 4, true, 
                                            posT, posHeight, true, this);


            // Both ends carry lane index 1, which keeps this run separate from the lane-0 pipe
            // that ends at roEnd in column 2 of the same row.
            m_rc.connect(roArmLocal, roArmLocRight, ImageSubType.TWW_Rohr, Medium.TWW, 1);

            // The interface points LINKS and sits at posRightMax, column 0. The lane-1 run
            // therefore ends at the right edge of the grid in the same row as the armatures.
            Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                                                                Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight, false, false, this);

            // This closes the lane-1 run. The armature in column 4 is its last fitting before the
            // grid edge.
            m_rc.connect(roArmLocRight, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 1);
                                                



            // --------------------------------------------------------
            // Von rechts kommend

            Q_RasterObj_Base roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posCenter, 0, true, 
                                                                PosY.posBottom, 1, true, this);

            // roInterface is reused here for the lane-0 interface. The lane-1 interface placed
            // above is no longer referenced after its connect call, so that connect must stay
            // before this assignment.
            roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posRightMax, 0, true, 
                                                                PosY.posBottom, 1, false, false, this);


            // The first bottom run starts at a root in column 0 of posCenter and goes right to the
            // edge interface, with both ends in row posBottom 1. Example: nothing links this run
            // to roKnot, so it is drawn next to the armature group rather than fed by it.
            m_rc.connect(roArmGlobal, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Nach links verbinden

            roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                Angle.RECHTS, PosX.posLeft, 1, true,
                                                PosY.posBottom, 1, true, this);

            // A second root at posLeft column 1 and this left-edge interface make a separate
            // lane-0 run in the same posBottom 1 row. No connect in this method joins it to the
            // center root's run, so the row holds two runs.
            Q_RasterObj_Base roLast = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true, 
                                                                PosY.posBottom, 1, false, false, this);

            // This is the last connect in the method. After it, roLast and the reassigned
            // roArmGlobal are no longer used.
            m_rc.connect(roArmGlobal, roLast, ImageSubType.TWW_Rohr, Medium.TWW, 0);



        }

        //-------------------------------------------------------------------------------
        private void BuildArmatureGroupTWW_BT_LRL(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // Only-connection mode hands the whole layout to BuildLeftArmatureGroupTWW_BT and
            // returns at once. None of the circulation lanes or interfaces below are drawn in that
            // mode.
            HelpString = "BuildRightArmatureGroupTWW_BT_LRL";

            // --------------------------------------------------------
            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // The left builder gets the same posT and posHeight the caller supplied, and
                // nothing else is placed here.
                BuildLeftArmatureGroupTWW_BT(roKnot, posT, posHeight);
                return;
            }

            // --------------------------------------------------------

            // Wir haben einen Anschluss ganz links im Kreislauf
            Q_RasterObj_Base roEnd = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TWW1, Medium.TWW, 0,
                                                    Angle.RECHTS, PosX.posLeft, 2, true,
                                                    PosY.posBottom, 9, true, this);

            // This lane-0 pipe joins the caller's node to the end armature at column 2 on the left
            // side. The end armature sits at the fixed row posBottom 9, not in a row taken from
            // posT or posHeight.
            m_rc.connect(roKnot, roEnd, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Obere hor Armatur 


            Q_RasterObj_Base roArmLocal = m_rc.setRaster_Root(m_propDataTW.m_TWW2, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posLeft, 3, true,
                                            PosY.posBottom, 9, true, this);


            // This mirrors the right-hand layout: the root and armature use left-side columns 3
            // and 4, and they share row posBottom 9 with the end armature.
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posLeft, 4, true,
                                            PosY.posBottom, 9, true, this);

            // Lane index 1 keeps this horizontal pipe apart from the lane-0 pipe to roEnd, which
            // ends in column 2 of the same row.
            m_rc.connect(roArmLocal, roArmLocLeft, ImageSubType.TWW_Rohr, Medium.TWW, 1);

            // Because this group is on the left, the lane-1 interface is placed at posLeftMax
            // instead of posRightMax. It sits in row 9 so the run stays horizontal.
            Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true, PosY.posBottom, 9, false, false, this);

            // The lane-1 run is closed here, before roInterface is reused for the lane-0 interface
            // below.
            m_rc.connect(roArmLocLeft, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 1);




            // --------------------------------------------------------
            // Von rechts kommend

            Q_RasterObj_Base roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posCenter, 0, true,
                                                                PosY.posBottom, 1, true, this);

            // Even in the left variant, this interface is at the right edge (posRightMax). The
            // bottom rows are the same as in the right variant: one run from the center to the
            // right edge and one from column 1 to the left edge.
            roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posRightMax, 0, true,
                                                                PosY.posBottom, 1, false, false, this);


            // This joins the center root to the right edge in row posBottom 1. It is independent
            // of roKnot and of the armatures placed above.
            m_rc.connect(roArmGlobal, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Von links kommend

            roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                Angle.RECHTS, PosX.posLeft, 1, true,
                                                PosY.posBottom, 1, true, this);

            // The left-edge interface in row posBottom 1 closes the second bottom run, which
            // starts at the root in posLeft column 1.
            Q_RasterObj_Base roLast = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true,
                                                                PosY.posBottom, 1, false, false, this);

            // The method ends once both bottom runs are connected. Neither of them is linked to
            // the lane-1 run in row 9.
            m_rc.connect(roArmGlobal, roLast, ImageSubType.TWW_Rohr, Medium.TWW, 0);


        }




        //-------------------------------------------------------------------------------
        private void BuildArmatureGroupTWW_TP_LRR(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // Only-connection mode hands the layout to BuildRightArmatureGroupTWW_TP and returns.
            // The TP variants differ from the BT ones only in the row of the two horizontal runs,
            // posTop 2 instead of posBottom 1.
            HelpString = "BuildRightArmatureGroupTWW_TP_LRR";

            // -----------------------------------------------

            if (m_propDataTW.m_bOnlyConnection == true)
            {

                // posT and posHeight go to the delegate unchanged, so it uses the caller's row.
                BuildRightArmatureGroupTWW_TP(roKnot, posT, posHeight);
                return;
            }


            // --------------------------------------------------------

            // Wir haben einen Anschluss ganz rechts im Kreislauf
            Q_RasterObj_Base roEnd = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TWW1, 
                                                                Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posRight, 2, true,
                                                                posT, posHeight, true, this);

            // As in the BT variant, lane 0 goes from the caller's node to the end armature at
            // right column 2, in the row given by posT and posHeight.
            m_rc.connect(roKnot, roEnd, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Obere hor Armatur 


            Q_RasterObj_Base roArmLocal = m_rc.setRaster_Root(m_propDataTW.m_TWW2, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posRight, 3, true,
                                            posT, posHeight, true, this);


            // The armature is in column 4, one column right of the lane-1 root in column 3. Both
            // are in the caller's row.
            Q_RasterObj_Base roArmLocRight = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posRight, 4, true, 
                                            posT, posHeight, true, this);


            // Lane index 1 keeps this pipe separate from the lane-0 pipe to roEnd in the same row.
            m_rc.connect(roArmLocal, roArmLocRight, ImageSubType.TWW_Rohr, Medium.TWW, 1);

            // The lane-1 interface is at the right edge in the caller's row, so the run from
            // column 4 stays horizontal out to the edge.
            Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                                                                Angle.LINKS, PosX.posRightMax, 0, true, posT, posHeight, false, false, this);

            // This connect has to come before roInterface is reassigned below, since after that
            // the lane-1 interface is no longer referenced.
            m_rc.connect(roArmLocRight, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 1);




            // --------------------------------------------------------
            // Von rechts kommend

            Q_RasterObj_Base roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posCenter, 0, true,
                                                                PosY.posTop, 2, true, this);

            // The lane-0 interface for the center run is at the right edge in row posTop 2, the
            // same row as the center root.
            roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posRightMax, 0, true,
                                                                PosY.posTop, 2, false, false, this);


            // This run from the center root to the right edge is not linked to roKnot. It stands
            // on its own in row posTop 2.
            m_rc.connect(roArmGlobal, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Nach links verbinden

            roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                Angle.RECHTS, PosX.posLeft, 1, true,
                                                PosY.posTop, 2, true, this);

            // The second posTop 2 run goes from the root in left column 1 to the left edge.
            // Together with the center run, row posTop 2 is covered on both sides.
            Q_RasterObj_Base roLast = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true,
                                                                PosY.posTop, 2, false, false, this);

            // No connect here joins the two posTop 2 runs to each other or to the armature runs.
            m_rc.connect(roArmGlobal, roLast, ImageSubType.TWW_Rohr, Medium.TWW, 0);

        }

        //-------------------------------------------------------------------------------

        private void BuildArmatureGroupTWW_TP_LRL( Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // HelpString is set before the mode check, so it names this method even when the work
            // is handed to BuildLeftArmatureGroupTWW_TP.
            HelpString = "BuildArmatureGroupTWW_TP_LRL";


            // --------------------------------------------------------
            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // Only-connection mode hands the layout to BuildLeftArmatureGroupTWW_TP and
                // returns. The left end fitting below is placed at posT/posHeight, unlike the
                // fixed row 9 used in the BT left variant.
                BuildLeftArmatureGroupTWW_TP(roKnot, posT, posHeight);
                // The return skips all the lane and interface placement below, just as in the
                // other only-connection branches.
                return;
            }

            // --------------------------------------------------------

            // Wir haben einen Anschluss ganz links im Kreislauf
            Q_RasterObj_Base roEnd = m_rc.setRaster_ArmatureEnd(m_propDataTW.m_TWW1,
                                                                Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posLeft, 2, true,
                                                                posT, posHeight, true, this);

            // Lane 0 joins the caller's node to the left end armature in column 2 of the caller's
            // row.
            m_rc.connect(roKnot, roEnd, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Obere hor Armatur 


            Q_RasterObj_Base roArmLocal = m_rc.setRaster_Root(m_propDataTW.m_TWW2, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posLeft, 3, true,
                                            posT, posHeight, true, this);


            // The lane-1 root in column 3 and this armature in column 4 share the caller's row, as
            // the end armature does.
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 1,
                                            Angle.RECHTS, PosX.posLeft, 4, true,
                                            posT, posHeight, true, this);

            // Lane index 1 separates this pipe from the lane-0 pipe to roEnd.
            m_rc.connect(roArmLocal, roArmLocLeft, ImageSubType.TWW_Rohr, Medium.TWW, 1);

            // For the left group, the lane-1 interface is at posLeftMax in the caller's row.
            Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 1,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight, false, false, this);

            // This connect must come before roInterface is reused for the lane-0 interface below.
            m_rc.connect(roArmLocLeft, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 1);




            // --------------------------------------------------------
            // Von rechts kommend

            Q_RasterObj_Base roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.RECHTS, PosX.posCenter, 0, true,
                                                                PosY.posTop, 2, true, this);

            // Both TP variants end the center run at the right edge in row posTop 2, whichever
            // side the armatures are on.
            roInterface = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posRightMax, 0, true,
                                                                PosY.posTop, 2, false, false, this);


            // This center run is not joined to roKnot.
            m_rc.connect(roArmGlobal, roInterface, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // --------------------------------------------------------
            // Von links kommend

            roArmGlobal = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                Angle.RECHTS, PosX.posLeft, 1, true,
                                                PosY.posTop, 2, true, this);

            // The left-edge interface closes the run that starts in left column 1 of row posTop 2.
            Q_RasterObj_Base roLast = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                                                                Angle.LINKS, PosX.posLeftMax, 0, true,
                                                                PosY.posTop, 2, false, false, this);

            // Both posTop 2 runs are independent and stay separate from the armature runs in the
            // caller's row.
            m_rc.connect(roArmGlobal, roLast, ImageSubType.TWW_Rohr, Medium.TWW, 0);

        }


        //-------------------------------------------------------------------------------
        private void BuildRightArmatureGroupTWZ_BT(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // This builds a vertical lane-0 line in right column 2. An angle at posBottom 10 turns
            // it down to an armature at row 6, and the flags then choose how the line ends: a
            // circulation attachment at row 4, a single right-edge interface at row 2, or a T at
            // row 2 that feeds both edges.
            HelpString = "BuildRightArmatureGroupTWZ_BT";

            // ------------------------------------------------------------
            // Angle
            Q_RasterObj_Base roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                        Angle.OBEN, PosX.posRight, 2, true,
                                        PosY.posBottom, 10, true, "roAng1", this);

            // The angle at row 10 is the first fitting. Every later branch hangs off the armature
            // below it.
            m_rc.connect(roKnot, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            // -----------------------------------------------------------------
            // ------------------------------------------------------------
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0,
                Angle.UNTEN, PosX.posRight, 2, true,
                PosY.posBottom, 6, true, this);

            // The pipe runs down from the angle at row 10 to the armature at row 6. This part is
            // the same in all three branches.
            m_rc.connect(roAngle, roArmLocLeft, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            // -----------------------------------------------------------------


            if (m_propDataTW.m_bOnlyConnection == true && m_propDataTW.m_bCircType != CircType.None)
            {
                // roAngle is reassigned to a second angle at row 4. It reuses the label "roAng1",
                // which the first angle also carries.
                roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                         Angle.UNTEN, PosX.posRight, 2, true,
                                         PosY.posBottom, 4, true, "roAng1", this);

                // The vertical line goes on from the armature at row 6 down to the second angle at
                // row 4.
                m_rc.connect(roArmLocLeft, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The circulation attachment sits one column further right (3) in the same row 4
                // as the angle. The angle turns the vertical line sideways into it.
                Q_RasterObj_Base roTWZCirc = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0,
                                                                        Angle.UNTEN, PosX.posRight, 3, true,
                                                                        PosY.posBottom, 4, false, this);

                // This is the last fitting of the circulation branch. It is placed with
                // setRaster_ArmatureEnd, so nothing is connected after it.
                m_rc.connect(roAngle, roTWZCirc, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);


                // Only-connection mode alone does not reach this branch. With CircType.None the
                // method falls through to the access-based layouts below.
                return;
            }

            //-----------------------------------------------------------
            if (m_propDataTW.m_Access == Access.accessMid)
            {
                // In mid access, the line ends in an angle at row 2. Its label "roAng2" differs
                // from the label "roAng1" on the upper angle.
                roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                    Angle.UNTEN, PosX.posRight, 2, true,
                                    PosY.posBottom, 2, true, "roAng2", this);
                // The line runs down from the armature at row 6 to the angle at row 2.
                m_rc.connect(roArmLocLeft, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
                // The angle turns the line toward the right edge only, and no pipe goes to the
                // left edge in this branch.
                m_rc.connect(roAngle, roInterface, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                return;
            }

            // The T takes the place of the angle from the mid-access branch. It sits at the same
            // column 2 and row 2, so both layouts end the vertical line at the same point.
            Q_RasterObj_Base roT = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0,
                                    Angle.LINKS, PosX.posRight, 2, true,
                                    PosY.posBottom, 2, false, this);

            // The line runs down from the armature at row 6 to the T at row 2.
            m_rc.connect(roArmLocLeft, roT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            Q_RasterObj_Base roInterfaceRight = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
            // One arm of the T goes to the right edge in row posBottom 2.
            m_rc.connect(roT, roInterfaceRight, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            Q_RasterObj_Base roInterfaceLeft = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
            // The other arm goes to the left edge in the same row, so the T feeds both edges.
            m_rc.connect(roT, roInterfaceLeft, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

        }

        //-------------------------------------------------------------------------------
        private void BuildLeftArmatureGroupTW_BT(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // The vertical lane-0 line in left column 2 is placed relative to posHeight. Example:
            // with posHeight 9, the angle sits at row 9 and the three armatures at rows 8, 7 and
            // 6. The line then ends at fixed rows, with an end part at row 3 or an angle or T at
            // row 0.
            HelpString = "BuildLeftArmatureGroupTW_BT";

            // ------------------------------------------------------------
            // Angle
            Q_RasterObj_Base roAngle = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0,
                                        Angle.LINKS, PosX.posLeft, 2, true,
                                        PosY.posBottom, posHeight, true, "roAng1", this);

            // The caller's node feeds the angle, which turns the line downward into the armature
            // stack.
            m_rc.connect(roKnot, roAngle, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // ------------------------------------------------------------
            // local
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TW1, Medium.TWK, 0,
                                           Angle.OBEN, PosX.posLeft, 2, true,
                                           PosY.posBottom, posHeight-1, true, this);

            // Each armature is exactly one row below the one before it (posHeight-1, -2, -3). The
            // connect calls therefore join neighbouring cells.
            m_rc.connect(roAngle, roArmLocLeft, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roArmLocRight = m_rc.setRaster_Armature(m_propDataTW.m_TW2, Medium.TWK, 0,
                                            Angle.OBEN, PosX.posLeft, 2, true,
                                            PosY.posBottom, posHeight-2, true, this);

            // This joins the first armature to the second, one row lower.
            m_rc.connect(roArmLocLeft, roArmLocRight, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roArmLocRightEnd = m_rc.setRaster_Armature(m_propDataTW.m_TW3, Medium.TWK, 0,
                                            Angle.OBEN, PosX.posLeft, 2, true,
                                            PosY.posBottom, posHeight-3, true, this);

            // The third armature, at posHeight-3, is the lowest fixed fitting. Every branch below
            // continues from it.
            m_rc.connect(roArmLocRight, roArmLocRightEnd, ImageSubType.TW_Rohr, Medium.TWK, 0);
                        
            //-----------------------------------------------------------


            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // Unlike the TWZ and TWW groups, only-connection mode here does not look at
                // m_bCircType. It always ends with a connection part at posBottom 3.
                Q_RasterObj_Base roTW = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0,
                        Angle.OBEN, PosX.posLeft, 2, true,
                        PosY.posBottom, 3, false, this);

                // This pipe runs down from the armature at posHeight-3 to the connection part at
                // row 3. Example: with posHeight 9, it spans rows 6 to 3.
                m_rc.connect(roArmLocRightEnd, roTW, ImageSubType.TW_Rohr, Medium.TWK, 0);

                return;
            }

            //-----------------------------------------------------------
            if (m_propDataTW.m_Access == Access.accessMid)
            {
                // In mid access, the line ends in an angle at row 0 that points RECHTS. Its label
                // "roAng2" differs from the upper angle's label.
                roAngle = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0,
                                        Angle.RECHTS, PosX.posLeft, 2, true,
                                        PosY.posBottom, 0, true, "roAng2", this);
                // The vertical line runs from the lowest armature down to row 0.
                m_rc.connect(roArmLocRightEnd, roAngle, ImageSubType.TW_Rohr, Medium.TWK, 0);

                Q_RasterObj_Base roInterfaceLeftMid = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 0, false, false, this);
                // Only the left edge is reached in this branch.
                m_rc.connect(roAngle, roInterfaceLeftMid, ImageSubType.TW_Rohr, Medium.TWK, 0);
                return;
            }


            // When neither only-connection nor mid access applies, a T at row 0 ends the line.
            Q_RasterObj_Base roT = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0,
                                    Angle.LINKS, PosX.posLeft, 2, true,
                                    PosY.posBottom, 0, false, this);

            // The vertical pipe reaches the T from the armature at posHeight-3.
            m_rc.connect(roArmLocRightEnd, roT, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roInterfaceRight = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posBottom, 0, false, false, this);
            // One T arm goes to the right edge in row posBottom 0.
            m_rc.connect(roT, roInterfaceRight, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roInterfaceLeft = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 0, false, false, this);
            // The other arm goes to the left edge in the same row, so both edges are supplied from
            // the T.
            m_rc.connect(roT, roInterfaceLeft, ImageSubType.TW_Rohr, Medium.TWK, 0);


        }


        //-------------------------------------------------------------------------------
        private void BuildLeftArmatureGroupTWW_BT(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // This works like the left TW group but in column 3 with fixed rows: the angle is at
            // row 9 and the armatures at rows 7, 6 and 5. Row 8 between the angle and the first
            // armature is left empty, and the pipe spans it.
            HelpString = "BuildLeftArmatureGroupTWW_BT";

            // ------------------------------------------------------------
            // Angle
            Q_RasterObj_Base roAngle = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                                        Angle.LINKS, PosX.posLeft, 3, true,
                                        PosY.posBottom, 9, true, "roAng1", this);
            // The caller's node feeds the angle at row 9, which turns the line downward.
            m_rc.connect(roKnot, roAngle, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // ------------------------------------------------------------
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0,
                                           Angle.OBEN, PosX.posLeft, 3, true,
                                           PosY.posBottom, 7, true, this);

            // This pipe spans two rows, from the angle at row 9 to the armature at row 7.
            m_rc.connect(roAngle, roArmLocLeft, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Base roArmLocRight = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0,
                                            Angle.OBEN, PosX.posLeft, 3, true,
                                            PosY.posBottom, 6, true, this);

            // This joins the armature at row 7 to the one at row 6.
            m_rc.connect(roArmLocLeft, roArmLocRight, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Base roArmLocRightEnd = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0,
                                            Angle.OBEN, PosX.posLeft, 3, true,
                                            PosY.posBottom, 5, true, this);

            // The armature at row 5 is the lowest fitting common to all branches below.
            m_rc.connect(roArmLocRight, roArmLocRightEnd, ImageSubType.TWW_Rohr, Medium.TWW, 0);


            //-----------------------------------------------------------


            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // Only CircType.FlatConnected gets the circulation attachment. Every other value,
                // None included, takes the plain connection part below.
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    // The attachment must be placed and connected before the end part, because the
                    // end part is connected from roTWWCirc and not from roArmLocRightEnd.
                    Q_RasterObj_Base roTWWCirc = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0,
                        Angle.UNTEN, PosX.posLeft, 3, true,
                        PosY.posBottom, 4, true, this);

                    // The attachment at row 4 is placed with setRaster_Armature, and the chain
                    // goes on to the end part at row 3. The TWZ groups instead place their
                    // attachment as the last fitting.
                    m_rc.connect(roArmLocRightEnd, roTWWCirc, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    Q_RasterObj_Base roTW = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0,
                            Angle.OBEN, PosX.posLeft, 3, true,
                            PosY.posBottom, 3, false, this);

                    // The connection part at row 3 is fed from the attachment one row above it.
                    m_rc.connect(roTWWCirc, roTW, ImageSubType.TWW_Rohr, Medium.TWW, 0);


                    return;
                }

                // Without FlatConnected, the same connection part at row 3 is fed straight from
                // the armature at row 5. Row 4 is then left empty.
                Q_RasterObj_Base roTW2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0,
                        Angle.OBEN, PosX.posLeft, 3, true,
                        PosY.posBottom, 3, false, this);

                // This pipe spans rows 5 to 3.
                m_rc.connect(roArmLocRightEnd, roTW2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                return;
            }

            //-----------------------------------------------------------
            if (m_propDataTW.m_Access == Access.accessMid)
            {
                // In mid access, an angle at row 1 points RECHTS and turns the line toward the
                // left edge.
                roAngle = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                                        Angle.RECHTS, PosX.posLeft, 3, true,
                                        PosY.posBottom, 1, true, "roAng2", this);
                // The vertical line runs from the armature at row 5 down to row 1.
                m_rc.connect(roArmLocRightEnd, roAngle, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                Q_RasterObj_Base roInterfaceLeftMid = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 1, false, false, this);
                // This branch ends at the left edge only.
                m_rc.connect(roAngle, roInterfaceLeftMid, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                return;
            }


            // Otherwise a T at row 1 ends the line and supplies both edges.
            Q_RasterObj_Base roT = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0,
                                    Angle.LINKS, PosX.posLeft, 3, true,
                                    PosY.posBottom, 1, false, this);

            // This pipe runs from the lowest armature at row 5 down to the T.
            m_rc.connect(roArmLocRightEnd, roT, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Base roInterfaceRight = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posBottom, 1, false, false, this);
            // One T arm goes to the right edge in row posBottom 1.
            m_rc.connect(roT, roInterfaceRight, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            Q_RasterObj_Base roInterfaceLeft = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 1, false, false, this);
            // The second arm goes to the left edge in the same row.
            m_rc.connect(roT, roInterfaceLeft, ImageSubType.TWW_Rohr, Medium.TWW, 0);


        }


        //-------------------------------------------------------------------------------
        private void BuildLeftArmatureGroupTWZ_BT(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
        {
            // This mirrors the right TWZ group on the left side in column 4. The angle is at row
            // 10, the armature at row 6, and the branches end at row 4 or row 2.
            HelpString = "BuildLeftArmatureGroupTWZ_BT";

            // ------------------------------------------------------------
            // Angle
            Q_RasterObj_Base roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                        Angle.LINKS, PosX.posLeft, 4, true,
                                        PosY.posBottom, 10, true, "roAng1", this);

            // The caller's node feeds the angle at row 10, which turns the line downward.
            m_rc.connect(roKnot, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            // -----------------------------------------------------------------
            // ------------------------------------------------------------
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0,
                Angle.UNTEN, PosX.posLeft, 4, true,
                PosY.posBottom, 6, true, this);

            // The pipe runs down from the angle at row 10 to the armature at row 6, and all
            // branches below start from that armature.
            m_rc.connect(roAngle, roArmLocLeft, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            // -----------------------------------------------------------------

            if (m_propDataTW.m_bOnlyConnection == true && m_propDataTW.m_bCircType != CircType.None)
            {
                // The circulation branch needs both only-connection mode and a CircType other than
                // None. The second angle, at row 4, reuses the label "roAng1".
                roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                         Angle.UNTEN, PosX.posLeft, 4, true,
                                         PosY.posBottom, 4, true, "roAng1", this);

                // The line runs from the armature at row 6 down to the angle at row 4.
                m_rc.connect(roArmLocLeft, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The attachment sits at column 3 while the vertical line runs in column 4. This
                // puts it one column toward the hot line on the left side, mirroring column 3 on
                // the right side, where the line runs in column 2.
                Q_RasterObj_Base roTWZCirc = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0,
                                                                        Angle.UNTEN, PosX.posLeft, 3, true,
                                                                        PosY.posBottom, 4, false, this);

                // The attachment is the last fitting in this branch, placed with
                // setRaster_ArmatureEnd.
                m_rc.connect(roAngle, roTWZCirc, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);


                // Without this return, the access-based layouts below would also be drawn on the
                // same line.
                return;
            }

            //-----------------------------------------------------------

            if (m_propDataTW.m_Access == Access.accessMid)
            {
                // Here the mid-access angle points RECHTS, where the right-hand TWZ group uses
                // UNTEN. The line still ends at the left edge only.
                roAngle = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0,
                                    Angle.RECHTS, PosX.posLeft, 4, true,
                                    PosY.posBottom, 2, true, "roAng2", this);
                // The line runs from the armature at row 6 down to the mid-access angle at row 2.
                m_rc.connect(roArmLocLeft, roAngle, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                Q_RasterObj_Base roInterface = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
                // Only the left edge is reached in mid access.
                m_rc.connect(roAngle, roInterface, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                // The return keeps the T branch below from being drawn as well.
                return;
            }

            // In the default layout, a T at row 2 in column 4 ends the line, as in the right-hand
            // group's column 2.
            Q_RasterObj_Base roT = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0,
                                    Angle.LINKS, PosX.posLeft, 4, true,
                                    PosY.posBottom, 2, false, this);

            // The vertical pipe runs from the armature at row 6 to the T at row 2.
            m_rc.connect(roArmLocLeft, roT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            Q_RasterObj_Base roInterfaceRight = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
            // One T arm goes to the right edge in row posBottom 2.
            m_rc.connect(roT, roInterfaceRight, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            Q_RasterObj_Base roInterfaceLeft = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posBottom, 2, false, false, this);
            // The other arm goes to the left edge in the same row, completing both outlets.
            m_rc.connect(roT, roInterfaceLeft, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);



        }



        //-------------------------------------------------------------------------------
        private void BuildRightArmatureGroupTW_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight, int posHeightTWK_Top)
        {
            // The cold line on the right runs horizontally. Its three armatures sit in columns 3,
            // 4 and 5 of the caller's row, and later fittings use column 7.
            HelpString = "BuildRightArmatureGroupTW_TP";

            // ------------------------------------------------------------
            // local
            Q_RasterObj_Base roArmLocLeft = m_rc.setRaster_Armature(m_propDataTW.m_TW1, Medium.TWK, 0,
                                            Angle.LINKS, PosX.posRight, 3, true,
                                            posT, posHeight, true, this);

            // The caller's node feeds the first armature directly. No angle comes first, unlike in
            // the vertical groups.
            m_rc.connect(roKnot, roArmLocLeft, ImageSubType.TW_Rohr, Medium.TWK, 0);

            // The armatures sit in neighbouring columns 3, 4 and 5 of one row, so each connect
            // spans one column.
            Q_RasterObj_Base roArmLocRight = m_rc.setRaster_Armature(m_propDataTW.m_TW2, Medium.TWK, 0,
                                            Angle.LINKS, PosX.posRight, 4, true,
                                            posT, posHeight, true, this);

            // This joins the armature in column 3 to the one in column 4.
            m_rc.connect(roArmLocLeft, roArmLocRight, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roArmLocRightEnd = m_rc.setRaster_Armature(m_propDataTW.m_TW3, Medium.TWK, 0,
                                            Angle.LINKS, PosX.posRight, 5, true,
                                            posT, posHeight, true, this);

            // The armature in column 5 is the last fitting common to all branches. Column 6 stays
            // empty, and the next fitting is in column 7.
            m_rc.connect(roArmLocRight, roArmLocRightEnd, ImageSubType.TW_Rohr, Medium.TWK, 0);
                        
            //-----------------------------------------------------------
            if (m_propDataTW.m_Access == Access.accessMid)
            {
                // This method tests m_Access before m_bOnlyConnection, so only-connection mode has
                // two outcomes here depending on the access setting.
                if (m_propDataTW.m_bOnlyConnection == true)
                {
                    // With mid access and only-connection mode, the connection part stays in the
                    // caller's row at column 7. This continues the horizontal run with no turn.
                    Q_RasterObj_Base roTW3 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0,
                            Angle.LINKS, PosX.posRight, 7, true,
                            posT, posHeight, false, this);

                    // The pipe spans columns 5 to 7 in the caller's row.
                    m_rc.connect(roArmLocRightEnd, roTW3, ImageSubType.TW_Rohr, Medium.TWK, 0);

                    // The return keeps the interface below from also being placed.
                    return;
                }

                // With mid access and no only-connection mode, the interface is placed at row
                // posTop 3 rather than the caller's row. The pipe from TW3 must therefore bridge
                // to that row.
                Q_RasterObj_Base roInterface3Right = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posTop, 3, false, false, this);
                // This branch reaches only the right edge. No T and no left-edge interface are
                // placed.
                m_rc.connect(roArmLocRightEnd, roInterface3Right, ImageSubType.TW_Rohr, Medium.TWK, 0);
                // The return skips the angle at column 7 that the other paths need.
                return;
            }

            // Outside mid access, the line turns at column 7. From there it either drops to a
            // connection part at posTop 2 or enters a T at posHeightTWK_Top.
            Q_RasterObj_Base roArmLocAngle = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0,
                                    Angle.RECHTS, PosX.posRight, 7, true,
                                    posT, posHeight, true, "roAng1", this);

            // The pipe runs horizontally from column 5 to the angle at column 7, passing the empty
            // column 6.
            m_rc.connect(roArmLocRightEnd, roArmLocAngle, ImageSubType.TW_Rohr, Medium.TWK, 0);
            //-----------------------------------------------------------

            if (m_propDataTW.m_bOnlyConnection == true)
            {
                // The connection part is placed at fixed row posTop 2. posHeightTWK_Top is ignored
                // in this case.
                Q_RasterObj_Base roTW4 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0,
                        Angle.UNTEN, PosX.posRight, 7, true,
                        PosY.posTop, 2, false, this);

                // The pipe runs from the angle in the caller's row to the connection part at
                // posTop 2, in the same column 7.
                m_rc.connect(roArmLocAngle, roTW4, ImageSubType.TW_Rohr, Medium.TWK, 0);

                // The return keeps the T and both interfaces below from being placed.
                return;
            }


            // posHeightTWK_Top is used only on this path: the T and both interfaces share that
            // row. Example: a value of 3 places all three at posTop 3, and the angle's vertical
            // pipe runs from the caller's row to that row.
            Q_RasterObj_Base roT = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0,
                        Angle.RECHTS, PosX.posRight, 7, true,
                        PosY.posTop, posHeightTWK_Top, false, this);

            // The angle at column 7 feeds the T in the same column. The pipe runs between the
            // caller's row and row posHeightTWK_Top.
            m_rc.connect(roArmLocAngle, roT, ImageSubType.TW_Rohr, Medium.TWK, 0);


            Q_RasterObj_Base roInterfaceRight = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posRightMax, 0, true,
                                                        PosY.posTop, posHeightTWK_Top, false, false, this);
            // One T arm goes to the right edge in row posHeightTWK_Top.
            m_rc.connect(roT, roInterfaceRight, ImageSubType.TW_Rohr, Medium.TWK, 0);

            Q_RasterObj_Base roInterfaceLeft = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS,
                                                        PosX.posLeftMax, 0, true,
                                                        PosY.posTop, posHeightTWK_Top, false, false, this);
            // The other arm goes to the left edge in the same row, so both edges are supplied from
            // the T.
            m_rc.connect(roT, roInterfaceLeft, ImageSubType.TW_Rohr, Medium.TWK, 0);

        }
    }
}
