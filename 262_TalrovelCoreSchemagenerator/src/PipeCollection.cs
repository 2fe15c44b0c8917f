/*
 * Builds and tracks one pipe run from a start object's connection to an end object. The
 * constructor lays a doubly linked chain of pipe pieces, turning upward through an angle when
 * needed, and runs join neighbouring runs through m_nextPipeCollection and m_prevPipeCollection.
 * Fill puts filler objects into the empty grid cells between consecutive pieces, going from the
 * start object through every pipe to the end object. AssignSection rewinds to the head of the
 * chain and puts every run of it into one Section, reusing a last-knot section found at an outer
 * end object.
 */
using System;
using System.Collections;
using System.Windows.Forms;


namespace Talrovel.Core.Schemagenerator
{
    // Eine PippeCollection besteht aus mehreren GO-Pipes
    public class PipeCollection
    {
        // Anfangs- und EndObject
        GraphicObject_Base m_goIn;
        GraphicObject_Base m_goOut;

        // Index des Ausgangsobjektes
        int m_goInIndex;

        // Richtung, 
        Direction m_Dir;

        // Aktelle Pipe
        GraphicObject_Pipe m_curPipe;
        // 1. Pipe
        GraphicObject_Pipe m_startPipe;

        /// <summary>
        /// Links to the neighbouring runs of the same chain; AssignSection, ClearSection and
        /// AddAllGoToList walk them, and null marks the chain's ends.
        /// </summary>
        public PipeCollection m_nextPipeCollection;
        public PipeCollection m_prevPipeCollection;

        /// <summary>
        /// Gehört eine PipeCollection zu einer Schleife, so gehört sie einer Section an. Section hält Iha Seitenbezogenen UserParameter
        /// </summary>
        Section m_Section;

        /// <summary>
        /// Rebuilt from scratch by every Fill call; holds the fillers of this run only.
        /// </summary>
        public ArrayList m_FillerList;

        IDropReceiver m_floorHandler;

        /// <summary>
        /// Set by AssignPipeCollections to what the section returns when runs are added, and
        /// included in highlight and modify walks when not null.
        /// </summary>
        GraphicObject_Base m_goSectionDivider;

        // Initialisieren 
        public PipeCollection(GraphicObject_Base goIn, GraphicObject_Base goOut, int goInIndex, IDropReceiver floorHandler)
        {
            // Must be stored before AddPipe below, which hands this handler to every pipe it
            // creates.
            m_floorHandler = floorHandler;
            SetGraphicObjectIn(goIn, goInIndex);
            m_goOut = goOut;
            // The run starts in the direction the start object's chosen connection points to;
            // AddPipe stamps the current value on each piece.
            m_Dir = goIn.ConnectOutDirection(goInIndex);

            // Both must be null before the first AddPipe so that its piece becomes the chain head
            // instead of being linked after an old pipe.
            m_curPipe = null;
            m_startPipe = null;         //Erstes Rohr der Pipe

            m_FillerList = new ArrayList();
            m_goSectionDivider = null;

            m_Section = null; // Sektions Liste

            Modul modul1 = floorHandler.GetModul();
            ImageType pipeType;
            ImageType angleType;

            // Each module has its own straight and angle images; an unknown module gets error
            // images and a message box, and construction still continues.
            switch (modul1)
            {
                case Modul.TW:
                    pipeType = ImageType.TW_GO_PIPE;
                    angleType = ImageType.TW_GO_ANGLE_UNKNOWN_DIR;
                    break;
                case Modul.AW:
                    pipeType = ImageType.AW_GO_PIPE;
                    angleType = ImageType.AW_GO_ANGLE_UNKNOWN_DIR;
                    break;
                case Modul.HZ:
                    pipeType = ImageType.HZ_GO_PIPE;
                    angleType = ImageType.HZ_GO_ANGLE_UNKNOWN_DIR;
                    break;
                case Modul.NG:
                    pipeType = ImageType.NG_GO_PIPE;
                    angleType = ImageType.NG_GO_ANGLE_UNKNOWN_DIR;
                    break;
                default:
                    pipeType = ImageType.TW_GO_ERROR;
                    angleType = ImageType.TW_GO_ERROR;
                    MessageBox.Show("Modul ERROR2");
                    break;


            }

            // When the end object's class type value is below 4 and the run does not already head
            // up, it becomes straight, angle, then straight up: the angle keeps the original
            // direction and only the last pipe gets dirUp. Example: a run leaving sideways toward
            // such an object gets three pieces, and one already pointing up gets a single pipe.
            if ((int)goOut.m_classType < 4 && m_Dir != Direction.dirUp)
            {
                AddPipe(pipeType);
                AddPipe(angleType);
                m_Dir = Direction.dirUp;
                AddPipe(pipeType);
            }
            else
            {
                AddPipe(pipeType);
            }
        }

        public void SetNonSerialized(IDropReceiver floorHandler)
        {
            m_floorHandler = floorHandler;
        }

        /// <summary>
        /// Collects from this run forward only, never from earlier ones; for each run it adds the
        /// pipes in chain order, then its fillers, then its divider if one is set.
        /// </summary>
        public void AddAllGoToList(ref ArrayList goHighlighted)
        {
            for (PipeCollection pipeCollection = this; pipeCollection != null; pipeCollection = pipeCollection.m_nextPipeCollection)
            {
                for (GraphicObject_Pipe pipe = pipeCollection.m_startPipe; pipe != null; pipe = pipe.m_nextPipe)
                {
                    goHighlighted.Add(pipe);
                }

                // go Filler
                foreach (GraphicObject_PipeFiller pipeFiller in pipeCollection.m_FillerList)
                {
                    goHighlighted.Add(pipeFiller);
                }

                if (pipeCollection.m_goSectionDivider != null)
                    goHighlighted.Add(pipeCollection.m_goSectionDivider);
            }
        }

        /// <summary>
        /// Der Typ einer Section wird bestimmt (bestimmung evtl. nicht ganz korrekt)
        /// Das erste PipeCollection Objekt bestimmt welche Art von Section vorliegt, aus Sektionszugehörigkeit 
        /// und von GO out und GO in erhält es ein Suffix welches ihm den Section Typ festlegt.
        /// </summary>
        private bool SetSectionType(PipeCollection beginPipeCollection, Section section)
        {
            // Returns true only when it changed the section's type; the end-object last-knot test
            // is checked before the start-object test, and anything else makes the section normal.
            GraphicObject_Base goIn = beginPipeCollection.GraphicObjectIn;
            if (beginPipeCollection.GraphicObjectOut.IsLastKnot(beginPipeCollection))
            {
                if (section.SectionType == SectionType.SC_LASTKNOT)
                    return false;
                section.SectionType = SectionType.SC_LASTKNOT;
                return true;
            }

            if (goIn.IsLastKnot(beginPipeCollection))
            {
                if (section.SectionType == SectionType.SC_LASTKNOT)
                    return false;
                section.SectionType = SectionType.SC_LASTKNOT;
                return true;
            }

            if (section.SectionType == SectionType.SC_NORMAL)
                return false;

            section.SectionType = SectionType.SC_NORMAL;
            return true;
        }

        public void AssignSection()
        {
            // The chain is rewound to its head and wound to its tail so the section decision looks
            // at the objects at both outer ends, not just this run's own ends.
            PipeCollection pc = this;
            PipeCollection pcFirst = this;
            PipeCollection pcLast = this;

            while (pc != null)
            {
                pcFirst = pc;
                pc = pc.m_prevPipeCollection;
            }

            pc = this;
            while (pc != null)
            {
                pcLast = pc;
                pc = pc.m_nextPipeCollection;
            }

            GraphicObject_Base goIn = pcFirst.GraphicObjectIn;
            GraphicObject_Base goOut = pcLast.GraphicObjectOut;

            // No section yet: join a last-knot section already known to the end or start object,
            // create a new last-knot section if none is found, or create a normal one when neither
            // end is a last knot.
            if (m_Section == null)
            {
                // Neue Sektion erzeugen
                if (goOut.IsLastKnot(pcFirst))
                {
                    Section section = goOut.FindLastKnotSection(pcFirst);
                    if (section != null)
                        m_Section = section;
                    else
                        m_Section = new Section();

                    m_Section.SectionType = SectionType.SC_LASTKNOT;
                }
                else if (goIn.IsLastKnot(pcLast))
                {
                    Section section = goIn.FindLastKnotSection(pcFirst);
                    if (section != null)
                        m_Section = section;
                    else
                        m_Section = new Section();

                    m_Section.SectionType = SectionType.SC_LASTKNOT;
                }
                else
                {
                    m_Section = new Section();
                    m_Section.SectionType = SectionType.SC_NORMAL;
                }
                if ((int)goIn.m_classType == 0 || (int)goOut.m_classType == 0)
                {
                    m_Section.Editable = false;
                }
                // Every run from the head on gets the section, not only this one.
                AssignPipeCollections(pcFirst, m_Section);
            }
            else
            {
                //hatte vorher eine Section erzeugt
                if (m_Section.SectionType == SectionType.SC_LASTKNOT)
                {
                    // A last-knot section stays as it is while either outer end is still a last
                    // knot; only when both ends have lost that state are its objects unmarked and
                    // a new normal section built.
                    if (goOut.IsLastKnot(pcLast))//wenn Section IST letzter punkt DANN ausstieg
                        return;

                    if (goIn.IsLastKnot(pcFirst))//wenn Section IST letzter punkt DANN einstieg
                        return;

                    // Die Sektion hatte einen Ein/Ausstieg. Jetzt hat sie keinen.
                    m_Section.SetGoModify(false);
                    m_Section = new Section();
                    AssignPipeCollections(pcFirst, m_Section);
                    m_Section.SectionType = SectionType.SC_NORMAL;
                }
                else
                {
                    // A normal section whose run now reaches a last knot has its objects unmarked.
                    // The chain then moves into that object's section if it already has the
                    // last-knot type, or else into a new last-knot section; if neither end is a
                    // last knot, nothing changes.
                    if (goOut.IsLastKnot(pcFirst))
                    {
                        m_Section.SetGoModify(false);

                        Section section = goOut.FindLastKnotSection(pcFirst);
                        if (section != null && section.SectionType == SectionType.SC_LASTKNOT)
                        {
                            m_Section = section;
                            AssignPipeCollections(pcFirst, m_Section);
                        }
                        else
                        {
                            m_Section = new Section();
                            AssignPipeCollections(pcFirst, m_Section);
                            m_Section.SectionType = SectionType.SC_LASTKNOT;
                        }
                    }
                    else if (goIn.IsLastKnot(pcLast))
                    {
                        m_Section.SetGoModify(false);

                        Section section = goIn.FindLastKnotSection(pcFirst);
                        if (section != null && section.SectionType == SectionType.SC_LASTKNOT)
                        {
                            m_Section = section;
                            AssignPipeCollections(pcFirst, m_Section);
                        }
                        else
                        {
                            m_Section = new Section();
                            AssignPipeCollections(pcFirst, m_Section);
                            m_Section.SectionType = SectionType.SC_LASTKNOT;
                        }
                    }
                    else
                    {
                        // Nichts tun....
                    }
                }
            }
        }

        /// <summary>
        /// Rekursives Zuordnen einer PipeCollection zur Section
        /// </summary>
        public Section AssignPipeCollections(PipeCollection beginPipeCollection, Section newSection)
        {
            // Walks forward with a loop from beginPipeCollection to the tail and returns the same
            // section it was given.
            while (beginPipeCollection != null)
            {
                
                // Each added run is given the section and stores the divider returned for it.
                beginPipeCollection.m_goSectionDivider = newSection.AddNextPipeCollection(beginPipeCollection);
                beginPipeCollection.Section = newSection;
                beginPipeCollection = beginPipeCollection.m_nextPipeCollection;
            }
            return newSection;
        }

        /// <summary>
        /// Section aufheben
        /// </summary>
        public void ClearSection()
        {
            // Rewinds to the head and clears the section reference on every run of the chain;
            // dividers, fillers and modified flags are left as they are.
            PipeCollection pc = this;
            PipeCollection pcFirst = this;

            while (pc != null)
            {
                pcFirst = pc;
                pc = pc.m_prevPipeCollection;
            }

            while (pcFirst != null)
            {
                pcFirst.Section = null;
                pcFirst = pcFirst.m_nextPipeCollection;
            }
        }

        public void SetGraphicObjectIn(GraphicObject_Base goIn, int goInIndex)
        {
            m_goIn = goIn;
            m_goInIndex = goInIndex;
        }

        public void SetGraphicObjectOut(GraphicObject_Base goOut)
        {
            m_goOut = goOut;
        }

        #region Properties
        /// <summary>
        /// Einstiegspunkt
        /// </summary>
        public GraphicObject_Base SectionDivider
        {
            get
            {
                return m_goSectionDivider;
            }
            set
            {
                m_goSectionDivider = value;
            }
        }

        /// <summary>
        /// Siehe Klassenkommentar
        /// </summary>
        public Section Section
        {
            get
            {
                return m_Section;
            }
            set
            {
                m_Section = value;
            }
        }

        /// <summary>
        /// Ausgangs-GO
        /// </summary>
        public GraphicObject_Base GraphicObjectIn
        {
            get
            {
                return m_goIn;
            }
        }

        /// <summary>
        /// Ende-GO
        /// </summary>
        public GraphicObject_Base GraphicObjectOut
        {
            get
            {
                return m_goOut;
            }
        }
        /// <summary>
        /// Verbindungs-Index vom Ausgangs-GO
        /// </summary>
        public int GraphicObjectIn_OutIndex
        {
            get
            {
                return m_goInIndex;
            }
        }

        #endregion
        /// <summary>
        /// Appends one piece at the tail of the doubly linked chain: the first piece becomes
        /// m_startPipe, and later ones link after m_curPipe. The piece takes the direction current
        /// at the time of the call.
        /// </summary>
        public void AddPipe(ImageType armatureSubType)
        {
            // Erzeugen der GO
            GraphicObject_Pipe goPipe = new GraphicObject_Pipe(armatureSubType, m_floorHandler, this);
            goPipe.Dir = m_Dir;
            if (m_curPipe != null)
            {
                m_curPipe.m_nextPipe = goPipe;
                //Verlinken der GO
            }
            else
            {
                m_startPipe = goPipe;
            }
            goPipe.m_prevPipe = m_curPipe;
            goPipe.m_nextPipe = null;
            m_curPipe = goPipe;
        }

        public void Fill(FloorData data)
        {
            m_FillerList.Clear();
            // Requires at least one row in YAxisList, as the last row is read without a check.
            Row curRow = (Row)data.YAxisList[data.YAxisList.Count - 1];

            // End objects with class type value below 2 are moved to the last row before filling,
            // so the vertical fill up to them uses that row's index.
            if ((int)m_goOut.m_classType < 2)
                m_goOut.Row = curRow;


            // Erkennung Diagonale. Auffüllung auf X oder Y-Curve
            GraphicObject_PipeFiller pipeFiller;
            // goPref and goCur walk as a pair: the start object and the first pipe, then pipe to
            // pipe, and finally the last pipe and the end object; fillers go into the cells
            // strictly between each pair.
            GraphicObject_Base goPref = m_goIn;
            GraphicObject_Base goCur = m_startPipe;
            bool bEnd = false;
            while (goCur != null)
            {
                // An upward piece is filled in its own column over the rows between the two
                // indexes. Example: previous row 1 and current row 4 give fillers in rows 2 and 3;
                // if the current index is not at least 2 above the previous one, nothing is added.
                if (goCur.Dir == Direction.dirUp)
                {
                    for (int curRowIndex = goPref.Row.Index + 1; curRowIndex < goCur.Row.Index; curRowIndex++)
                    {
                        pipeFiller = new GraphicObject_PipeFiller(m_floorHandler, this);
                        pipeFiller.Column = goCur.Column;
                        pipeFiller.Row = (Row)data.YAxisList[curRowIndex];
                        pipeFiller.Dir = goCur.Dir;
                        // Fillers take the modified state of the first pipe, which always exists
                        // because the constructor adds at least one.
                        pipeFiller.Modified = m_startPipe.Modified;
                        m_FillerList.Add(pipeFiller);
                    }
                }
                else
                {
                    // Horizontal pieces fill the current row toward either side. Example: previous
                    // column 5 and current column 2 run the descending loop and add columns 4 and
                    // 3; adjacent columns add nothing.
                    if (goPref.Column.Index < goCur.Column.Index)
                    {
                        for (int curColumnIndex = goPref.Column.Index + 1; curColumnIndex < goCur.Column.Index; curColumnIndex++)
                        {
                            pipeFiller = new GraphicObject_PipeFiller(m_floorHandler, this);
                            pipeFiller.Row = goCur.Row;
                            pipeFiller.Column = (Column)data.XAxisList[goCur.Column.m_nSide][curColumnIndex];
                            pipeFiller.Dir = goCur.Dir;
                            pipeFiller.Modified = m_startPipe.Modified;
                            m_FillerList.Add(pipeFiller);
                        }
                    }
                    else
                    {
                        for (int curColumnIndex = goPref.Column.Index - 1; curColumnIndex > goCur.Column.Index; curColumnIndex--)
                        {
                            pipeFiller = new GraphicObject_PipeFiller(m_floorHandler, this);
                            pipeFiller.Row = goCur.Row;
                            pipeFiller.Column = (Column)data.XAxisList[goCur.Column.m_nSide][curColumnIndex];
                            pipeFiller.Dir = goCur.Dir;
                            pipeFiller.Modified = m_startPipe.Modified;
                            m_FillerList.Add(pipeFiller);
                        }
                    }
                }
                goPref = goCur;
                // bEnd makes the end object the last step: it is handled once after the final
                // pipe, and then the loop stops.
                if (bEnd)
                    break;
                goCur = ((GraphicObject_Pipe)goCur).m_nextPipe;
                if (goCur == null)
                {
                    // The end object's own Dir decides whether its gap is filled vertically or
                    // horizontally.
                    goCur = m_goOut;
                    bEnd = true;
                }
            }
        }

        /// <summary>
        /// Lets foreach run over the collection; it yields the pipes from the head in order,
        /// lazily, and never the fillers or the divider.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            GraphicObject_Pipe goPipe = m_startPipe;
            while (goPipe != null)
            {
                yield return goPipe;
                goPipe = goPipe.m_nextPipe;
            }
        }

        public void CopySectionData(SectionData sectionData)
        {
            // Writes into the section object, which AssignPipeCollections gives to every run of
            // the chain, so the data applies to the whole chain.
            if (m_Section != null && sectionData != null)
            {
                m_Section.SectionData.Copy(sectionData);
            }
        }

        /// <summary>
        /// Covers the same objects as AddAllGoToList: pipes, fillers and dividers from this run
        /// forward.
        /// </summary>
        public void SetGoModify(bool bModified)
        {
            ArrayList goList = new ArrayList();
            AddAllGoToList(ref goList);
            foreach (GraphicObject_Base go in goList)
            {
                go.Modified = bModified;
            }
        }
    }
}
