/*
 * Picks and runs one assembly variant for a riser block, where the variant families 0, 1 and 3
 * each come in left, right and middle versions. SetPropData has to run before Assemble, because
 * Assemble reads the access side, allocation and circulation type from the property data it
 * stores. Assemble first calls TestAssemble and records whether the previous medium flag contains
 * TWK or TWW. It then chooses the variant from the access side, the hygiene flags, the allocation
 * and the presence of TWW.
 */
namespace Talrovel.Core.Schemagenerator.QuaderStrandTW
{
    /// <summary>
    /// Parent für alle Module auf Brüstung und Decke (am Strang),
    /// in deren Aufbau eine TW-Brücke vorkommt.
    /// </summary>
    public partial class Quader_Strand_TW : Quader_Strand
    {
        /// <summary>
        /// Assemble dereferences this without a null check, so it must be filled by SetPropData
        /// beforehand.
        /// </summary>
        public DlgWizard_PropTW_Data m_propDataTW;

        /// <summary>
        /// Recomputed at the start of every Assemble that passes TestAssemble, from
        /// m_lastMediumFlag containing TWK; m_bLastTWW does the same for TWW.
        /// </summary>
        private bool m_bLastTW;
        private bool m_bLastTWW;


        /// <summary>
        /// Allgemeiner Konstruktor.
        /// </summary>
        public Quader_Strand_TW(Quader_Base prevQuader, bool bLast, bool bIsRoof, int nMediumFlag, int nMaxObjectsLeft, int nMaxObjectsRight,
                    int nMediumFlagLeft, int nMediumFlagRight, int nCommonFlag)
            : base(prevQuader, bLast, bIsRoof, nMediumFlag, nMaxObjectsLeft, nMaxObjectsRight, nMediumFlagLeft, nMediumFlagRight, nCommonFlag)
        { }

        /// <summary>
        /// Stores the property data in m_propDataTW.
        /// </summary>
        /// <param name="data"></param>
        public override void SetPropData(DlgWizard_Prop_Data_Base data)
        {
            // A direct cast, so passing any other DlgWizard_Prop_Data_Base subtype throws
            // InvalidCastException instead of storing null.
            m_propDataTW = (DlgWizard_PropTW_Data)data;
        }

        /// <summary>
        /// Main Assemble Function
        /// </summary>
        public override bool Assemble()
        {
            // On failure nothing runs, including the refresh of the two last-medium flags.
            if (!TestAssemble())
                return false;

            if (hasMedium(m_lastMediumFlag, Medium.TWK))
            {
                m_bLastTW = true;
            }
            else
            {
                m_bLastTW = false;
            }

            if (hasMedium(m_lastMediumFlag, Medium.TWW))
            {
                m_bLastTWW = true;
            }
            else
            {
                m_bLastTWW = false;
            }



            // Each side applies the same priority: hygiene plus LeftAndRight allocation gives
            // variant 0, then preceding TWW with StrandConnected or Inliner circulation gives
            // variant 3, else variant 1. Example: accessRight, both hygiene flags None, last
            // medium containing TWW, Inliner circulation gives AS3R.
            switch (m_propDataTW.m_Access)
            {
                case Access.accessLeft:
                    // Hygiene settings alone do not select variant 0; with any allocation other
                    // than LeftAndRight control falls through to the TWW check.
                    if (m_hygFlagTW != Hyg.NONE || m_hygFlagTWW != Hyg.NONE)            // Hygienemodul?
                    {
                        if (m_propDataTW.m_Allocation == Allocation.allocMid)
                        {
                            AS0L();
                            return true;
                        }
                    }
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))         // STW davor ?
                    {
                        if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.Inliner)          // ist STR oder Halbstrang?
                        {
                            AS3L();
                            return true;
                        }
                    }
                    AS1L();
                    return true;
                case Access.accessRight:
                    if (m_hygFlagTW != Hyg.NONE || m_hygFlagTWW != Hyg.NONE)            // Hygienemodul?
                    {
                        if (m_propDataTW.m_Allocation == Allocation.allocMid)
                        {
                            AS0R();
                            return true;
                        }
                    }
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))         // STW davor ?
                    {
                        if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.Inliner)          // ist STR oder Halbstrang?
                        {
                            AS3R();
                            return true;
                        }
                    }
                    AS1R();
                    return true;
                case Access.accessMid:
                    if (m_hygFlagTW != Hyg.NONE || m_hygFlagTWW != Hyg.NONE)           // Hygienemodul?
                    {
                        if (m_propDataTW.m_Allocation == Allocation.allocMid)
                        {
                            AS0M();
                            return true;
                        }
                    }
                    if (hasMedium(m_lastMediumFlag, Medium.TWW))         // STW davor ?
                    {
                        if (m_propDataTW.m_bCircType == CircType.StrandConnected || m_propDataTW.m_bCircType == CircType.Inliner)          // ist STR oder Halbstrang?
                        {
                            AS3M();
                            return true;
                        }
                    }
                    AS1M();
                    return true;
            }
            // Reached only for an Access value outside the three handled sides, in which case no
            // variant is assembled.
            return false;
        }
    }
}
