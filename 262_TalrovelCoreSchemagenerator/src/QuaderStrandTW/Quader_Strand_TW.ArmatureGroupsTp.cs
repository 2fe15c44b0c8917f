/*
 * Builds the pipe runs for one strand on a raster, on the left and right of a knot object handed
 * in by the caller. Each step gets a piece from a setRaster_* call with a medium, an angle, a
 * column (PosX plus indexX) and a row (PosY plus a height), then passes it to connect together
 * with the piece before it, so every run is one unbroken chain that starts at roKnot. Three
 * settings read from m_propDataTW choose the route: m_Access (accessMid or anything else),
 * m_bOnlyConnection and m_bCircType. A route ends in a terminal piece, in one interface at an
 * outer column, or in a T piece feeding interfaces at both outer columns. The only state these
 * methods touch here is HelpString, m_propDataTW and m_rc, and none of them depends on another
 * having run first.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW;

/// <summary>
/// Quader_Strand_TW inherits from Quader_Strand
/// It add procedures, that are neccesary for possible TW (trinkwasser)  
/// </summary>
public partial class Quader_Strand_TW : Quader_Strand
{
    #region ProzedureTW / Prozeduren, die nur mit dem TW-Talrovel (Quader_Strand_TW) vom Generator gebraucht werden
    //#####################################################################################
    /// <summary>
    /// Verbindung nach rechts TWW-Strang für TW
    /// </summary>
    private void BuildRightArmatureGroupTWW_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
    {                   // von Leiste Rechts aus -> 
        // Right-side TWW run. Armatures from m_TWW1, m_TWW2 and m_TWW3 go in columns 3, 4 and 5 of
        // PosX.posRight on the caller's row (posT, posHeight), each facing Angle.LINKS. HelpString
        // is set to this method's name before any piece is requested, so it holds that name for
        // the whole build.
        HelpString = "BuildRightArmatureGroupTWW_TP";

        //Rohr 
        Q_RasterObj_Base roTWW_R = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.LINKS,
                                                          PosX.posRight, indexX: 3, true, posT, posHeight, true, this);
        // The first piece links to roKnot, so the caller must pass the knot this run starts from.
        // Each later connect links the new piece to the one placed just before it.
        m_rc.connect(roKnot, roTWW_R, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        //Rohr
        Q_RasterObj_Base roTWW_R2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.LINKS,
                                                          PosX.posRight, indexX: 4, true, posT, posHeight, true, this);
        m_rc.connect(roTWW_R, roTWW_R2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        //Rohr
        Q_RasterObj_Base roTWW_R3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.LINKS,
                                                          PosX.posRight, indexX: 5, true, posT, posHeight, true, this);
        m_rc.connect(roTWW_R2, roTWW_R3, ImageSubType.TWW_Rohr, Medium.TWW, 0);

        //mid
        if (m_propDataTW.m_Access == Access.accessMid)
        {
            // With accessMid the run stays on the caller's row. With "only connection" it ends
            // here in a terminal piece; otherwise it is handed on to one interface in the outer
            // right column.
            if (m_propDataTW.m_bOnlyConnection) //wenn "nur anbindung" dann schon hier enden
            {
                // Only CircType.FlatConnected adds a circulation piece before the end piece. Any
                // other value, None included, goes straight to the end piece in the else branch.
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    // The circulation piece goes in column 6, the next column after the third
                    // armature, and faces the same way as the armatures.
                    Q_RasterObj_Base roTWW_R_AbZ = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.LINKS,
                                                         PosX.posRight, indexX: 6, true, posT, posHeight, true, this);// platt angebunden 
                    m_rc.connect(roTWW_R3, roTWW_R_AbZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    //Ende
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.LINKS,
                                           PosX.posRight, indexX: 7, true, posT, posHeight, false, this);
                    // End pieces come from setRaster_ArmatureEnd and pass false in the slot where
                    // the armature pieces pass true.
                    m_rc.connect(roTWW_R_AbZ, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);


                }
                else
                {// nur Anbinden (ohne Zirkulation) braucht aktuell nur 1 Anschlussteil 
                    // This end piece also uses column 7, as in the FlatConnected case, so on this
                    // path nothing is placed in column 6. The end sits in the same column whatever
                    // the circulation setting.
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.LINKS,
                                                         PosX.posRight, indexX: 7, true, posT, posHeight, false, this);
                    m_rc.connect(roTWW_R3, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                }
            }
            else             //erster  Anschluss des TWW kommt hier dann noch TW (der andere "Anschluss" des TWW kommt an die Maus-Stelle)
            {//Anschluss-Schnittstelle Mid:
                // A single interface at PosX.posRightMax with indexX 0, on the caller's row. Mid
                // access never gets the T piece and second interface of the other branch.
                Q_RasterObj_Base roColSchnit_TWW_Anschl1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                       , PosX.posRightMax, indexX: 0, true, posT, posHeight, false, false, this);
                m_rc.connect(roTWW_R3, roColSchnit_TWW_Anschl1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            }
        }
        //left
        else
        {//Anschluss nach unten auf page der Krümmer
            // Any m_Access other than accessMid ends up here. An angle in column 6 on the caller's
            // row, tagged "roAng1", turns the run. Every piece after it ignores posT and posHeight
            // and uses fixed heights on PosY.posTop.
            Q_RasterObj_Base roTWW_RW = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0,
                   Angle.RECHTS, PosX.posRight, indexX: 6, true, posT, posHeight, true, "roAng1", this);
            m_rc.connect(roTWW_R3, roTWW_RW, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            if (m_propDataTW.m_bOnlyConnection)
            {
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    // Below the angle the run stays in column 6 and faces Angle.UNTEN. The
                    // circulation piece sits on top row 3 and the end piece on top row 2. Example:
                    // FlatConnected with only connection gives angle, then row 3, then row 2.
                    Q_RasterObj_Base roTWW_R_AbZ = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN,
                                                         PosX.posRight, indexX: 6, true, PosY.posTop, 3, true, this);// platt angebunden 
                    m_rc.connect(roTWW_RW, roTWW_R_AbZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    //Ende
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.UNTEN,//Anschluss nach unten raus
                                                         PosX.posRight, indexX: 6, true, PosY.posTop, 2, false, this);
                    m_rc.connect(roTWW_R_AbZ, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else
                {
                    // nur anbinden 
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.UNTEN, //nach unten
                                                         PosX.posRight, indexX: 6, true, PosY.posTop, 2, false, this);
                    // Without FlatConnected the end piece hangs directly on the angle, on top row
                    // 2, the same cell the FlatConnected path uses for its end.
                    m_rc.connect(roTWW_RW, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {
                // The T piece on top row 2 in column 6 is passed to connect twice below, once for
                // each outer interface, so the chain forks here.
                Q_RasterObj_Base roTWW_RT = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS,
                                                                       PosX.posRight, indexX: 6, true, PosY.posTop, 2, false, this);
                m_rc.connect(roTWW_RW, roTWW_RT, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                //Anschluss -Schnittstelle rechts:
                Q_RasterObj_Base roColSchnitt_TWW_AnschlRR = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                           , PosX.posRightMax, indexX: 0, true, PosY.posTop, 2, false, false, this);
                // The right interface sits at PosX.posRightMax, the other at PosX.posLeftMax. Both
                // are on top row 2 and both are fed from the same T piece.
                m_rc.connect(roTWW_RT, roColSchnitt_TWW_AnschlRR, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                //Anschluss Schnittstelle "nach unten":
                Q_RasterObj_Base roColSchnitt_TWW_Anschluss = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                     , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 2, false, false, this);
                m_rc.connect(roTWW_RT, roColSchnitt_TWW_Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
        }
    }//BuildRightArmatureGroupTWW_TP
      /// <summary>
      /// Verbindung nach rechts TWZ-Strang für TW
      /// </summary>
    private void BuildRightArmatureGroupTWZ_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
    {                   // von Leiste Rechts aus -> 
        // Right-side TWZ run. Unlike TWW it has one armature, from m_TWZ2, in column 3 facing
        // Angle.RECHTS. The terminal branches here need m_bOnlyConnection and also a CircType
        // other than None.
        HelpString = "BuildRightArmatureGroupTWZ_TP";
        //Rohr
        Q_RasterObj_Base roTWZ_R = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS,
                                                          PosX.posRight, indexX: 3, true, posT, posHeight, true, this);
        m_rc.connect(roKnot, roTWZ_R, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        //mid

        if (m_propDataTW.m_Access == Access.accessMid)
        {
            // Example: m_bOnlyConnection true with CircType.None fails this test, so the interface
            // branch is built instead of the circulation end.
            if (m_propDataTW.m_bOnlyConnection && m_propDataTW.m_bCircType != CircType.None) //wenn "nur anbindung" dann schon hier enden
            {
                // The mid-access angle goes in column 6 facing Angle.OBEN and is tagged "roAng2",
                // even though it is the only angle on this path. This method places nothing in
                // columns 4 and 5.
                Q_RasterObj_Base roTWZ_RW = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.OBEN, PosX.posRight,
                                                                    indexX: 6, true, posT, posHeight, true, "roAng2", this);// Angel 
                m_rc.connect(roTWZ_R, roTWZ_RW, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The circulation end goes in the angle's column, one height past it (posHeight +
                // 1). Example: posHeight 2 puts the angle at height 2 and the end at height 3.
                Q_RasterObj_Base roTWZ_R_Anschluss_AbZ = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.LINKS,
                                                          PosX.posRight, indexX: 6, true, posT, posHeight + 1, false, this);
                m_rc.connect(roTWZ_RW, roTWZ_R_Anschluss_AbZ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            {//Anschluss-Schnittstelle Mid:
                // The mid interface ignores posT and posHeight and sits on top row 1. That is the
                // row the TWZ T branches use, while the TWW routes on PosY.posTop use row 2.
                Q_RasterObj_Base roColSchnitt_TWZ_Anschl1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS,
                                                                 PosX.posRightMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_R, roColSchnitt_TWZ_Anschl1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }
        else
        {//left
            // Outside mid access the first angle, tagged "roAng1", sits in column 5 on the
            // caller's row. This is one column earlier than the TWW angle on this side.
            Q_RasterObj_Base roTWZ_RW = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.RECHTS, PosX.posRight, indexX: 5, true, posT, posHeight, true, "roAng1", this);
            m_rc.connect(roTWZ_R, roTWZ_RW, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            if (m_propDataTW.m_bOnlyConnection && m_propDataTW.m_bCircType != CircType.None) //wenn "nur anbindung" dann schon hier enden
            {//Angle
                // A second angle, tagged "roAng2", in column 5 on top row 3 turns the run again.
                Q_RasterObj_Base roTWZ_RW2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS, PosX.posRight, indexX: 5, true, PosY.posTop, 3, true, "roAng2", this);
                m_rc.connect(roTWZ_RW, roTWZ_RW2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The circulation end sits on the same top row 3 but one column further right, in
                // column 6, and faces Angle.UNTEN.
                Q_RasterObj_Base roTWZ_R_Anschluss_AbZ = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN,
                                                       PosX.posRight, indexX: 6, true, PosY.posTop, 3, false, this);
                m_rc.connect(roTWZ_RW2, roTWZ_R_Anschluss_AbZ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            { //T
                // The T piece in column 5 on top row 1 is the fork point. Both interfaces below
                // are connected to it on the same row.
                Q_RasterObj_Base roTWZ_RT = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.RECHTS,
                                                                  PosX.posRight, indexX: 5, true, PosY.posTop, 1, false, this);
                m_rc.connect(roTWZ_RW, roTWZ_RT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                //Anschluss -Schnittstelle rechts:
                Q_RasterObj_Base roColSchnitt_TWZ_AnschlRR = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS
                                                           , PosX.posRightMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_RT, roColSchnitt_TWZ_AnschlRR, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                //Anschluss Schnittstelle links:
                Q_RasterObj_Base roColSchnitt_TWZ_Anschl1RT = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS
                                                           , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_RT, roColSchnitt_TWZ_Anschl1RT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
        }
    }//BuildRightArmatureGroupTWZ_TP


    /// <summary>
    ///  von Leiste Links aus -> 
    ///  TW-Rohrleitung
    /// </summary>
    private void BuildLeftArmatureGroupTW_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight, int posHeightTWK_Top)
    {
        // Left-side TW run. Armatures from m_TW1, m_TW2 and m_TW3 use Medium.TWK and are linked
        // with ImageSubType.TW_Rohr, in PosX.posLeft columns 2, 3 and 4. m_bCircType is never read
        // here, so the circulation setting does not change this run. posHeightTWK_Top is used only
        // by the T branch outside mid access.
        HelpString = "BuildLeftArmatureGroupTW_TP";
        //Rohr 
        Q_RasterObj_Base roTW_L = m_rc.setRaster_Armature(m_propDataTW.m_TW1, Medium.TWK, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 2, true, posT, posHeight, true, this);
        m_rc.connect(roKnot, roTW_L, ImageSubType.TW_Rohr, Medium.TWK, 0);
        //Rohr
        Q_RasterObj_Base roTW_L2 = m_rc.setRaster_Armature(m_propDataTW.m_TW2, Medium.TWK, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 3, true, posT, posHeight, true, this);
        m_rc.connect(roTW_L, roTW_L2, ImageSubType.TW_Rohr, Medium.TWK, 0);
        //Rohr
        Q_RasterObj_Base roTW_L3 = m_rc.setRaster_Armature(m_propDataTW.m_TW3, Medium.TWK, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 4, true, posT, posHeight, true, this);
        m_rc.connect(roTW_L2, roTW_L3, ImageSubType.TW_Rohr, Medium.TWK, 0);

        //mid oder left 
        if (m_propDataTW.m_Access == Access.accessMid)
        {
            // This test uses m_bOnlyConnection alone, with no CircType condition, unlike the TWZ
            // runs.
            if (m_propDataTW.m_bOnlyConnection)  //einfach nur Anbindung
            {
                // The mid-access end piece goes in column 6 on the caller's row, and this method
                // places nothing in column 5 on this path.
                Q_RasterObj_Base roTW_LT = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, indexX: 6, true, posT, posHeight, false, this);
                m_rc.connect(roTW_L3, roTW_LT, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else         //erster  Anschluss des TW kommt hier dann noch TWZ (der andere Anschluss des TW mittig)
            {//Anschluss-Schnittstelle Mid:
                // The mid interface sits at PosX.posLeftMax on top row 3, not on the caller's row,
                // and is linked straight to the third armature.
                Q_RasterObj_Base roColSchnit_TW_Anschl1 = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS
                                                       , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 3, false, false, this);
                m_rc.connect(roTW_L3, roColSchnit_TW_Anschl1, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
        }
        else
        {
            // Outside mid access the angle, tagged "roAng1", goes in column 5 facing Angle.UNTEN.
            // The pieces that follow it sit in that column on PosY.posTop.
            Q_RasterObj_Base roTW_RW = m_rc.setRaster_Angle(ImageSubType.TW_Winkel, Medium.TWK, 0, Angle.UNTEN, PosX.posLeft, indexX: 5, true, posT, posHeight, true, "roAng1", this);
            m_rc.connect(roTW_L3, roTW_RW, ImageSubType.TW_Rohr, Medium.TWK, 0);

            if (m_propDataTW.m_bOnlyConnection)  //einfach nur Anbindung
            {
                // The end piece is on top row 2 in column 5, directly under the angle's column.
                Q_RasterObj_Base roTW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TW_Anschlussteil, Medium.TWK, 0, Angle.UNTEN,
                                                     PosX.posLeft, indexX: 5, true, PosY.posTop, 2, false, this);
                m_rc.connect(roTW_RW, roTW_R_Anschluss2, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
            else
            {//T
                // The T piece and both interfaces take their height from posHeightTWK_Top, so the
                // caller picks this row. The TWW and TWZ T branches use fixed rows 2 and 1
                // instead.
                Q_RasterObj_Base roTW_RT = m_rc.setRaster_T(ImageSubType.TW_Abzweig, Medium.TWK, 0, Angle.RECHTS, PosX.posLeft, indexX: 5, true, PosY.posTop, posHeightTWK_Top, false, this);
                m_rc.connect(roTW_RW, roTW_RT, ImageSubType.TW_Rohr, Medium.TWK, 0);
                //Anschluss -Schnittstelle rechts:
                Q_RasterObj_Base roColSchnitt_TW_AnschlRR = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS
                                                           , PosX.posRightMax, indexX: 0, true, PosY.posTop, posHeightTWK_Top, false, false, this);
                // Both interfaces connect to roTW_RT, so the T piece feeds the right outer column
                // and the left outer column.
                m_rc.connect(roTW_RT, roColSchnitt_TW_AnschlRR, ImageSubType.TW_Rohr, Medium.TWK, 0);

                //Anschluss Schnittstelle links:
                Q_RasterObj_Base roColSchnitt_TW_Anschl1RT = m_rc.setRaster_Interface(ImageSubType.TW_Rohr, Medium.TWK, 0, Angle.LINKS
                                                           , PosX.posLeftMax, indexX: 0, true, PosY.posTop, posHeightTWK_Top, false, false, this);
                m_rc.connect(roTW_RT, roColSchnitt_TW_Anschl1RT, ImageSubType.TW_Rohr, Medium.TWK, 0);
            }
        }
    }//BuildLeftArmatureGroupTW_TP
      /// <summary>
      /// Verbindung nach links TWW-Strang für TW
      /// </summary>
    private void BuildLeftArmatureGroupTWW_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
    {                   // von Leiste Links aus -> 
        // Left-side TWW run. It uses PosX.posLeft with armatures from m_TWW1, m_TWW2 and m_TWW3 in
        // columns 2, 3 and 4 facing Angle.RECHTS. Its column indices are one lower than the right
        // TWW run's, so the mid-access end lands in column 6 instead of 7.
        HelpString = "BuildLeftArmatureGroupTWW_TP";

        //Rohr 
        Q_RasterObj_Base roTWW_L = m_rc.setRaster_Armature(m_propDataTW.m_TWW1, Medium.TWW, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 2, true, posT, posHeight, true, this);
        // The first connect ties this run to roKnot with ImageSubType.TWW_Rohr, the same pipe type
        // as the right TWW run.
        m_rc.connect(roKnot, roTWW_L, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        //Rohr
        Q_RasterObj_Base roTWW_L2 = m_rc.setRaster_Armature(m_propDataTW.m_TWW2, Medium.TWW, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 3, true, posT, posHeight, true, this);
        m_rc.connect(roTWW_L, roTWW_L2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        //Rohr
        Q_RasterObj_Base roTWW_L3 = m_rc.setRaster_Armature(m_propDataTW.m_TWW3, Medium.TWW, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 4, true, posT, posHeight, true, this);
        m_rc.connect(roTWW_L2, roTWW_L3, ImageSubType.TWW_Rohr, Medium.TWW, 0);
        if (m_propDataTW.m_Access == Access.accessMid)
        {
            if (m_propDataTW.m_bOnlyConnection)  //einfach nur Anbindung
            {
                // With FlatConnected the circulation piece goes in column 5 and the end piece in
                // column 6. Any other CircType places the end in column 6 directly.
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    // This circulation piece faces Angle.LINKS while its neighbours face
                    // Angle.RECHTS, so the direction differs from the armatures beside it.
                    Q_RasterObj_Base roTWW_L_AbZ = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.LINKS,
                                                           PosX.posLeft, indexX: 5, true, posT, posHeight, true, this);// platt angebunden 
                    m_rc.connect(roTWW_L3, roTWW_L_AbZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    //Ende
                    Q_RasterObj_Base roTWW_L_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.RECHTS,
                                         PosX.posLeft, indexX: 6, true, posT, posHeight, false, this);
                    m_rc.connect(roTWW_L_AbZ, roTWW_L_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else //nur anbinden
                {
                    Q_RasterObj_Base roX = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.RECHTS,
                                                           PosX.posLeft, indexX: 6, true, posT, posHeight, false, this);
                    m_rc.connect(roTWW_L3, roX, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else                 //noch einer 
            {//Anschluss-Schnittstelle Mid:
                // The mid interface is at PosX.posLeftMax on the caller's row (posT, posHeight),
                // as on the right TWW run.
                Q_RasterObj_Base roColSchnit_TWW_Anschl1 = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                       , PosX.posLeftMax, indexX: 0, true, posT, posHeight, false, false, this);
                m_rc.connect(roTWW_L3, roColSchnit_TWW_Anschl1, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            }
        }
        else
        {//left
            // Outside mid access the angle, tagged "roAng1", goes in column 6 facing Angle.UNTEN.
            // Column 5 gets no piece on this path.
            Q_RasterObj_Base roTWW_RW = m_rc.setRaster_Angle(ImageSubType.TWW_Winkel, Medium.TWW, 0, Angle.UNTEN, PosX.posLeft,
                                                             indexX: 6, true, posT, posHeight, true, "roAng1", this);
            m_rc.connect(roTWW_L3, roTWW_RW, ImageSubType.TWW_Rohr, Medium.TWW, 0);

            if (m_propDataTW.m_bOnlyConnection)  //einfach nur Anbindung
            {
                if (m_propDataTW.m_bCircType == CircType.FlatConnected)
                {
                    // The pattern below the angle matches the right TWW run: circulation on top
                    // row 3, then the end on top row 2, both in column 6 facing Angle.UNTEN.
                    Q_RasterObj_Base roTWW_R_AbZ = m_rc.setRaster_Armature(ImageSubType.TWW_AnbindungZirkulation, Medium.TWW, 0, Angle.UNTEN,
                                                         PosX.posLeft, indexX: 6, true, PosY.posTop, 3, true, this);// platt angebunden 
                    m_rc.connect(roTWW_RW, roTWW_R_AbZ, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                    //Ende nach unten
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.UNTEN, //nach unten
                                                         PosX.posLeft, indexX: 6, true, PosY.posTop, 2, false, this);
                    m_rc.connect(roTWW_R_AbZ, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
                else  //nur anbinden
                {
                    // Without FlatConnected only the end piece on top row 2 is placed, linked
                    // directly to the angle.
                    Q_RasterObj_Base roTWW_R_Anschluss2 = m_rc.setRaster_ArmatureEnd(ImageSubType.TWW_Anschlussteil, Medium.TWW, 0, Angle.UNTEN, //raus nach unten
                                                         PosX.posLeft, indexX: 6, true, PosY.posTop, 2, false, this);
                    m_rc.connect(roTWW_RW, roTWW_R_Anschluss2, ImageSubType.TWW_Rohr, Medium.TWW, 0);
                }
            }
            else
            {//T
                // The T piece in column 6 on top row 2 feeds the interfaces at PosX.posRightMax
                // and PosX.posLeftMax on that row.
                Q_RasterObj_Base roTWW_RT = m_rc.setRaster_T(ImageSubType.TWW_Abzweig, Medium.TWW, 0, Angle.RECHTS,
                                                             PosX.posLeft, indexX: 6, true,
                                                                                         PosY.posTop, 2, false, this);
                m_rc.connect(roTWW_RW, roTWW_RT, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                //Anschluss -Schnittstelle rechts:
                Q_RasterObj_Base roColSchnitt_TWW_AnschlRR = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                           , PosX.posRightMax, indexX: 0, true, PosY.posTop, 2, false, false, this);
                m_rc.connect(roTWW_RT, roColSchnitt_TWW_AnschlRR, ImageSubType.TWW_Rohr, Medium.TWW, 0);

                //Anschluss Schnittstelle "nach unten":
                Q_RasterObj_Base roColSchnitt_TWW_Anschluss = m_rc.setRaster_Interface(ImageSubType.TWW_Rohr, Medium.TWW, 0, Angle.LINKS
                                                     , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 2, false, false, this);
                m_rc.connect(roTWW_RT, roColSchnitt_TWW_Anschluss, ImageSubType.TWW_Rohr, Medium.TWW, 0);
            }
        }
    }//BuildLeftArmatureGroupTWW_TP
      /// <summary>
      ///  TWZ-Rohrleitung
      /// </summary>
    private void BuildLeftArmatureGroupTWZ_TP(Q_RasterObj_Base roKnot, PosY posT, int posHeight)
    {                   // von Leiste Links aus -> 
        // Left-side TWZ run. One armature from m_TWZ2 goes in PosX.posLeft column 3 facing
        // Angle.RECHTS. As on the right TWZ run, the terminal branches need m_bOnlyConnection and
        // a CircType other than None.
        HelpString = "BuildLeftArmatureGroupTWZ_TP";

        Q_RasterObj_Base roTWZ_R = m_rc.setRaster_Armature(m_propDataTW.m_TWZ2, Medium.TWZ, 0, Angle.RECHTS,
                                                          PosX.posLeft, indexX: 3, true, posT, posHeight, true, this);
        m_rc.connect(roKnot, roTWZ_R, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
        //mid
        if (m_propDataTW.m_Access == Access.accessMid)
        {
            if (m_propDataTW.m_bOnlyConnection && m_propDataTW.m_bCircType != CircType.None) //wenn "nur anbindung" dann schon hier enden
            {//Angel
                // The mid-access angle goes in column 5 facing Angle.LINKS and is tagged "roAng2",
                // so the tag does not depend on there being a first angle.
                Q_RasterObj_Base roTWZ_RW = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS,
                                                          PosX.posLeft, indexX: 5, true, posT, posHeight, true, "roAng2", this);
                m_rc.connect(roTWZ_R, roTWZ_RW, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The circulation end sits in column 5 at posHeight + 1, one height past the
                // angle, as on the right TWZ run.
                Q_RasterObj_Base roTWZ_R_Anschluss_AbZ = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.LINKS,
                                                       PosX.posLeft, indexX: 5, true, posT, posHeight + 1, false, this);
                m_rc.connect(roTWZ_RW, roTWZ_R_Anschluss_AbZ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            {//Anschluss-Schnittstelle Mid:
                // With CircType.None or without only connection, the mid interface goes at
                // PosX.posLeftMax on top row 1, ignoring the caller's row.
                Q_RasterObj_Base roColSchnitt_TWZ_Anschl1 = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS
                                                       , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_R, roColSchnitt_TWZ_Anschl1, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

            }
        }
        else
        {//left
            // Outside mid access the angle, tagged "roAng1", goes in column 7, so this method
            // places nothing in columns 4 to 6 of the caller's row.
            Q_RasterObj_Base roTWZ_RW = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.UNTEN,
                                                          PosX.posLeft, indexX: 7, true, posT, posHeight, true, "roAng1", this);
            m_rc.connect(roTWZ_R, roTWZ_RW, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            if (m_propDataTW.m_bOnlyConnection && m_propDataTW.m_bCircType != CircType.None) //wenn "nur anbindung" dann schon hier enden
            {
                // A second angle, "roAng2", in column 7 on top row 3 turns the run again.
                Q_RasterObj_Base roTWZ_RW2 = m_rc.setRaster_Angle(ImageSubType.TWZ_Winkel, Medium.TWZ, 0, Angle.LINKS,
                                                          PosX.posLeft, indexX: 7, true, PosY.posTop, 3, true, "roAng2", this);
                m_rc.connect(roTWZ_RW, roTWZ_RW2, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                // The circulation end is one column to the left of that angle, in column 6. Both
                // TWZ runs therefore finish their non-mid circulation path in column 6 on top row
                // 3.
                Q_RasterObj_Base roTWZ_R_Anschluss_AbZ = m_rc.setRaster_ArmatureEnd(ImageSubType.TWZ_AnbindungZirkulation, Medium.TWZ, 0, Angle.UNTEN, // nach unten
                                                                                    PosX.posLeft, indexX: 6, true, PosY.posTop, 3, false, this);
                m_rc.connect(roTWZ_RW2, roTWZ_R_Anschluss_AbZ, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }
            else
            {
                // The T piece in column 7 on top row 1 feeds both outer interfaces on that row,
                // matching the row of the right TWZ T branch.
                Q_RasterObj_Base roTWZ_RT = m_rc.setRaster_T(ImageSubType.TWZ_Abzweig, Medium.TWZ, 0, Angle.RECHTS,
                                                                  PosX.posLeft, indexX: 7, true, PosY.posTop, 1, false, this);
                m_rc.connect(roTWZ_RW, roTWZ_RT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                //Anschluss -Schnittstelle rechts:
                Q_RasterObj_Base roColSchnitt_TWZ_AnschlRR = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS
                                                           , PosX.posRightMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_RT, roColSchnitt_TWZ_AnschlRR, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);

                //Anschluss Schnittstelle links:
                Q_RasterObj_Base roColSchnitt_TWZ_Anschl1RT = m_rc.setRaster_Interface(ImageSubType.TWZ_Rohr, Medium.TWZ, 0, Angle.LINKS
                                                           , PosX.posLeftMax, indexX: 0, true, PosY.posTop, 1, false, false, this);
                m_rc.connect(roTWZ_RT, roColSchnitt_TWZ_Anschl1RT, ImageSubType.TWZ_Rohr, Medium.TWZ, 0);
            }

        }
    }//BuildLeftArmatureGroupTWZ_TP
    #endregion
}
