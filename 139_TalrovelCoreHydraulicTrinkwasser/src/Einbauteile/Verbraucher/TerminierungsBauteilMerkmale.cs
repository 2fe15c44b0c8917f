/*
 * Characteristics for terminating components: the tap point starts with zero flow and zero minimum
 * flow pressure, and the flow calculation defaults to MitMindestDruck.
 */
using System;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher
{
    [Serializable]
    public class TerminierungsBauteilMerkmale : EinzelVerbraucherMerkmale
    {
        #region ConstructorLogic
        public TerminierungsBauteilMerkmale()
        {
            // Runs after the base constructor, which created the tap point written here.
            ZapfStelle.Volumenstrom = Volumenstrom.Zero;
            ZapfStelle.MindestFließDruck = Druck.Zero;
            DurchflussBerechnungsTypDefault = Hydraulic.Bauteile.DurchflussBerechnungsTyp.MitMindestDruck;
        }
        #endregion
    }
}
