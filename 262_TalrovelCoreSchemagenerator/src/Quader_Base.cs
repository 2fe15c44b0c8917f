/*
 * Base for the building blocks of the grid. It holds left and right widths with their minimums,
 * the height, the previous block, strand and level indexes, pipe marking flags and the raster
 * container that subclasses fill. Widths follow two steps: GetQuaderWidthMin runs the subclass
 * Assemble with a measuring flag set and reads back the minimums, then SetQuaderWidthAdapted
 * stores the final widths, which TestAssemble requires to be positive before a real assembly.
 * Assemble, SetPropData and getType are meant to be overridden; the base versions show a message
 * box or return a default.
 */
using System;
using System.Windows.Forms;

namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Base
    {

        public int m_nQuaderHeight;
        public Q_RasterContainer m_rc;
        public DlgWizard_Prop_Data_Base m_propData;
        public Quader_Base m_prevQuader;
        public bool m_bLast = false;

        //TDI-Rohrleitung?
        public Hyg m_hygFlagTW = Hyg.NONE;
        public Hyg m_hygFlagTWW = Hyg.NONE;

        //Slang-Rohrleitung?
        public Circ m_circFlag = Circ.NONE;


        /// <summary>
        /// The constructor sets both widths to -1, meaning not adapted yet, and both minimum widths
        /// to 1.
        /// </summary>
        public int m_nWidthL;
        public int m_nWidthR;
        public int m_nMinWidthL;
        public int m_nMinWidthR;

        private string m_strHelpString = "Init";

        public int m_LevelIndex = -1;
        public int m_StrandIndex = -1;

        /// <summary>
        /// True only while GetQuaderWidthMin is running Assemble; TestAssemble skips the width
        /// check while it is set.
        /// </summary>
        public bool m_bOnlyInitQuaderWidthMinWhileAssemble = false;

        public string m_strDecText = "";/*is Neccessary in Object Strand only!*/

        public bool m_bTWKLeft = false;
        public bool m_bTWKRight = false;
        public bool m_bTWWLeft = false;
        public bool m_bTWWRight = false;

        /// <summary>
        /// Diese Funktion gibt den Container (das RECHTECK) zurück 
        /// in den die Eigentliche Quader-Klasse ihre einzelnen Komponenten einträgt. 
        /// </summary>
        public Q_RasterContainer RC
        {
            get
            {
                return m_rc;
            }
        }
        /// <summary>
        /// Überprüft die Flag
        /// </summary>
        /// <param name="flg"></param>
        /// <param name="nValue"></param>
        /// <returns></returns>
        public bool hasFlag(Flag flg, int nValue)
        {
            int testFlag = (int)flg;
            // True when every bit of the flag is set in nValue. Example: flag 4 against value 6 is
            // true and against 3 is false; a flag of value 0 is always true.
            if ((nValue & testFlag) == testFlag)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Same bit test as hasFlag for medium bits, with the parameter order reversed.
        /// </summary>
        public bool hasMedium(int MediumFlag, Medium medium)
        {
            int testMedium = (int)medium;

            if ((MediumFlag & testMedium) == testMedium)
                return true;
            else
                return false;
        }
        /// <summary>
        /// Hygienishe Rohrleitung TW
        /// </summary>
        public Hyg HygFlagTW
        {
            get
            {
                return m_hygFlagTW;
            }
            set
            {
                m_hygFlagTW = value;
            }
        }
        /// <summary>
        /// und TWW
        /// </summary>
        public Hyg HygFlagTWW
        {
            get
            {
                return m_hygFlagTWW;
            }
            set
            {
                m_hygFlagTWW = value;
            }
        }
        /// <summary>
        /// Hygienishe Slang-Rohrleitung
        /// </summary>
        public Circ CircFlag
        {
            get
            {
                return m_circFlag;
            }
            set
            {
                m_circFlag = value;
            }
        }
        /// <summary>
        /// Für Debug Zwecke: Info im Tooltip von m_rc
        /// </summary>
        public string HelpString
        {
            get
            {
                return m_strHelpString;
            }
            set
            {
                // Appends instead of replacing, so each assignment adds a word: setting SPACE on a
                // new block reads Init SPACE.
                m_strHelpString = m_strHelpString + " " + value;
            }
        }
        /// <summary>
        /// Letztes Elemnt auf einem Branchzweig
        /// </summary>
        /// <param name="bLast"></param>
        public void setLast(bool bLast)
        {
            m_bLast = bLast;
        }

        /// <summary>
        /// Initialisieren
        /// </summary>
        public Quader_Base(Quader_Base prevQuader, bool bLast)
        {
            m_prevQuader = prevQuader;
            m_bLast = bLast;
            m_nWidthR = -1;
            m_nWidthL = -1;
            m_nMinWidthR = 1;
            m_nMinWidthL = 1;
        }

        public void setQuderMinWidths(int nMinWidthL, int nMinWidthR, int nMaxWidth)
        {
            // Raises at most one side to nMaxWidth: the left side if it is below, otherwise the
            // right side. Example: (2, 3, 4) stores left 4 and right 3.
            if (nMinWidthL < nMaxWidth)
            {
                nMinWidthL = nMaxWidth;
            }
            else if (nMinWidthR < nMaxWidth)
            {
                nMinWidthR = nMaxWidth;
            }
            m_nMinWidthL = nMinWidthL;
            m_nMinWidthR = nMinWidthR;
        }
        public virtual void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // Reached only when a subclass does not override it; adaptQuaderWidth calls this on
            // every block.
            MessageBox.Show("SetPropData nich von Basisklasse aufrufen");
        }
        /// <summary>
        /// Test
        /// </summary>
        public bool TestAssemble()
        {
            // In measuring mode this is always true; otherwise both widths must already be
            // positive, which holds only after SetQuaderWidthAdapted with positive values.
            if (!m_bOnlyInitQuaderWidthMinWhileAssemble)
            {
                if (m_nWidthR > 0 && m_nWidthL > 0)
                {
                    return true;
                }
                else
                {
                    MessageBox.Show("Vor Aufruf der Funktion: void Assemble (m_bOnlyInitQuaderWidthMinWhileAssemble=false), muss  SetQuaderWidthAdapted() ausgeführt werden");
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        //überschreibende Funktion
        public virtual bool Assemble()
        {
            MessageBox.Show("Fehler: Aufruf von Assemble() aus der Basisklasse Quader_Base, funktion muss von der abgeleiteten Klasse überschrtieben werden");
            return false;
        }

        public virtual void GetQuaderWidthMin(ref int nMinWidthL, ref int nMinWidthR)
        {
            // The flag must be reset after Assemble, or TestAssemble would keep skipping the width
            // check in later real assemblies. The minimums returned are whatever the subclass
            // Assemble left in m_nMinWidthL and m_nMinWidthR.
            m_bOnlyInitQuaderWidthMinWhileAssemble = true;
            Assemble();
            m_bOnlyInitQuaderWidthMinWhileAssemble = false;
            nMinWidthL = m_nMinWidthL;
            nMinWidthR = m_nMinWidthR;
        }

        /// <summary>
        /// Values are stored as given; a -1 from a column with no measured block would fail
        /// TestAssemble later.
        /// </summary>
        public virtual void SetQuaderWidthAdapted(int bWidthL, int bWidthR)
        {
            m_nWidthL = bWidthL;
            m_nWidthR = bWidthR;
        }
        /// <summary>
        /// Für Sonstige Flächen, wie ZB die Quader-Fläche
        /// </summary>
        /// <param name="nQuaderHeight"></param>
        public void SetQuaderHeight(int nQuaderHeight)
        {
            m_nQuaderHeight = nQuaderHeight;
        }

        /// <summary>
        /// The default tooltip is the object's ToString, which is the type name unless overridden.
        /// </summary>
        public virtual String getToolTip()
        {
            return ToString();
        }

        /// <summary>
        /// Test
        /// </summary>
        /// <returns>B (Base)</returns>
        public virtual char getType()
        {
            // Quader_Array.assemble adds labels only for 'O' and 'S', so blocks reporting 'B' get
            // none.
            return 'B';
        }
    }
}
