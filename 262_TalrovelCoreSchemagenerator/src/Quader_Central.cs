/*
 * Base for central blocks: stores an integer medium flag, exposed through LastMediumFlag, shows it
 * in the tooltip and reports type 'C'.
 */
namespace Talrovel.Core.Schemagenerator
{
    class Quader_Central : Quader_Base
    {
        protected int m_lastMediumFlag;

        public Quader_Central(Quader_Base prevQuader, bool bLast) : base(prevQuader, bLast)
        {
        }

        public int LastMediumFlag
        {
            set { m_lastMediumFlag = value; }
            get { return m_lastMediumFlag; }
        }

        public override string getToolTip()
        {
            // Starts with a newline, so flag 5 gives "\n MediumFlag =5".
            return "\n MediumFlag ="+ m_lastMediumFlag.ToString();
        }

        public override char getType()      // getypte 'C'=Centtral, 'B'=Branch;
        {
            return 'C';
        }

    }   // end class
}   // end namespace
