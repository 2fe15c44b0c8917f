/*
 * Extends Quader_Object_TW with an Assemble that chooses a connection strategy. Once TestAssemble
 * succeeds, it reads the symbol's Pwc and Pwh connections. It runs
 * ThermischeEntkopplungVerbraucherAnbindung for thermischEntkoppelt allocation with left or right
 * access, and falls back to the base Assemble for every other allocation. The two Ringleitung
 * queries are read by the strategies to decide whether ring interfaces are created and connected.
 */
using Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien;
using Talrovel.Core.Schemagenerator.QuaderObjectTW.AnbindungsStrategien.VerbindungsStrategien;
using System;

namespace Talrovel.Core.Schemagenerator.QuaderObjectTW
{
    /// <summary>
    /// Diese Klasse soll der Nachfolger der Klasse Quader_Object_TW werden. Da aber der Umbau extrem aufwändig wird, soll dieser Schritt für Schritt vollzogen werden
    /// Die Objekte dieser Klasse hier, besitzen neue Assembliermethoden
    /// </summary>
    public class Quader_Object_TW_Ex : Quader_Object_TW
    {
        private QuaderObjectAnbindungsStrategie _quaderObjectAnbindungsStrategie;

        public SymbolData.SymbolConnection VerbraucherPwcAnschluss;

        public SymbolData.SymbolConnection VerbraucherPwhAnschluss;

        public Quader_Object_TW_Ex(Quader_Base prevQuader, bool bLast, ImageType iconType, ObjectLocation location, int lastMediumFlag) :
            base(prevQuader, bLast, iconType, location, lastMediumFlag)
        {
        }

        public override bool Assemble()
        {
            // A failed TestAssemble returns false before any connection data is read or any
            // strategy is built.
            if (!TestAssemble())
            {
                return false;
            }

            SymbolData symbolDa = MyGlobals.g_SymbolData[(int)m_iconType];
            // Both connections are stored before a strategy is created, because the strategy reads
            // them. A null connection makes it join the edges without a consumer symbol.
            VerbraucherPwcAnschluss = symbolDa.GetSymbolConnection((int)SymbolConnectionType.Pwc);
            VerbraucherPwhAnschluss = symbolDa.GetSymbolConnection((int)SymbolConnectionType.Pwh);

            // Only thermischEntkoppelt allocation uses a strategy. For it, any access other than
            // left or right throws before anything is assembled.
            if (m_propDataTW.m_Allocation == Allocation.thermischEntkoppelt)
            {
                if (m_propDataTW.m_Access == Access.accessLeft || m_propDataTW.m_Access == Access.accessRight)
                {
                    _quaderObjectAnbindungsStrategie = new ThermischeEntkopplungVerbraucherAnbindung(this);
                }
                else
                {
                    throw new NotImplementedException("Keine thermische Entkopplung mit Kreuzstücken im Strang möglich)");
                }
            }
            else
            {
                return base.Assemble();
            }

            // The strategy's Assemble returns nothing, so true is returned once it has run.
            _quaderObjectAnbindungsStrategie.Assemble();

            return true;
        }

        public bool IsRingleitungPwh()
        {
            // FlatConnected counts as a Pwh ring here. It is also the type for which the strategy
            // switches edge media to TWZ.
            return m_propDataTW.m_bCircType == CircType.UseCircTWW ||
                m_propDataTW.m_bCircType == CircType.UseCircTWW_IL ||
                m_propDataTW.m_bCircType == CircType.FlatConnected;
        }

        public bool IsRingleitungPwc()
        {
            return m_propDataTW.m_bUseCircTW;
        }
    }
}
