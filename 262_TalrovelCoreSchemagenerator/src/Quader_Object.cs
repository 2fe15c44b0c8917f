/*
 * Holds the state of a schema module that stands for one object symbol: its icon type, whether it
 * lies left or right, two optional section data sets, the last medium flag and how it joins the
 * circulation. The fields are public and mirrored by properties, so layout code can set them after
 * construction. Subclasses such as the waste-water object read them when they build their raster.
 * The section-data setters create a new SectionData and fill it through Copy instead of keeping
 * the caller's reference, while the getters return the stored instance.
 */
using Talrovel.Core.BauteilLibrary;

namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Object : Quader_Base 
    {
        //----------------------------
        // Lokale Variable
        //----------------------------

        public ImageType m_iconType;
        public ObjectLocation m_location;
        public SectionData m_sectionData1;
        public SectionData m_sectionData2;
        /// <summary>
        /// Das letzte Medium des Objektes
        /// </summary>
        public int m_lastMediumFlag;

        /// <summary>
        /// Die Connection der Verbraucher im Schaubild
        /// </summary>
        public CircObjectConnection m_CircObjectConnection;

        /// <summary>
        /// Both section data sets start as null and stay null until their setters run. The
        /// circulation connection starts at NONE. Chaining to prevQuader and the end-of-path flag
        /// are handed to the base constructor.
        /// </summary>
        public Quader_Object(Quader_Base prevQuader, bool bLast, ImageType iconType, ObjectLocation location, int lastMediumFlag)	
			: base(prevQuader, bLast)
        {
			//-----------------
			// Lokale Variable
			//-----------------
			m_iconType = iconType;
			m_location = location;
			m_sectionData1 = null;
			m_sectionData2 = null;
			m_lastMediumFlag =	lastMediumFlag;
			m_CircObjectConnection = Talrovel.Core.Schemagenerator.CircObjectConnection.NONE;

        }

        //----------------------------
        // Properties
        //----------------------------

        public ImageType IconType
		{
			get{return m_iconType;}
		}
		public int RightObjectCount {get;set;}
        public int LeftObjectCount { get; set; }

        /// <summary>
        /// MediumFlag is an independent auto-property; it is not tied to m_lastMediumFlag or
        /// LastMediumFlag.
        /// </summary>
        public int MediumFlag { get; set; }

        public int LastMediumFlag
        {
            get { return m_lastMediumFlag; }
            set { m_lastMediumFlag = value; }
        }

		public CircObjectConnection CircObjectConnection
		{
			get {return m_CircObjectConnection;}
			set{m_CircObjectConnection = value;}
		}
        public SectionData SectionData1
        {
            get { return m_sectionData1;}
            set 
            {
                m_sectionData1 = new SectionData();
                m_sectionData1.Copy(value);
            }
        }
        public bool IsRightSide {get;set;}
        public bool IsLeftSide {get;set;}
        public bool IsBeforeFirstPwh { get; set; }
        public bool IsFirstPwh { get; set; }
        public bool IsLastPwh { get; set; }
        public PwhLocation PwhLocation { get; set; }
        public SectionData SectionData2
        {
            get { return m_sectionData2; }
            set
            {
                m_sectionData2 = new SectionData();
                m_sectionData2.Copy(value);
            }
        }
        /// <summary>
        /// Builds a multi-line diagnostic text with one labelled value per line. The line labelled
        /// MediumFlag shows m_lastMediumFlag, not the MediumFlag property. The predecessor is shown
        /// through its ToString, or as null when there is none.
        /// </summary>
        public override string getToolTip()
        {

            string strToolTip = m_iconType.ToString();
            strToolTip = strToolTip + "\n last =" + m_bLast.ToString();
            strToolTip = strToolTip + "\n MediumFlag =" + m_lastMediumFlag.ToString();
            strToolTip = strToolTip + "\n HygFlagTW =" + m_hygFlagTW.ToString();
            strToolTip = strToolTip + "\n HygFlagTWW =" + m_hygFlagTWW.ToString();
            strToolTip = strToolTip + "\n CircFlag =" + m_circFlag.ToString();
            strToolTip = strToolTip + "\n CircConnection =" + m_CircObjectConnection.ToString();
            strToolTip = strToolTip + "\n Text =" + m_strDecText;
            strToolTip = strToolTip + "\n LevelIndex =" + m_LevelIndex.ToString();
            strToolTip = strToolTip + "\n StrandIndex =" + m_StrandIndex.ToString();
            if (m_prevQuader != null)
                strToolTip = strToolTip + "\n Prev =" + m_prevQuader.ToString();            
            else
                strToolTip += "\n Prev = null";

            return strToolTip;

        }

        /// <summary>
        /// Type character for object modules; the empty module returns '.' instead.
        /// </summary>
        public override char getType()
        {
            return 'O';
        }

    }
}
