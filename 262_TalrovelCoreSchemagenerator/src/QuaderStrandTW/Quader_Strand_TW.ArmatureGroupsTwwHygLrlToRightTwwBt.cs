/*
 * Builds the pipe and fitting symbols for hot water, circulation and cold water branches of a
 * drinking water riser, as one part of Quader_Strand_TW. Each builder creates objects through the
 * m_rc.setRaster_* calls at a column and row of the raster, then links each new object to the one
 * before it with m_rc.connect, so objects form a chain that starts at the knot passed in. The
 * dispatch methods choose a builder from m_propDataTW.m_Allocation and, for hot water, from
 * m_circFlag. The builders read m_propDataTW, m_hygFlagTW and m_bTWWLeft, and each one first
 * writes its own name into HelpString.
 */
using System.Windows.Forms;
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
	/// <summary>Quader für einen Trinkwasser_Strang verallgemeinert</summary>
	public partial class Quader_Strand_TW: Quader_Strand
    {
        /// <summary>
        /// Builds the hot water group for the LRL hygiene layout. When
        /// m_propDataTW.m_bOnlyConnection is set, the whole job goes to
        /// BuildLeftArmatureGroupTWW_HYG with false as its last argument. Otherwise it chains the
        /// knot to the armatures m_TWW1, m_TWW2 and m_TWW3 in columns 2, 3 and 4 of row posHeight1,
        /// ends that chain in an interface at posLeftMax, and then places two pseudo roots, each
        /// wired only to its own interface. The bottom and top branches differ only in the row the
        /// two roots use.
        /// </summary>
        private void BuildArmatureGroupTWW_HYG_LRL(Q_RasterObj_Base roKnot1,
            PosY posT, int posHeight1)
        {
            // Every builder here writes HelpString on entry, so after a nested builder returns it
            // still holds the nested builder's name, not the caller's.
            HelpString = "BuildArmatureGroupTWW_HYG_LRL";
            // roInter[0] is overwritten for each new interface. This is safe only because each
            // interface is connected right after it is created and is not read again.
            Q_RasterObj_Base[] roArmature = new Q_RasterObj_Base[5];
            Q_RasterObj_Base[] roInter = new Q_RasterObj_Base[3];
            Q_RasterObj_Base roRoot = null;

            if (posT == PosY.posBottom)
            {
                if (m_propDataTW.m_bOnlyConnection)
                {
                    BuildLeftArmatureGroupTWW_HYG(roKnot1, posT, posHeight1, false);
                }
                else
                {
                    // The three armatures share row posHeight1 and sit in columns 2, 3 and 4, left
                    // to right. Each armature is connected to the one before it, so the pipe runs
                    // from the knot through all three in order.
                    roArmature[0] = m_rc.setRaster_Armature(
                        m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS,
                        PosX.posLeft, 2, true, posT, posHeight1, true, "roArm1", this);
                    m_rc.connect(roKnot1, roArmature[0],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roArmature[1] = m_rc.setRaster_Armature(
                        m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS,
                        PosX.posLeft, 3, true, posT, posHeight1, true, "roArm2", this);
                    m_rc.connect(roArmature[0], roArmature[1],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roArmature[2] = m_rc.setRaster_Armature(
                        m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS,
                        PosX.posLeft, 4, true, posT, posHeight1, true, "roArm3", this);
                    m_rc.connect(roArmature[1], roArmature[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    // This interface and its connection use the value 1 in the argument after
                    // Medium.TWW, where every other object in this method uses 0.
                    roInter[0] = m_rc.setRaster_Interface(
                        ImageSubType.TWW_Rohr, Medium.TWW, 1, Angle.LINKS,
                        PosX.posLeftMax, 0, true, posT, posHeight1,
                        false, false, "roInterR", this);
                    m_rc.connect(roArmature[2], roInter[0],
                        ImageSubType.TWW_Rohr, Medium.TWW, 1);
                    // The roots are not connected to the knot chain. Each one starts its own short
                    // run that ends in a fresh interface. roRoot and roInter[0] are reused for the
                    // second pair.
                    roRoot = m_rc.setRaster_Root(
                        ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS,
                        PosX.posCenter, 0, true, PosY.posBottom, 1,
                        true, "roPseudoRootR", this);
                    // The right-hand root in the centre column is linked to an interface at
                    // posRightMax on the same bottom row 1.
                    roInter[0] = m_rc.setRaster_Interface(
                        ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                        PosX.posRightMax, 0, true, PosY.posBottom, 1,
                        false, false, "roInterR", this);
                    m_rc.connect(roRoot, roInter[0],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);

                    // The left-hand root sits in column 1 at posLeft, and its interface is at
                    // posLeftMax, also on bottom row 1.
                    roRoot = m_rc.setRaster_Root(
                        ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.RECHTS,
                        PosX.posLeft, 1, true, PosY.posBottom, 1,
                        true, "roPseudoRootL", this);
                    roInter[0] = m_rc.setRaster_Interface(
                        ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS,
                        PosX.posLeftMax, 0, true, PosY.posBottom, 1,
                        false, false, "roInterL", this);
                    m_rc.connect(roRoot, roInter[0],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                // The top branch repeats the bottom branch with the same armature columns and
                // types; only the root rows change.
                if (m_propDataTW.m_bOnlyConnection)
                {
                    BuildLeftArmatureGroupTWW_HYG(roKnot1, posT, posHeight1, false);
                }
                else
                {
                    roArmature[0] = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, 
                        Angle.LINKS, PosX.posLeft, 2, true, posT, posHeight1, true, "roArm1", this);
                    m_rc.connect(roKnot1, roArmature[0], ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roArmature[1] = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW,
                        0, Angle.LINKS, PosX.posLeft, 3, true, posT, posHeight1, true,
                        "roArm2", this);
                    m_rc.connect(roArmature[0], roArmature[1], ImageSubType.TWW_Rohr,
                        Medium.TWW, 0);
                    roArmature[2] = m_rc.setRaster_Armature(m_propDataTW.m_TWW3,
                        Medium.TWW, 0, Angle.LINKS, PosX.posLeft, 4, true, posT,
                        posHeight1, true, "roArm3", this);
                    m_rc.connect(roArmature[1], roArmature[2], ImageSubType.TWW_Rohr,
                        Medium.TWW, 0);
                    roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 1, Angle.LINKS, PosX.posLeftMax, 0, true, posT,
                        posHeight1, false, false, "roInterR", this);
                    m_rc.connect(roArmature[2], roInter[0], ImageSubType.TWW_Rohr,
                        Medium.TWW, 1);
                    // Unlike the bottom branch's fixed row 1, the roots here follow the caller's
                    // height one row lower. For example, posHeight1 = 6 places both roots and
                    // their interfaces on row 5 of posT.
                    roRoot = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                        Angle.RECHTS, PosX.posCenter, 0, true, posT, posHeight1 - 1,
                        true, "roPseudoRootR", this);
                    roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0, true, posT,
                        posHeight1 - 1, false, false, "roInterR", this);
                    m_rc.connect(roRoot, roInter[0], ImageSubType.TWW_Rohr,
                        Medium.TWW, 0);

                    roRoot = m_rc.setRaster_Root(ImageSubType.TWW_Rohr, Medium.TWW, 0,
                        Angle.RECHTS, PosX.posLeft, 1, true, posT, posHeight1 - 1,
                        true, "roPseudoRootL", this);
                    roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0, true, posT,
                        posHeight1 - 1, false, false, "roInterL", this);
                    m_rc.connect(roRoot, roInter[0], ImageSubType.TWW_Rohr,
                        Medium.TWW, 0);
                }
            }
        }
        /// <summary>
        /// Builds the left circulation group for hygiene layouts. A bottom connection first goes
        /// from the knot to an angle and then down one row through armature m_TWZ2. After that it
        /// ends in one of three ways: a circulation connection end piece (when m_bOnlyConnection is
        /// set and the circuit is not FlatConnected), a single left interface (accessMid), or a T
        /// piece with interfaces on both sides. A top connection picks among a connection end
        /// piece, a left interface, a right-side run for the LRL family of layouts, or a detour of
        /// four angles for Hyg.R.
        /// </summary>
        private void BuildLeftArmatureGroupTWZ_HYG(Q_RasterObj_Base roKnot1,
            PosY posT, int posHeight1)
        {
            HelpString = "BuildLeftArmatureGroupTWZ_HYG";
            // The roArmature slots hold whatever object comes next in the chain, including angles
            // and end pieces, not only armatures.
            Q_RasterObj_Base[] roArmature = new Q_RasterObj_Base[6];
            Q_RasterObj_Base[] roInter = new Q_RasterObj_Base[3];

            if (posT == PosY.posBottom)
            {
                // unterer Anschluß
                roArmature[0] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                    Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 2, true,
                    posT, posHeight1, true, "roAng1", this);
                // The armature that follows sits one row below the angle and faces down, so the
                // run turns downward at column 2.
                m_rc.connect(roKnot1, roArmature[0],
                    ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                roArmature[1] = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2,
                    Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 2, true,
                    posT, posHeight1 - 1, true, this);
                m_rc.connect(roArmature[0], roArmature[1],
                    ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // Only this branch ends in the circulation connection end piece. The other bottom
                // branches end at the fixed bottom row 2, whatever posHeight1 is.
                if (m_propDataTW.m_bOnlyConnection &&
                    m_propDataTW.m_bCircType != CircType.FlatConnected)
                {
                    // The comparison follows the underlying order of the Hyg enum, so every member
                    // declared after R moves the end rows up by one. posHeight1 is raised only
                    // after the armature at posHeight1 - 1 has been placed, so only the later rows
                    // shift. For example, with posHeight1 = 8 the angle and end piece land on row
                    // 6 for such a member, and on row 5 otherwise.
                    if (m_hygFlagTW > Hyg.R)
                        posHeight1++;
                    roArmature[2] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                        Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true,
                        posT, posHeight1 - 3, true, "roAng2", this);
                    m_rc.connect(roArmature[1], roArmature[2],
                        ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    // The end piece shares the row of the angle before it and moves one column
                    // right, to column 3.
                    roArmature[3] = m_rc.setRaster_ArmatureEnd(
                        ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0,
                        Angle.OBEN, PosX.posLeft, 3, true, posT, posHeight1 - 3,
                        false, this);
                    m_rc.connect(roArmature[2], roArmature[3], ImageSubType.TWZ_Rohr,
                        Medium.TWZ, 0);
                }
                else
                {
                    // With middle access, the run turns right at fixed bottom row 2 and leaves
                    // through a single interface at posLeftMax.
                    if (m_propDataTW.m_Access == Access.accessMid)
                    {
                        roArmature[2] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                            Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2, true,
                            PosY.posBottom, 2, true, "roAng2", this);
                        m_rc.connect(roArmature[1], roArmature[2], ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0);
                        roInter[0] = m_rc.setRaster_Interface(
                            ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                            PosX.posLeftMax, 0, true, PosY.posBottom, 2,
                            false, false, this);
                        m_rc.connect(roArmature[2], roInter[0],
                            ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        // In every other case a T piece on bottom row 2 splits the run. The same T
                        // is connected to two interfaces, first at posRightMax and then at
                        // posLeftMax.
                        roArmature[2] = m_rc.setRaster_T(
                            ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.LINKS,
                            PosX.posLeft, 2, true, PosY.posBottom, 2,
                            false, this);
                        m_rc.connect(roArmature[1], roArmature[2], ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0);
                        roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                            PosY.posBottom, 2, false, false, this);
                        m_rc.connect(roArmature[2], roInter[0],
                            ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                        roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0, Angle.LINKS, PosX.posLeftMax, 0,
                            true, PosY.posBottom, 2, false, false, this);
                        m_rc.connect(roArmature[2], roInter[0],
                            ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                }
            }
            else
            {
                // oberer Anschluß (fast?) direkt an WPK
                if (m_propDataTW.m_bOnlyConnection &&
                    m_propDataTW.m_bCircType != CircType.FlatConnected)
                {
                    // For the connection-only top layout, the armature sits in column 2, but the
                    // angle and end piece that follow are in column 6. The end piece is one row
                    // below the angle.
                    roArmature[1] = m_rc.setRaster_Armature(
                        m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft,
                        2, true, posT, posHeight1, true, this);
                    m_rc.connect(roKnot1, roArmature[1], ImageSubType.TWZ_Rohr,
                        Medium.TWZ, 0);
                    // Same enum-order rule as in the bottom branch. Here it moves both the angle
                    // and the end piece up one row.
                    if (m_hygFlagTW > Hyg.R)
                        posHeight1++;
                    roArmature[2] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                        Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 6, true, posT,
                        posHeight1, true, "roAng2", this);
                    m_rc.connect(roArmature[1], roArmature[2],
                        ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    roArmature[3] = m_rc.setRaster_ArmatureEnd(
                        ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0,
                        Angle.RECHTS, PosX.posLeft, 6, true, posT, posHeight1 - 1,
                        false, this);
                    m_rc.connect(roArmature[2], roArmature[3], ImageSubType.TWZ_Rohr,
                        Medium.TWZ, 0);
                }
                else if (m_propDataTW.m_Access == Access.accessMid)
                {
                    // With middle access, the top branch is just the armature and one interface at
                    // posLeftMax on the knot's row.
                    roArmature[1] = m_rc.setRaster_Armature(
                        m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft,
                        2, true, posT, posHeight1, true, this);
                    m_rc.connect(roKnot1, roArmature[1], ImageSubType.TWZ_Rohr,
                        Medium.TWZ, 0);
                    roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ,
                        0, Angle.LINKS, PosX.posLeftMax, 0, true, posT, posHeight1,
                        false, false, this);
                    m_rc.connect(roArmature[1], roInter[0], ImageSubType.TWZ_Rohr,
                        Medium.TWZ, 0);
                }
                else
                {
                    // The run goes to the right side for LRL, LRL_S and LRR_S, except when
                    // SpecialCase(0) is true and m_bTWWLeft is also set. Those two together send
                    // the run down the else path.
                    if ((m_hygFlagTW == Hyg.LRL || m_hygFlagTW == Hyg.LRL_S
                        || m_hygFlagTW == Hyg.LRR_S) && !(SpecialCase(0) && m_bTWWLeft))
                    {
                        // This changes the orientation of the knot object the caller passed in, so
                        // the caller sees the change after this method returns.
                        roKnot1.Angle = Angle.OBEN;
                        // The armature and interface sit on the right side, at posRight column 2
                        // and posRightMax, instead of the left.
                        roArmature[1] = m_rc.setRaster_Armature(
                            m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS,
                            PosX.posRight, 2, true, posT, posHeight1, true, this);
                        m_rc.connect(roKnot1, roArmature[1], ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0);
                        roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr,
                            Medium.TWZ, 0, Angle.LINKS, PosX.posRightMax, 0,
                            true, posT, posHeight1, false, false, this);
                        m_rc.connect(roArmature[1], roInter[0],
                            ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                    }
                    else
                    {
                        // For Hyg.R, the run goes from the left armature to a down angle in column
                        // 3. It then drops one row, crosses to posRight column 2, comes back up to
                        // posHeight1, and leaves through an interface at posRightMax. roInter[0]
                        // and roInter[1] hold angles here, and roInter[0] is reused for the final
                        // interface.
                        if (m_hygFlagTW == Hyg.R)
                        {
                            roArmature[1] = m_rc.setRaster_Armature(
                                m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft,
                                2, true, posT, posHeight1, true, this);
                            m_rc.connect(roKnot1, roArmature[1], ImageSubType.TWZ_Rohr,
                                Medium.TWZ, 0);
                            roArmature[2] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                                Medium.TWZ, 0, Angle.UNTEN, PosX.posLeft, 3, true, posT,
                                posHeight1, true, "roAng2", this);
                            m_rc.connect(roArmature[1], roArmature[2],
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                            roInter[0] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                                Medium.TWZ, 0, Angle.LINKS, PosX.posLeft, 3, true,
                                posT, posHeight1 - 1, true, "roAng3", this);
                            m_rc.connect(roArmature[2], roInter[0], ImageSubType.TWZ_Rohr,
                                Medium.TWZ, 0);
                            roInter[1] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                                Medium.TWZ, 0, Angle.OBEN, PosX.posRight, 2, true,
                                posT, posHeight1 - 1, true, "roAng3", this);
                            m_rc.connect(roInter[0], roInter[1],
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                            roArmature[3] = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel,
                                Medium.TWZ, 0, Angle.UNTEN, PosX.posRight, 2,
                                true, posT, posHeight1, true, "roAng3", this);
                            m_rc.connect(roInter[1], roArmature[3],
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                            roInter[0] = m_rc.setRaster_Interface(
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                PosX.posRightMax, 0, true, posT, posHeight1,
                                false, false, this);
                            m_rc.connect(roArmature[3], roInter[0],
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                        }
                        else
                        {
                            // For any other hygiene flag, the top run is the armature plus one
                            // interface at posLeftMax.
                            roArmature[1] = m_rc.setRaster_Armature(
                                m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS, PosX.posLeft, 2,
                                true, posT, posHeight1, true, this);
                            m_rc.connect(roKnot1, roArmature[1], ImageSubType.TWZ_Rohr,
                                Medium.TWZ, 0);
                            roInter[0] = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr,
                                Medium.TWZ, 0, Angle.LINKS, PosX.posLeftMax, 0,
                                true, posT, posHeight1, false, false, this);
                            m_rc.connect(roArmature[1], roInter[0],
                                ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Chooses the right-hand cold water builder by allocation. Only the top builder receives
        /// posHeightTop. Because there is no default branch, any other allocation value builds
        /// nothing.
        /// </summary>
        private void BuildRightArmatureGroupTW(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight, int posHeightTop)
        {
            HelpString = "BuildRightArmatureGroupTW";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    BuildRightArmatureGroupTW_TP(roKnot, posT, posHeight, posHeightTop);
                    break;
                case Allocation.allocBottom:
                    BuildRightArmatureGroupTW_BT(roKnot, posT, posHeight);
                    break;
            }
        }
        /// <summary>
        /// Chooses the right-hand hot water builder, first by allocation and then by m_circFlag.
        /// For LRR and LRL, the call goes to a builder shared with the left side, so only the
        /// default case is specific to the right side. An allocation other than top or bottom
        /// builds nothing.
        /// </summary>
        private void BuildRightArmatureGroupTWW(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildRightArmatureGroupTWW";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    switch (m_circFlag)
                    {
                        case Circ.LRR:
                            BuildArmatureGroupTWW_TP_LRR(roKnot, posT, posHeight);
                            break;
                        case Circ.LRL:
                            BuildArmatureGroupTWW_TP_LRL(roKnot, posT, posHeight);
                            break;
                        default:
                            BuildRightArmatureGroupTWW_TP(roKnot, posT, posHeight);
                            break;
                    }
                    break;
                case Allocation.allocBottom:
                    switch (m_circFlag)
                    {
                        case Circ.LRR:
                            BuildArmatureGroupTWW_BT_LRR(roKnot, posT, posHeight);
                            break;
                        case Circ.LRL:
                            BuildArmatureGroupTWW_BT_LRL(roKnot, posT, posHeight);
                            break;
                        default:
                            BuildRightArmatureGroupTWW_BT(roKnot, posT, posHeight);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Chooses the right-hand circulation builder by allocation. An allocation other than top
        /// or bottom builds nothing.
        /// </summary>
        private void BuildRightArmatureGroupTWZ(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildRightArmatureGroupTWZ";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    BuildRightArmatureGroupTWZ_TP(roKnot, posT, posHeight);
                    break;
                case Allocation.allocBottom:
                    BuildRightArmatureGroupTWZ_BT(roKnot, posT, posHeight);
                    break;
            }
        }

        /// <summary>
        /// Mirror of BuildRightArmatureGroupTW for the left side. Only the top builder receives
        /// posHeightTop.
        /// </summary>
        private void BuildLeftArmatureGroupTW(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight, int posHeightTop)
        {
            HelpString = "BuildLeftArmatureGroupTW";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    BuildLeftArmatureGroupTW_TP(roKnot, posT, posHeight, posHeightTop);
                    break;
                case Allocation.allocBottom:
                    BuildLeftArmatureGroupTW_BT(roKnot, posT, posHeight);
                    break;
            }
        }

        /// <summary>
        /// Routes LRR and LRL to the same shared builders as BuildRightArmatureGroupTWW, so for
        /// those circulation flags both sides produce the same call. Only the default case differs,
        /// going to the left-hand builders.
        /// </summary>
        private void BuildLeftArmatureGroupTWW(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildLeftArmatureGroupTWW";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    switch (m_circFlag)
                    {
                        case Circ.LRR:
                            BuildArmatureGroupTWW_TP_LRR(roKnot, posT, posHeight);
                            break;
                        case Circ.LRL:
                            BuildArmatureGroupTWW_TP_LRL(roKnot, posT, posHeight);
                            break;
                        default:
                            BuildLeftArmatureGroupTWW_TP(roKnot, posT, posHeight);
                            break;
                    }
                    break;
                case Allocation.allocBottom:
                    switch (m_circFlag)
                    {
                        case Circ.LRR:
                            BuildArmatureGroupTWW_BT_LRR(roKnot, posT, posHeight);
                            break;
                        case Circ.LRL:
                            BuildArmatureGroupTWW_BT_LRL(roKnot, posT, posHeight);
                            break;
                        default:
                            BuildLeftArmatureGroupTWW_BT(roKnot, posT, posHeight);
                            break;
                    }
                    break;
            }
        }
        /// <summary>
        /// Chooses the left-hand circulation builder by allocation. Any other allocation value
        /// builds nothing.
        /// </summary>
        private void BuildLeftArmatureGroupTWZ(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildLeftArmatureGroupTWZ";
            switch (m_propDataTW.m_Allocation)
            {
                case Allocation.allocTop:
                    BuildLeftArmatureGroupTWZ_TP(roKnot, posT, posHeight);
                    break;
                case Allocation.allocBottom:
                    BuildLeftArmatureGroupTWZ_BT(roKnot, posT, posHeight);
                    break;
            }
        }

        /// <summary>
        /// Builds the right-hand cold water group for bottom allocation in column 4 at posRight.
        /// From the knot, the chain runs through an up-facing angle on row posHeight, then the
        /// armatures m_TW1 to m_TW3 on the next three rows down. The end is a connection end piece
        /// on fixed row 3, an angle with a right interface on row 0, or a T piece with interfaces
        /// on both sides on row 0. For example, posHeight = 7 places the armatures on rows 6, 5 and
        /// 4.
        /// </summary>
        private void BuildRightArmatureGroupTW_BT(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildRightArmatureGroupTW_BT";
            Q_RasterObj_Base[] roArmature = new Q_RasterObj_Base[5];
            Q_RasterObj_Base[] roInter = new Q_RasterObj_Base[3];

            roArmature[0] = m_rc.setRaster_Angle(ImageSubType.TW_Winkel,  Medium.TWK, 0,
                Angle.OBEN, PosX.posRight, 4, true, PosY.posBottom, posHeight,
                true, "roAng1", this);
            m_rc.connect(roKnot, roArmature[0],
                ImageSubType.TW_Rohr, Medium.TWK, 0);

            // Copies of the configured symbols and directions. The substitution below can change
            // them without touching m_propDataTW.
            ImageSubType imgst1 = m_propDataTW.m_TW1, imgst2 = m_propDataTW.m_TW2,
                imgst3 = m_propDataTW.m_TW3;
            Angle angle1 = Angle.OBEN, angle2 = Angle.OBEN, angle3 = Angle.OBEN;

            // A meter in any of the three slots is drawn facing down, and every other armature
            // faces up.
            if (m_propDataTW.m_TW1 == ImageSubType.TW_Zaehler)
                angle1 = Angle.UNTEN;
            if (m_propDataTW.m_TW2 == ImageSubType.TW_Zaehler)
                angle2 = Angle.UNTEN;
            if (m_propDataTW.m_TW3 == ImageSubType.TW_Zaehler)
                angle3 = Angle.UNTEN;

            // wenn unten
            if (m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                // A ball valve directly followed by a meter becomes plain pipe followed by a meter
                // section facing up. Because of the else-if, the pair in slots 1 and 2 is checked
                // first, and at most one pair is replaced. For example, ball valve, meter, meter
                // turns into pipe, meter section, meter, and the last meter still faces down.
                if (m_propDataTW.m_TW1 == ImageSubType.TW_KugelAbsperrHahn &&
                    m_propDataTW.m_TW2 == ImageSubType.TW_Zaehler)
                {
                    imgst1 = ImageSubType.TW_Rohr;
                    imgst2 = ImageSubType.TW_Wasserzaehlerstrecke;
                    angle2 = Angle.OBEN;
                }
                else if (m_propDataTW.m_TW2 == ImageSubType.TW_KugelAbsperrHahn &&
                        m_propDataTW.m_TW3 == ImageSubType.TW_Zaehler)
                {
                    imgst2 = ImageSubType.TW_Rohr;
                    imgst3 = ImageSubType.TW_Wasserzaehlerstrecke;
                    angle3 = Angle.OBEN;
                }
            }

            // Each armature is one row below the one before it. The three of them take rows
            // posHeight - 1 to posHeight - 3.
            roArmature[1] = m_rc.setRaster_Armature(imgst1, Medium.TWK, 0,
                angle1, PosX.posRight, 4, true, PosY.posBottom, posHeight - 1,
                true, this);
            m_rc.connect(roArmature[0], roArmature[1],
                ImageSubType.TW_Rohr, Medium.TWK, 0);
            roArmature[2] = m_rc.setRaster_Armature(imgst2, Medium.TWK, 0,
                angle2, PosX.posRight, 4, true, PosY.posBottom, posHeight - 2,
                true, this);
            m_rc.connect(roArmature[1], roArmature[2],
                ImageSubType.TW_Rohr, Medium.TWK, 0);
            roArmature[3] = m_rc.setRaster_Armature(imgst3, Medium.TWK, 0,
                angle3, PosX.posRight, 4, true, PosY.posBottom, posHeight - 3,
                true, this);
            m_rc.connect(roArmature[2], roArmature[3],
                ImageSubType.TW_Rohr, Medium.TWK, 0);
            if (m_propDataTW.m_bOnlyConnection)
            {
                // The connection end piece uses fixed row 3, not a row derived from posHeight.
                roArmature[4] = m_rc.setRaster_ArmatureEnd(
                    ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.OBEN,
                    PosX.posRight, 4, true, PosY.posBottom, 3, false, this);
                m_rc.connect(roArmature[3], roArmature[4], ImageSubType.TW_Rohr,
                    Medium.TWK, 0);
            }
            else
            {
                if (m_propDataTW.m_Access == Access.accessMid)
                {
                    // With middle access, a down-facing angle on row 0 turns the run into a single
                    // interface at posRightMax.
                    roArmature[4] = m_rc.setRaster_Angle(ImageSubType.TW_Winkel,
                        Medium.TWK, 0, Angle.UNTEN, PosX.posRight, 4, true,
                        PosY.posBottom, 0, true, "roAng2", this);
                    m_rc.connect(roArmature[3], roArmature[4],
                        ImageSubType.TW_Rohr, Medium.TWK, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TW_Rohr,
                        Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                        PosY.posBottom, 0, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2],
                        ImageSubType.TW_Rohr, Medium.TWK, 0);
                }
                else
                {
                    // Otherwise a T piece on row 0 feeds two interfaces, right first and then
                    // left. roInter[2] is overwritten by the second interface once the first has
                    // been connected.
                    roArmature[4] = m_rc.setRaster_T(
                        ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.LINKS,
                        PosX.posRight, 4, true, PosY.posBottom, 0, false, this);
                    m_rc.connect(roArmature[3], roArmature[4],
                        ImageSubType.TW_Rohr, Medium.TWK, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TW_Rohr,
                        Medium.TWK, 0, Angle.LINKS, PosX.posRightMax, 0, true,
                        PosY.posBottom, 0, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2],
                        ImageSubType.TW_Rohr, Medium.TWK, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TW_Rohr,
                        Medium.TWK, 0, Angle.LINKS, PosX.posLeftMax, 0, true,
                        PosY.posBottom, 0, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2], ImageSubType.TW_Rohr,
                        Medium.TWK, 0);
                }
            }
        }

        /// <summary>
        /// Builds the right-hand hot water group for bottom allocation in column 3 at posRight. All
        /// rows are fixed: the angle is on row 9, the armatures m_TWW1 to m_TWW3 on rows 7, 6 and
        /// 5, and the end on row 4 or 3 for connection only or on row 1 otherwise. The end forms
        /// follow BuildRightArmatureGroupTW_BT. The one addition is that a FlatConnected
        /// circulation inserts a circulation connection on row 4 before the end piece.
        /// </summary>
        private void BuildRightArmatureGroupTWW_BT(Q_RasterObj_Base roKnot,
            PosY posT, int posHeight)
        {
            HelpString = "BuildRightArmatureGroupTWW_BT";
            Q_RasterObj_Base[] roArmature = new Q_RasterObj_Base[5];
            Q_RasterObj_Base[] roInter = new Q_RasterObj_Base[3];

            roArmature[0] = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                Angle.OBEN, PosX.posRight, 3, true, PosY.posBottom, 9,
                true, "roAng1", this);
            m_rc.connect(roKnot, roArmature[0],
                ImageSubType.TWW_Rohr, Medium.TWW, 0);

            // The substitution rules match the cold water builder: meters face down, and a ball
            // valve followed by a meter becomes pipe plus an up-facing meter section, with the
            // first matching pair winning.
            ImageSubType imgst1 = m_propDataTW.m_TWW1, imgst2 = m_propDataTW.m_TWW2,
                imgst3 = m_propDataTW.m_TWW3;
            Angle angle1 = Angle.OBEN, angle2 = Angle.OBEN, angle3 = Angle.OBEN;

            if (m_propDataTW.m_TWW1 == ImageSubType.TWW_Zaehler)
                angle1 = Angle.UNTEN;
            if (m_propDataTW.m_TWW2 == ImageSubType.TWW_Zaehler)
                angle2 = Angle.UNTEN;
            if (m_propDataTW.m_TWW3 == ImageSubType.TWW_Zaehler)
                angle3 = Angle.UNTEN;

            // wenn unten
            if (m_propDataTW.m_Allocation == Allocation.allocBottom)
            {
                if (m_propDataTW.m_TWW1 == ImageSubType.TWW_KugelAbsperrHahn &&
                    m_propDataTW.m_TWW2 == ImageSubType.TWW_Zaehler)
                {
                    imgst1 = ImageSubType.TWW_Rohr;
                    imgst2 = ImageSubType.TWW_Wasserzaehlerstrecke;
                    angle2 = Angle.OBEN;
                }
                else if (m_propDataTW.m_TWW2 == ImageSubType.TWW_KugelAbsperrHahn &&
                        m_propDataTW.m_TWW3 == ImageSubType.TWW_Zaehler)
                {
                    imgst2 = ImageSubType.TWW_Rohr;
                    imgst3 = ImageSubType.TWW_Wasserzaehlerstrecke;
                    angle3 = Angle.OBEN;
                }
            }

            // Row 8, between the angle on row 9 and this armature on row 7, gets no object.
            roArmature[1] = m_rc.setRaster_Armature(imgst1, Medium.TWW, 0, angle1,
                PosX.posRight, 3, true, PosY.posBottom, 7, true, this);
            m_rc.connect(roArmature[0], roArmature[1], ImageSubType.TWW_Rohr,
                Medium.TWW, 0);
            roArmature[2] = m_rc.setRaster_Armature(imgst2, Medium.TWW, 0, angle2,
                PosX.posRight, 3, true, PosY.posBottom, 6, true, this);
            m_rc.connect(roArmature[1], roArmature[2], ImageSubType.TWW_Rohr,
                Medium.TWW, 0);
            roArmature[3] = m_rc.setRaster_Armature(imgst3, Medium.TWW, 0, angle3,
                PosX.posRight, 3, true, PosY.posBottom, 5, true, this);
            m_rc.connect(roArmature[2], roArmature[3], ImageSubType.TWW_Rohr,
                Medium.TWW, 0);
            if (m_propDataTW.m_bOnlyConnection)
            {
                // For a FlatConnected circulation, a down-facing circulation connection armature
                // on row 4 comes between the last armature and the end piece on row 3.
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    roArmature[4] = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation,
                        Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 3, true,
                        PosY.posBottom, 4, true, this);
                    m_rc.connect(roArmature[3], roArmature[4],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    // roArmature[2] is reused for the end piece. Its earlier armature is already
                    // connected, so the chain is not affected.
                    roArmature[2] = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil,
                        Medium.TWW, 0, Angle.OBEN, PosX.posRight, 3,
                        true, PosY.posBottom, 3, false, this);
                    m_rc.connect(roArmature[4], roArmature[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    // Without the circulation connection, the end piece on row 3 links directly to
                    // the armature on row 5.
                    roArmature[2] = m_rc.setRaster_ArmatureEnd(
                        ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.OBEN,
                        PosX.posRight, 3, true, PosY.posBottom, 3, false, this);
                    m_rc.connect(roArmature[3], roArmature[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                // With middle access, a down-facing angle on row 1 leads to a single interface at
                // posRightMax.
                if (m_propDataTW.m_Access == Access.accessMid)
                {
                    roArmature[4] = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel,
                        Medium.TWW, 0, Angle.UNTEN, PosX.posRight, 3, true,
                        PosY.posBottom, 1, true, "roAng2", this);
                    m_rc.connect(roArmature[3], roArmature[4],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0,
                        true, PosY.posBottom, 1, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    // Otherwise a T piece on row 1 connects to interfaces at posRightMax and then
                    // at posLeftMax, and roInter[2] is overwritten in between.
                    roArmature[4] = m_rc.setRaster_T(
                        ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.LINKS,
                        PosX.posRight, 3, true, PosY.posBottom, 1, false, this);
                    m_rc.connect(roArmature[3], roArmature[4],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 0, Angle.LINKS, PosX.posRightMax, 0,
                        true, PosY.posBottom, 1, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    roInter[2] = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr,
                        Medium.TWW, 0, Angle.LINKS, PosX.posLeftMax, 0,
                        true, PosY.posBottom, 1, false, false, this);
                    m_rc.connect(roArmature[4], roInter[2],
                        ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
        }
    }//class Quader_Strand_TW
}
