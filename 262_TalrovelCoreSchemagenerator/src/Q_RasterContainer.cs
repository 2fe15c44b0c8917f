/*
 * Keeps a grid of cells for one floor schematic, where objects are placed either by absolute
 * coordinates or by a side and an offset relative to the centre column and the floor band. Calls
 * go in a set order: place objects with the setRaster methods, record straight links with connect
 * or connectWithSection, optionally shift linked groups with moveVert or moveHorz, then call
 * closeAllConnections, after which moves are refused. Closing fills the cells between linked
 * objects with pipe objects and chains them through Prev toward one end. These steps share the
 * grid array, the connection list, the closed flag and the objects' Checked flags. paintRaster
 * draws the grid with row and column labels.
 */
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator;

/// <summary>
/// Cells are addressed as [X, Y], with X growing to the right and Y growing downward as painted.
/// Column m_nFloorWidthLeft is the centre, with the left and right widths on either side of it.
/// Rows 0 to m_nNextHeight-1 form the upper band, the next m_nFloorHeight+1 rows form the floor,
/// and the last m_nPrevHeight rows form the lower band.
/// </summary>
public class Q_RasterContainer
{
    #region Public

    /// <summary>
    /// Number of rows reserved above the floor band. posNext indices count upward into it, and
    /// paintRaster labels these rows N.
    /// </summary>
    public static readonly int m_nNextHeight = 4;

    /// <summary>
    /// Number of rows reserved below the floor band. They are reached through posPrev and labelled
    /// P when painted.
    /// </summary>
    public static readonly int m_nPrevHeight = 4;

    /// <summary>
    /// Derives the grid size from the three floor dimensions. The extra 1 in each dimension is the
    /// centre column and the bottom floor row, so a floor height of 0 still gives one floor row.
    /// The connection list starts empty and moves are allowed.
    /// </summary>
    public Q_RasterContainer(int nFloorHeight, int nFloorWidthLeft, int nFloorWidthRight)
    {
        m_nFloorHeight = nFloorHeight;
        m_nFloorWidthLeft = nFloorWidthLeft;
        m_nFloorWidthRight = nFloorWidthRight;
        // Example: left 3 and right 2 give Xmax 6, with columns 0..5 and the centre at column 3.
        Xmax = nFloorWidthLeft + nFloorWidthRight + 1;
        // Example: floor height 10 gives Ymax 19: rows 0..3 upper band, 4..14 floor, 15..18 lower
        // band.
        Ymax = nFloorHeight + m_nNextHeight + m_nPrevHeight + 1;
        // Cells start null and get a Q_Raster only when an object is placed in them.
        m_qrArray = new Q_Raster[Xmax, Ymax];
        m_connectionsList = new ArrayList();
        m_bConnectionsClosed = false;
        for (var i = 0; i < Xmax; i++)
        for (var j = 0; j < Ymax; j++)
            m_qrArray[i, j] = null;
    }

    /// <summary>
    /// Column count, fixed at construction; valid X indices run from 0 to Xmax-1.
    /// </summary>
    public int Xmax { get; }

    /// <summary>
    /// Row count, fixed at construction; valid Y indices run from 0 to Ymax-1.
    /// </summary>
    public int Ymax { get; }

    /// <summary>
    /// Returns the cell's raster, or null while nothing occupies it, because cells are cleared back
    /// to null when their last object is moved away. There is no bounds check here, so indices
    /// outside the grid throw IndexOutOfRangeException.
    /// </summary>
    public Q_Raster getQRaster(int X, int Y)
    {
        return m_qrArray[X, Y];
    }

    /// <summary>
    /// Places a pipe at absolute grid coordinates, not fixed in either direction;
    /// closeAllConnections uses it to fill the cells between connected objects. Returns null when
    /// the coordinates fall outside the grid, after checkValidIndex has shown its message.
    /// </summary>
    private Q_RasterObj_Pipe setRasterPipe(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, int X, int Y, string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Pipe(subType, medium, mediumIndex, angle, false, false, strHelpName, parent);
        if (!addRasterObjToArrayAbsolute(ro, X, Y))
            return null;
        return ro;
    }

    /// <summary>
    /// Public absolute-coordinate counterpart of setRasterPipe for back objects;
    /// setRaster_Back_FullHorz calls it once per column.
    /// </summary>
    public Q_RasterObj_Back setRaster_Back(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, int X,
        int Y, string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Back(subType, medium, mediumIndex, angle, false, false, strHelpName, parent);
        if (!addRasterObjToArrayAbsolute(ro, X, Y))
            return null;
        return ro;
    }

    /// <summary>
    /// Each relative factory below follows the same pattern: build the object, resolve the side and
    /// index pair through addRasterObjToArrayRelative, and return null if the position is invalid,
    /// leaving the object unplaced. indexX counts columns outward from the centre and indexY counts
    /// rows within the band named by posY. bfixedHorz and bfixedVert go to the object's
    /// constructor.
    /// </summary>
    public Q_RasterObj_Angle setRaster_Angle(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Angle(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelpName,
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Overload without a help name; the object gets the fixed help name "Armature".
    /// </summary>
    public Q_RasterObj_Armature setRaster_Armature(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_Armature(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, "Armature",
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_Armature setRaster_Armature(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Armature(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelpName,
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Overload without a help name; the object gets the fixed help name "ArmatureEnd".
    /// </summary>
    public Q_RasterObj_ArmatureEnd setRaster_ArmatureEnd(ImageSubType subType, Medium medium,
        int mediumIndex, Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY,
        bool bfixedVert, Quader_Base parent)
    {
        var ro = new Q_RasterObj_ArmatureEnd(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, "ArmatureEnd",
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_ArmatureEnd setRaster_ArmatureEnd(ImageSubType subType, Medium medium,
        int mediumIndex, Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY,
        bool bfixedVert, string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_ArmatureEnd(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelpName,
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Overload without a help name; the object gets the fixed help name "Root".
    /// </summary>
    public Q_RasterObj_Root setRaster_Root(ImageSubType subType, Medium medium, int mediumIndex, Angle angle,
        PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Root(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, "Root", parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_Root setRaster_Root(ImageSubType subType, Medium medium, int mediumIndex, Angle angle,
        PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, string strHelpName,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_Root(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelpName, parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Places a cross object with the fixed help name "Cross"; there is no overload taking a help
    /// name.
    /// </summary>
    public Q_RasterObj_Cross setRaster_Cross(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_Cross(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, "Cross", parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Overload without a help name; the object gets the fixed help name "T".
    /// </summary>
    public Q_RasterObj_T setRaster_T(ImageSubType subType, Medium medium, int mediumIndex, Angle angle,
        PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, Quader_Base parent)
    {
        var ro = new Q_RasterObj_T(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, "T", parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_T setRaster_T(ImageSubType subType, Medium medium, int mediumIndex, Angle angle,
        PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, string strHelpName,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_T(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, strHelpName, parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Besides placing the interface object, this hands posX, posY and bPriority to the object
    /// itself.
    /// </summary>
    public Q_RasterObj_Interface setRaster_Interface(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, bool bPriority,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_Interface(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, posX, posY,
            bPriority, "Interface", parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_Interface setRaster_Interface(ImageSubType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert, bool bPriority,
        string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Interface(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, posX, posY,
            bPriority, strHelpName, parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Unlike the other factories, this takes an ImageType instead of an ImageSubType and passes
    /// the section data into the consumer object.
    /// </summary>
    public Q_RasterObj_Consumer setRaster_Consumer(ImageType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        SectionData secData, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Consumer(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, secData, "Consumer",
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Same as the overload above, but with a help name supplied by the caller.
    /// </summary>
    public Q_RasterObj_Consumer setRaster_Consumer(ImageType subType, Medium medium, int mediumIndex,
        Angle angle, PosX posX, int indexX, bool bfixedHorz, PosY posY, int indexY, bool bfixedVert,
        SectionData secData, string strHelpName, Quader_Base parent)
    {
        var ro = new Q_RasterObj_Consumer(subType, medium, mediumIndex, angle, bfixedHorz, bfixedVert, secData, strHelpName,
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Text labels get a fixed image subtype, medium, index 0 and angle. They pass true in both
    /// positions that the other factories fill with bfixedHorz and bfixedVert.
    /// </summary>
    public Q_RasterObj_Text setRaster_Text(string strText, PosX posX, int indexX, PosY posY, int indexY,
        Quader_Base parent)
    {
        var ro = new Q_RasterObj_Text(strText, ImageSubType.G_Rohdecke, Medium.GESCHOSS, 0, Angle.LINKS, true, true, "Text",
            parent);
        if (!addRasterObjToArrayRelative(ro, posX, indexX, posY, indexY))
            return null;
        return ro;
    }

    /// <summary>
    /// Fills every column of one row with back objects and marks each one RootConnected. The row
    /// comes straight from calculateAbsolutePositionY, without the posNext flip that
    /// addRasterObjToArrayRelative applies, so for posNext indexY is the raw row number. On the
    /// first failure it returns false, and the columns already filled keep their objects.
    /// </summary>
    public bool setRaster_Back_FullHorz(ImageSubType subType, Medium medium, int mediumIndex, Angle angle, PosY posY,
        int indexY, Quader_Base parent)
    {
        Q_RasterObj_Back ro;
        if (!calculateAbsolutePositionY(posY, indexY, out var Y))
            return false;
            for (var i = 0; i < Xmax; i++)
            {
                string helpname;
                // Example: with Xmax 6, columns 0..5 are named start, RB, RB, RB, RB, end. With
                // Xmax 1 the single column is named start, because the first test wins.
                if (i == 0)
                    helpname = "start";
                else if (i == Xmax - 1)
                    helpname = "end";
                else
                    helpname = "RB";
                ro = setRaster_Back(subType, medium, mediumIndex, angle, i, Y, helpname, parent);
                if (ro == null)
                    return false;
                ro.RootConnected = true;
            }

        return true;
    }

    /// <summary>
    /// Maps a side and an offset to a column around the centre column m_nFloorWidthLeft. Example
    /// with left 3 and Xmax 6: posLeft 2 gives 1, posRight 2 gives 5, posCenter gives 3, posLeftMax
    /// gives 0 and posRightMax gives 5. indexX is not range-checked here, so posLeft 5 yields -2,
    /// which checkValidIndex rejects later. An unknown enum value returns false with X set to 0.
    /// </summary>
    private bool calculateAbsolutePositionX(PosX posX, int indexX, out int X)
    {
        // X - Position berechnen
        switch (posX)
        {
            case PosX.posLeft:
                X = m_nFloorWidthLeft - indexX;
                break;
            case PosX.posRight:
                X = m_nFloorWidthLeft + indexX;
                break;
            case PosX.posCenter:
                X = m_nFloorWidthLeft;
                break;
            case PosX.posLeftMax:
                X = 0;
                break;
            case PosX.posRightMax:
                X = Xmax - 1;
                break;
            default:
                X = 0;
                return false;
        }

        return true;
    }

    /// <summary>
    /// Maps a band and an offset to a row. With floor height 10: posTop 0 gives 4 (the first floor
    /// row) and posTop 10 gives 14; posBottom 0 gives 14 and posBottom 10 gives 4, so top and
    /// bottom count into the floor from opposite edges. posPrev 1 gives 15, the first lower-band
    /// row. posNext returns indexY unchanged, so callers counting upward from the floor must flip
    /// it first.
    /// </summary>
    private bool calculateAbsolutePositionY(PosY posY, int indexY, out int Y)
    {
        // Y - Position berechnen
        switch (posY)
        {
            case PosY.posBottom:
                Y = m_nPrevHeight + m_nFloorHeight - indexY;
                break;
            case PosY.posNext:
                Y = indexY;
                break;
            case PosY.posPrev:
                Y = m_nPrevHeight + m_nFloorHeight + indexY;
                break;
            case PosY.posTop:
                Y = m_nNextHeight + indexY;
                break;
            default:
                Y = 0;
                return false;
        }

        return true;
    }

    /// <summary>
    /// Resolves both coordinates and then places the object. The &amp;&amp; chain stops at the
    /// first failure, so an invalid side leaves the object unplaced and without a position.
    /// </summary>
    private bool addRasterObjToArrayRelative(Q_RasterObj_Base ro, PosX posX, int indexX, PosY posY, int indexY)
    {
        // posNext counts upward from the floor. With m_nNextHeight 4, index 1 becomes row 3
        // (painted N1) and index 4 becomes row 0 (N4); index 0 lands on row 4, the top floor row.
        if (posY == PosY.posNext) indexY = m_nNextHeight - indexY;
        return calculateAbsolutePositionX(posX, indexX, out var X) &&
               calculateAbsolutePositionY(posY, indexY, out var Y) && addRasterObjToArrayAbsolute(ro, X, Y);
    }

    /// <summary>
    /// Must run before the object's position changes, because it finds the cell through ro.X and
    /// ro.Y. An emptied cell goes back to null, so testCollision and paintRaster treat it as empty.
    /// </summary>
    private void removeRasterObjFromArray(Q_RasterObj_Base ro)
    {
        var qr = m_qrArray[ro.X, ro.Y];
        qr.Remove(ro);
        if (qr.getCount() == 0) m_qrArray[ro.X, ro.Y] = null;
    }

    /// <summary>
    /// Returns true once closeAllConnections has run, and shows a message box so the user sees that
    /// the move was rejected. The move methods stop when it returns true.
    /// </summary>
    private bool CheckConnectionsClosed()
    {
        if (m_bConnectionsClosed)
            MessageBox.Show(
                "Diese Funktion kann nicht aufgerufen werden, weil die Funktion:\ncloseAllConnections() bereits aufgerufen wurde.\nMove Befehle dürfen nur vor closeAllConnections() ausgeführt werden!");
        return m_bConnectionsClosed;
    }

    /// <summary>
    /// Valid indices run from 0 up to Xmax-1 and Ymax-1. Each failure shows a message box before
    /// returning false, so callers that probe cells outside the grid, such as testCollision, also
    /// produce a message.
    /// </summary>
    private bool checkValidIndex(int X, int Y)
    {
        if (X < 0 || X > Xmax - 1)
        {
            MessageBox.Show("checkValidIndex: Invalid X ArrayIndex");
            return false;
        }

        if (Y < 0 || Y > Ymax - 1)
        {
            MessageBox.Show("checkValidIndex: Invalid Y ArrayIndex");
            return false;
        }

        return true;
    }

    /// <summary>
    /// Creates a cell's raster on first use. A cell can hold several objects, and paintRaster draws
    /// all of them into the same square.
    /// </summary>
    private bool addRasterObjToArrayAbsolute(Q_RasterObj_Base ro, int X, int Y)
    {
        Q_Raster qr;
        // Index Check
        if (!checkValidIndex(X, Y))
            return false;

        // Add to raster Array
        if (m_qrArray[X, Y] == null)
        {
            qr = new Q_Raster();
            m_qrArray[X, Y] = qr;
        }
        else
        {
            qr = m_qrArray[X, Y];
        }

        qr.Add(ro);
        // The object's own X and Y are set only after it is in the cell, so on success its
        // coordinates match the cell that holds it.
        ro.setRasterPosition(X, Y);

        return true;
    }

    #endregion

    #region Connections

    /// <summary>
    /// Pixel size of one grid cell in paintRaster.
    /// </summary>
    private static readonly int m_nIconHeight = 20;
    private static readonly int m_nIconWidth = 20;
    /// <summary>
    /// Filler image for empty cells. It is read from the global preview table when the type is
    /// initialised, so that table must hold the entry before this class is first used.
    /// </summary>
    private static readonly Bitmap m_bmpEmpty = MyGlobals.g_PreviewImage[(int)ImageSubType.G_Leer].getBitmap(Angle.RECHTS);
    private static readonly Font m_font = new("Microsoft Sans Serif", 8);
    /// <summary>
    /// Connections recorded by connect and connectWithSection. They stay plain records until
    /// closeAllConnections turns them into pipe cells.
    /// </summary>
    private readonly ArrayList m_connectionsList;
    private readonly int m_nFloorHeight;
    private readonly int m_nFloorWidthLeft;
    private readonly int m_nFloorWidthRight;
    /// <summary>
    /// Grid indexed [X, Y]; a null entry means an empty cell.
    /// </summary>
    private readonly Q_Raster[,] m_qrArray;

    /// <summary>
    /// Records a straight connection between two placed objects. Same column gives a vertical
    /// connection and same row a horizontal one; identical positions or a diagonal pair return
    /// false and record nothing. roIn is registered with Out toward roOut, roOut with In toward
    /// roIn, and the pair is stored as m_ro1 and m_ro2. No pipes are created yet, so both objects
    /// can still be moved.
    /// </summary>
    public bool connect(Q_RasterObj_Base roIn, Q_RasterObj_Base roOut, ImageSubType subType, Medium medium,
        int mediumIndex = 0)
    {
        Connection con;
        if (roIn.X == roOut.X)
        {
            if (roIn.Y == roOut.Y)
                return false;
            con = new Connection(roIn, roOut, subType, medium, mediumIndex, ConnectionType.conVert, null);
            roIn.addVertConnection(roOut, ConType.Out);
            roOut.addVertConnection(roIn, ConType.In);
            m_connectionsList.Add(con);
            return true;
        }

        // Reached only when the columns differ, so a pair on the same row is horizontal.
        if (roIn.Y == roOut.Y)
        {
            if (roIn.X == roOut.X)
                return false;
            con = new Connection(roIn, roOut, subType, medium, mediumIndex, ConnectionType.conHorz, null);
            roIn.addHorzConnection(roOut, ConType.Out);
            roOut.addHorzConnection(roIn, ConType.In);
            m_connectionsList.Add(con);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Same as connect, but the connection carries section data. closeAllConnections gives that
    /// data to the first pipe at the chain's start or, when there is no pipe, to one endpoint.
    /// </summary>
    public bool connectWithSection(Q_RasterObj_Base roIn, Q_RasterObj_Base roOut, ImageSubType subType,
        Medium medium, int mediumIndex, SectionData secData)
    {
        Connection con;
        if (roIn.X == roOut.X)
        {
            if (roIn.Y == roOut.Y)
                return false;
            con = new Connection(roIn, roOut, subType, medium, mediumIndex, ConnectionType.conVert, secData);
            roIn.addVertConnection(roOut, ConType.Out);
            roOut.addVertConnection(roIn, ConType.In);
            m_connectionsList.Add(con);
            return true;
        }

        if (roIn.Y == roOut.Y)
        {
            if (roIn.X == roOut.X)
                return false;
            con = new Connection(roIn, roOut, subType, medium, mediumIndex, ConnectionType.conHorz, secData);
            roIn.addHorzConnection(roOut, ConType.Out);
            roOut.addHorzConnection(roIn, ConType.In);
            m_connectionsList.Add(con);
            return true;
        }

        return false;
    }

    /// <summary>
    /// Turns each recorded connection into pipe objects in the cells strictly between its endpoints
    /// and links them through Prev. The closed flag is set first, so moves are refused afterward
    /// even when this returns false partway. Connections are handled in the order they were
    /// recorded, and a failure stops the pass with the pipes already placed left in the grid.
    /// </summary>
    public bool closeAllConnections(Quader_Base parent)
    {
        m_bConnectionsClosed = true;
        Q_RasterObj_Pipe ppipe;
        Q_RasterObj_Base prev;
        foreach (Connection con in m_connectionsList)
        {
            // The direction ro1 holds for ro2 decides where the Prev chain starts: Out starts at
            // ro1 and In starts at ro2. Any other value places no pipes and sets no Prev for this
            // connection.
            var outdir = con.m_ro1.getConnectionDirection(con.m_ro2);
            // Stays true until a pipe is created. The first pipe gets the section data; if no pipe
            // is created, the section data goes to an endpoint instead.
            bool firstPipe = true;
            if (con.m_conType == ConnectionType.conVert)
            {
                // Smaller Y is higher on screen, so ro1 is above ro2 here. The pipes use
                // Angle.OBEN whichever end the chain starts from.
                if (con.m_ro1.Y < con.m_ro2.Y)
                {
                    if (outdir == ConType.Out)
                    {
                        prev = con.m_ro1;
                        // Example: ro1 at row 2 and ro2 at row 6 get pipes in rows 3, 4 and 5.
                        // Pipe 3 gets Prev ro1, pipe 4 gets pipe 3, pipe 5 gets pipe 4, and ro2
                        // then gets pipe 5. Adjacent rows 2 and 3 create no pipe, and ro2.Prev
                        // becomes ro1 directly.
                        for (var i = con.m_ro1.Y + 1; i < con.m_ro2.Y; i++)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.OBEN,
                                con.m_ro2.X, i, "R", parent);
                            // A pipe outside the grid ends the whole pass, and the pipes already
                            // placed stay.
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                // Only the pipe next to the chain's starting end gets the section
                                // data, which is null for connections made by connect.
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro2.Prev = prev;
                    }
                    else if (outdir == ConType.In)
                    {
                        prev = con.m_ro2;
                        // Walks upward from ro2 so the chain starts at ro2. It fills the same rows
                        // as the Out case, in reverse order, and ends with ro1.Prev.
                        for (var i = con.m_ro2.Y - 1; i > con.m_ro1.Y; i--)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.OBEN,
                                con.m_ro2.X, i, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro1.Prev = prev;
                    }
                }
                else if (con.m_ro1.Y > con.m_ro2.Y)
                {
                    if (outdir == ConType.In)
                    {
                        prev = con.m_ro2;
                        for (var i = con.m_ro2.Y + 1; i < con.m_ro1.Y; i++)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.UNTEN,
                                con.m_ro2.X, i, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro1.Prev = prev;
                    }
                    else if (outdir == ConType.Out)
                    {
                        prev = con.m_ro1;
                        for (var i = con.m_ro1.Y - 1; i > con.m_ro2.Y; i--)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.UNTEN,
                                con.m_ro2.X, i, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro2.Prev = prev;
                    }
                }
                else
                {
                    // Endpoints on the same row cannot form a vertical run. The pass stops, and
                    // the pipes of earlier connections stay placed.
                    MessageBox.Show("Invalid Connection");
                    return false;
                }

                // The section data goes to an endpoint only when no pipe was created, that is,
                // when the endpoints are adjacent. It goes to ro2 unless ro2 is a knot, and to ro1
                // otherwise.
                if (con.m_secData != null) //set Section Data
                {
                    if (firstPipe)
                    {
                        if (!con.m_ro2.IsKnot())
                            con.m_ro2.m_sectionData = con.m_secData;
                        else
                            con.m_ro1.m_sectionData = con.m_secData;
                    }
                }
            }
            else if (con.m_conType == ConnectionType.conHorz)
            {
                // ro1 is left of ro2, so the pipes use Angle.RECHTS. The loops mirror the vertical
                // case along X, at row ro2.Y.
                if (con.m_ro1.X < con.m_ro2.X)
                {
                    if (outdir == ConType.Out)
                    {
                        prev = con.m_ro1;
                        // Example: ro1 at column 1 and ro2 at column 4 get pipes in columns 2 and
                        // 3, chained ro1, 2, 3, ro2 through Prev.
                        for (var i = con.m_ro1.X + 1; i < con.m_ro2.X; i++)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.RECHTS,
                                i, con.m_ro2.Y, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro2.Prev = prev;
                    }
                    else if (outdir == ConType.In)
                    {
                        prev = con.m_ro2;
                        for (var i = con.m_ro2.X - 1; i > con.m_ro1.X; i--)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.RECHTS,
                                i, con.m_ro2.Y, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro1.Prev = prev;
                    }
                }
                else if (con.m_ro1.X > con.m_ro2.X)
                {
                    if (outdir == ConType.In)
                    {
                        prev = con.m_ro2;
                        for (var i = con.m_ro2.X + 1; i < con.m_ro1.X; i++)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.LINKS,
                                i, con.m_ro2.Y, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro1.Prev = prev;
                    }
                    else if (outdir == ConType.Out)
                    {
                        prev = con.m_ro1;
                        for (var i = con.m_ro1.X - 1; i > con.m_ro2.X; i--)
                        {
                            ppipe = setRasterPipe(con.m_imgSubType, con.m_medium, con.m_mediumIndex, Angle.LINKS,
                                i, con.m_ro2.Y, "R", parent);
                            if (ppipe == null) return false;
                            if (firstPipe)
                            {
                                ppipe.m_sectionData = con.m_secData;
                                firstPipe = false;
                            }

                            ppipe.Prev = prev;
                            prev = ppipe;
                        }

                        con.m_ro2.Prev = prev;
                    }
                }
                else
                {
                    // Endpoints in the same column cannot form a horizontal run, so the pass
                    // stops.
                    MessageBox.Show("Invalid Connection");
                    return false;
                }

                if (con.m_secData != null) //set Section Data
                {
                    if (firstPipe)
                    {
                        if (!con.m_ro2.IsKnot())
                            con.m_ro2.m_sectionData = con.m_secData;
                        else
                            con.m_ro1.m_sectionData = con.m_secData;
                    }
                }
            }
            else
            {
                // conNone or any other type stops the pass.
                return false;
            }
        }

        return true;
    }

    #endregion

    #region Collision

    /// <summary>
    /// Returns false for cells outside the grid as well as for empty ones, so range errors are left
    /// to the check on the target cell in the move methods. Otherwise the cell's raster decides
    /// whether ro collides with what is already there.
    /// </summary>
    private bool testCollision(Q_RasterObj_Base ro, int X, int Y)
    {
        if (!checkValidIndex(X, Y))
            return false;
        var qr = m_qrArray[X, Y];
        if (qr == null)
            return false;
        return qr.testCollision(ro);
    }

    /// <summary>
    /// Shifts an object, and every object reachable from it through horizontal connections, by the
    /// same number of rows. Those objects share its row, so the links stay straight. Positive steps
    /// move up toward row 0 and negative steps move down. The group is found breadth-first with
    /// each object's Checked flag as the visited mark, and every object in checkList has its flag
    /// cleared on each exit path.
    /// </summary>
    public bool moveVert(Q_RasterObj_Base roMove, int steps)
    {
        if (CheckConnectionsClosed())
            return false;
        ArrayList checkList = new();
        ArrayList neigbourList = new();
        Queue searchQueue = new();
        searchQueue.Enqueue(roMove);

        while (searchQueue.Count > 0)
        {
            roMove = (Q_RasterObj_Base)searchQueue.Dequeue();
            // Neighbours are already flagged when they are enqueued; setting the flag again here
            // covers the starting object.
            roMove.Checked = true;
            checkList.Add(roMove);
            neigbourList.Clear();
            roMove.getHorzConnectedRasterObjList(ref neigbourList);
            foreach (Q_RasterObj_Base neighbour in neigbourList)
                if (!neighbour.Checked)
                {
                    neighbour.Checked = true;
                    checkList.Add(neighbour);
                    searchQueue.Enqueue(neighbour);
                }

            if (!roMove.FixedVert)
            {
                var x = roMove.X;
                // Example: at row 10, steps 2 checks rows 9 and 8 and moves to row 8; steps -3
                // checks rows 11, 12 and 13 and moves to row 13. With steps 0 no cell is checked,
                // and the object is re-added to its own cell.
                if (steps >= 0) //nach oben
                {
                    for (var y = roMove.Y - 1; y >= roMove.Y - steps; y--)
                        if (testCollision(roMove, x, y))
                        {
                            MessageBox.Show("Kollision bei vertikaler nach oben verschiebung X=" + x + " / Y=" + y +
                                            " Object:" + roMove);
                            foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                            return false;
                        }
                }
                else if (steps < 0)
                {
                    for (var y = roMove.Y + 1; y <= roMove.Y - steps; y++)
                        if (testCollision(roMove, x, y))
                        {
                            MessageBox.Show("Kollision bei vertikaler nach unten verschiebung X=" + x + " / Y=" + y +
                                            " Object:" + roMove);
                            foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                            return false;
                        }
                }

                // testCollision skips intermediate cells outside the grid, so this check on the
                // target row is what rejects a move past the edge. Objects moved earlier in the
                // loop stay moved.
                if (!checkValidIndex(x, roMove.Y - steps))
                {
                    foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                    return false;
                }

                // Remove first, while ro.X and ro.Y still name the old cell, then add at the new
                // row; the add also updates the object's position.
                removeRasterObjFromArray(roMove);
                addRasterObjToArrayAbsolute(roMove, x, roMove.Y - steps);
            }
            else
            {
                // One vertically fixed object anywhere in the group rejects the move, but group
                // members dequeued before it have already been shifted.
                MessageBox.Show("Vertikale Verschiebung nicht möglich, weil Objekt vertikal gefixed X=" + roMove.X +
                                " / Y=" + roMove.Y + " Object:" + roMove);
                foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                return false;
            }
        }

        foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;

        return true;
    }

    /// <summary>
    /// Horizontal counterpart of moveVert. The group is everything reachable through vertical
    /// connections, which shares the column, and positive steps move right toward larger X.
    /// Example: at column 2, steps 3 checks columns 3, 4 and 5 and moves to 5; steps -2 checks
    /// columns 1 and 0 and moves to 0.
    /// </summary>
    public bool moveHorz(Q_RasterObj_Base roMove, int steps)
    {
        if (CheckConnectionsClosed())
            return false;
        ArrayList checkList = new();
        ArrayList neigbourList = new();
        Queue searchQueue = new();
        searchQueue.Enqueue(roMove);

        while (searchQueue.Count > 0)
        {
            roMove = (Q_RasterObj_Base)searchQueue.Dequeue();
            roMove.Checked = true;
            checkList.Add(roMove);
            neigbourList.Clear();
            roMove.getVertConnectedRasterObjList(ref neigbourList);
            foreach (Q_RasterObj_Base neighbour in neigbourList)
                if (!neighbour.Checked)
                {
                    neighbour.Checked = true;
                    checkList.Add(neighbour);
                    searchQueue.Enqueue(neighbour);
                }

            if (!roMove.FixedHorz)
            {
                var y = roMove.Y;
                if (steps >= 0)
                {
                    for (var x = roMove.X + 1; x <= roMove.X + steps; x++)
                        if (testCollision(roMove, x, y))
                        {
                            MessageBox.Show("Kollision bei Horizontaler rechts verschiebung X=" + x + " / Y=" + y +
                                            " Object:" + roMove);
                            foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                            return false;
                        }
                }
                else if (steps < 0)
                {
                    for (var x = roMove.X - 1; x >= roMove.X + steps; x--)
                        if (testCollision(roMove, x, y))
                        {
                            MessageBox.Show("Kollision bei Horizontaler links verschiebung X=" + x + " / Y=" + y +
                                            " Object:" + roMove);
                            foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                            return false;
                        }
                }

                // Out-of-range cells passed testCollision without a collision, so the target
                // column is range-checked here.
                if (!checkValidIndex(roMove.X + steps, y))
                {
                    foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                    return false;
                }

                // Remove before add, for the same reason as in moveVert.
                removeRasterObjFromArray(roMove);
                addRasterObjToArrayAbsolute(roMove, roMove.X + steps, y);
            }
            else
            {
                MessageBox.Show("Horizontale Verschiebung nicht möglich, weil Objekt horizontal gefixed X=" + roMove.X +
                                " / Y=" + roMove.Y + " Object:" + roMove);
                foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;
                return false;
            }
        }

        foreach (Q_RasterObj_Base ro in checkList) ro.Checked = false;

        return true;
    }

    #endregion

    #region Paint

    /// <summary>
    /// Draws the grid one column at a time, top to bottom, with each cell m_nIconWidth by
    /// m_nIconHeight pixels. Grid column 0 starts at pixel x 20 and grid row 0 at pixel y 20,
    /// leaving a margin for labels. Column labels go above and below the grid; row labels go left
    /// and right of it and are drawn only during the first column.
    /// </summary>
    public void paintRaster(PaintEventArgs e)
    {
        using SolidBrush b = new(SystemColors.WindowText);
        Q_Raster qr;
        int X = m_nIconWidth;
        int Y;
        int labelNumber = 0;
        char labelLetter = default;
        int rightLabelNumber = 0;
        char rightLabelLetter = default;

        for (var i = 0; i < Xmax; i++)
        {
            Y = 0;
            // Column labels count outward from the centre. With left 3, columns 0..5 read L3, L2,
            // L1, C0, R1, R2.
            if (i < m_nFloorWidthLeft)
            {
                labelLetter = 'L';
                labelNumber = m_nFloorWidthLeft - i;
            }
            else if (i == m_nFloorWidthLeft)
            {
                labelLetter = 'C';
                labelNumber = 0;
            }
            else
            {
                labelLetter = 'R';
                labelNumber = i - m_nFloorWidthLeft;
            }

            e.Graphics.DrawString("" + labelLetter + labelNumber, m_font, b, X + 5, 5);
            // The bottom label goes just below the last row's cell, which ends at (Ymax + 1) *
            // m_nIconHeight.
            e.Graphics.DrawString("" + labelLetter + labelNumber, m_font, b, X + 5, (Ymax + 1) * m_nIconHeight);
            Y = m_nIconHeight;

            for (var j = 0; j < Ymax; j++)
            {
                if (i == 0)
                {
                    // Row labels match calculateAbsolutePositionY. Upper-band rows read N4..N1;
                    // floor rows read B counted from the bottom on the left and T counted from the
                    // top on the right, matching posBottom and posTop; lower-band rows read
                    // P1..P4. With floor height 10, row 4 reads B10 and T0, and row 14 reads B0
                    // and T10.
                    if (j < m_nNextHeight)
                    {
                        labelLetter = 'N';
                        labelNumber = m_nNextHeight - j;
                        rightLabelLetter = labelLetter;
                        rightLabelNumber = labelNumber;
                    }
                    else if (j < m_nFloorHeight + m_nNextHeight + 1)
                    {
                        labelLetter = 'B';
                        labelNumber = m_nFloorHeight - j + m_nNextHeight;
                        rightLabelLetter = 'T';
                        rightLabelNumber = j - m_nNextHeight;
                    }
                    else
                    {
                        labelLetter = 'P';
                        labelNumber = j - (m_nFloorHeight + m_nNextHeight);
                        rightLabelLetter = labelLetter;
                        rightLabelNumber = labelNumber;
                    }

                    e.Graphics.DrawString("" + labelLetter + labelNumber, m_font, b, 5, Y + 5);
                    // The right-hand labels start one cell past the last column, at (Xmax + 1) *
                    // m_nIconWidth.
                    e.Graphics.DrawString("" + rightLabelLetter + rightLabelNumber, m_font, b, (Xmax + 1) * m_nIconWidth, Y + 5);
                }

                qr = m_qrArray[i, j];
                if (qr == null)
                {
                    e.Graphics.DrawImage(m_bmpEmpty, X, Y, m_nIconWidth, m_nIconHeight);
                }
                else
                {
                    // Every object in the cell is drawn into the same square, so later images
                    // paint over earlier ones. A highlighted object gets the highlight image on
                    // top of its own.
                    qr.getRasterObjList(out var list);
                    foreach (Q_RasterObj_Base ro in list)
                    {
                        e.Graphics.DrawImage(ro.GetPreviewImage(), X, Y, m_nIconWidth, m_nIconHeight);

                        if (ro.HighLight)
                            e.Graphics.DrawImage(MyGlobals.g_PreviewImage[(int)ImageSubType.HIGHLIGHT].getBitmap(Angle.RECHTS),
                                X, Y, m_nIconWidth, m_nIconHeight);
                    }
                }

                Y += m_nIconHeight;
            }

            X += m_nIconWidth;
        }
    }

    #endregion

    #region Definitions

    /// <summary>
    /// Set by closeAllConnections and cleared nowhere in this class, so after closing, moveVert and
    /// moveHorz keep refusing.
    /// </summary>
    private bool m_bConnectionsClosed;

    /// <summary>
    /// conVert joins objects in one column and conHorz objects in one row. connect and
    /// connectWithSection create only these two, and closeAllConnections returns false if it meets
    /// any other value.
    /// </summary>
    public enum ConnectionType
    {
        conNone,
        conVert,
        conHorz
    }

    /// <summary>
    /// Record of one requested connection. m_ro1 is the roIn and m_ro2 the roOut given to connect,
    /// and the pipe angles in closeAllConnections follow their relative positions.
    /// </summary>
    public class Connection
    {
        public ConnectionType m_conType;
        public ImageSubType m_imgSubType;
        public Medium m_medium;
        public int m_mediumIndex;
        public Q_RasterObj_Base m_ro1;
        public Q_RasterObj_Base m_ro2;
        public SectionData m_secData;

        public Connection(Q_RasterObj_Base ro1, Q_RasterObj_Base ro2, ImageSubType subType, Medium medium,
            int mediumIndex, ConnectionType conType, SectionData secData)
        {
            m_ro1 = ro1;
            m_ro2 = ro2;
            m_imgSubType = subType;
            m_medium = medium;
            m_mediumIndex = mediumIndex;
            m_conType = conType;
            m_secData = secData;
        }
    }

    #endregion
}
