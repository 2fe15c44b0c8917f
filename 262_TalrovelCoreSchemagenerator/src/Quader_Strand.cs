/*
 * Holds the per-strand state that strand boxes keep on top of Quader_Base: a roof flag, medium
 * flags, a common flag and per-side object limits, all set by the constructor. Quader_Strand_AW
 * reads these while assembling its raster container. This class itself only clears the container
 * for non-TW types, reports consumer presence from base flags and builds a diagnostic tooltip.
 */
namespace Talrovel.Core.Schemagenerator
{
    public class Quader_Strand : Quader_Base
    {
        /// <summary>
        /// Public, and also exposed through LastMediumFlag; both routes read and write this same
        /// field.
        /// </summary>
        public int m_lastMediumFlag;

        protected bool m_bIsRoof;

        protected int m_lastMediumFlagLeft;

        protected int m_lastMediumFlagRight;

        protected int m_nCommonFlag;

        protected int m_nMaxObjectsLeft;

        protected int m_nMaxObjectsRight;

        /// <summary>
        /// nMediumFlagLeft and nMediumFlagRight are stored in m_lastMediumFlagLeft and
        /// m_lastMediumFlagRight.
        /// </summary>
        public Quader_Strand(Quader_Base prevQuader, bool bLast, bool bIsRoof, int lastMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight, int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag)
            : base(prevQuader, bLast)
        {
            m_bIsRoof = bIsRoof;
            m_lastMediumFlag = lastMediumFlag;
            m_nMaxObjectsLeft = nMaxObjectsLeft;
            m_nMaxObjectsRight = nMaxObjectsRight;
            m_lastMediumFlagLeft = nMediumFlagLeft;
            m_lastMediumFlagRight = nMediumFlagRight;
            m_nCommonFlag = nCommonFlag;
        }

        public void createRasterContainer(Quader_Type quaderType)
        {
            // The two TW strand types keep their existing container; every other type drops it,
            // leaving m_rc null.
            if (quaderType == Quader_Type.STRND_TW_LEFT || quaderType == Quader_Type.STRND_TW_RIGHT)
            {
                return;
            }
            m_rc = null;
        }

        public bool HasAnyConsumersPwh
        {
            get
            {
                // False only when neither side flag is set.
                return m_bTWWRight || m_bTWWLeft;
            }
        }

        public bool HasAnyConsumersPwc
        {
            get
            {
                return m_bTWKRight || m_bTWKLeft;
            }
        }

        public int LastMediumFlag
        {
            get
            {
                return m_lastMediumFlag;
            }
            set
            {
                m_lastMediumFlag = value;
            }
        }

        public override string getToolTip()
        {
            string text = ToString();
            text = text + "\n last =" + m_bLast;
            text = text + "\n HygFlagTW =" + m_hygFlagTW;
            text = text + "\n HygFlagTWW =" + m_hygFlagTWW;
            text = text + "\n CircFlag =" + m_circFlag;
            text = text + "\n LevelIndex =" + m_LevelIndex;
            text = text + "\n StrandIndex =" + m_StrandIndex;
            // The medium flag is appended only when a previous box exists. Without one, the text
            // ends with the null marker.
            if (m_prevQuader != null)
            {
                text = text + "\n Prev =" + m_prevQuader;
                text = text + "\n mediumFlag =" + m_lastMediumFlag;
            }
            else
            {
                text += "\n Prev = null";
            }
            return text;
        }

        public override char getType()
        {
            // 'S' marks strand boxes, including the AW subclass, which does not override this.
            return 'S';
        }
    }
}
