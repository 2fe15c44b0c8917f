/*
 * A branch block of type 'T' that stores a medium flag. Its Assemble does no work and reports
 * success, so measuring leaves the base minimum widths in place, and its tooltip adds the m_bLast
 * value.
 */
using System;

namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Diese Klasse erzeugt eine Leiste (T-Stück) über den folgenden Zweig. 
    /// <see cref="m_hygFlagTW">auf Hygeinisch Verschweißte Leitungen TW</see> können 
    /// über dieser Leiste beim Rendern hervorgehoben werden. 
    /// </summary>
    class Quader_Branch : Quader_Base
    {
        public int m_lastMediumFlag;

        public Quader_Branch(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        {
        }

        /// <summary>
        /// Test
        /// </summary>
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

        /// <summary>
        /// Test
        /// </summary>
        public override bool Assemble()
        {
            return true;
        }

        /// <summary>
        /// Darstellung in der Control Box
        /// </summary>
        /// <returns></returns>
        public override char getType()
        {
            return 'T';
        }
        public override String getToolTip()
        {
            // The tooltip shows the type name followed by a second line with the m_bLast value.
            return ToString() + "\n last =" + m_bLast.ToString();
        }
    }
}
