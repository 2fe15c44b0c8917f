/*
 * Adapts VDI 3805 sheet 43 membrane expansion vessel data to IMembranAusdehnungsGefäß. Stored
 * pressures are multiplied by 1000 before they are read as pascals, so they are treated as
 * kilopascals. The factory pre-pressure comes from a single vessel subrecord that is loaded on
 * demand. The *InLtr and *InBar properties give plain numbers for callers that need doubles.
 */
using System;
using System.Linq;
using Talrovel.Common.Domaintypes;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.TechnicalData.DruckhalteEinrichtungen;
using Talrovel.Material.TechnicalData.HeizungsArmaturen;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.VDI3805.Blatt43.Records;
using Talrovel.Material.TechnicalData.Vdi3805Provider.Anschlüsse;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt43
{
    public class MembranAusdehnungsGefäßAdapter : DruckhalteEinrichtungAdapter, IMembranAusdehnungsGefäß
    {
        public MembranAusdehnungsGefäßAdapter(DatanormLink datanormLink, Produktelementdaten bauteildaten)
            : base(datanormLink, bauteildaten)
        {
        }

        private MembranDruckausdehnungsgefäße _membranDruckausdehnungsgefäß;
        /// <summary>
        /// Exactly one vessel subrecord is required, because Single throws when there is none or
        /// more than one. The subrecord is cached after the first access.
        /// </summary>
        public MembranDruckausdehnungsgefäße MembranDruckausdehnungsgefäß =>
            _membranDruckausdehnungsgefäß ?? (_membranDruckausdehnungsgefäß = 
            Bauteildaten.SubRecords.OfType<MembranDruckausdehnungsgefäße>().Single());

        /// <summary>
        /// For example, a stored 600 becomes 600000 Pa, which is 6 bar.
        /// </summary>
        public Druck MaximalzulässigerBetriebsdruck =>
            Druck.FromPa(Bauteildaten.MaximalZulässigerBetriebsdruck.Value * 1000);

        public Volumen NennInhalt => Volumen.FromLtr(Bauteildaten.Nenninhalt.Value);

        /// <summary>
        /// This is the first property that touches the subrecord, so it can raise the Single
        /// exception.
        /// </summary>
        public Druck WerksseitigerVorDruck =>
            Druck.FromPa(MembranDruckausdehnungsgefäß.WerkseitigerVordruck.Value * 1000);

        /// <summary>
        /// The cast truncates the minimal connection diameter, so 25.9 mm gives 25.
        /// </summary>
        public int Nennweite => (int)AnschlussDaten.MinimalerVerbindungsdurchmesserInMillimeter;

        public double NennInhaltInLtr => NennInhalt.InLtr;

        public double MaximalzulässigerBetriebsdruckInBar => MaximalzulässigerBetriebsdruck.InBar;
    }
}
