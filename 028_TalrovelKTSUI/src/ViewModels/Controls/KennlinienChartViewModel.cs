/*
 * Holds the values shown beside a pump characteristic chart. Init stores the operating points and
 * plot and evaluates the device curve at both the actual and the maximum flow; the pipe-network
 * losses are the total losses minus those device losses.
 */
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.KTS.ObjectModel;
using Talrovel.Ui.Wpf.ViewModels;
using OxyPlot;

namespace Talrovel.KTS.UI.ViewModels.Controls
{
  public class KennlinienChartViewModel : ViewModelBase
  {
    public BetriebsPunkt BetriebspunktGeraet { get; private set; }
    public BetriebsPunkt BetriebsPunkt { get; private set; }
    public BetriebsPunkt MaximalBetriebsPunkt { get; private set; }
    public DruckVerlust MaximalGeraetDruckverlust { get; private set; }
    public string Pumpenbezeichnung { get; private set; }
    public PlotModel PlotModel { get; private set; }

    /// <summary>
    /// For example, 300 mbar in total and 120 mbar across the device give 180 mbar for the pipe
    /// network. Init must run first, because both operands are set there.
    /// </summary>
    public DruckVerlust DruckverlustRohrnetz => BetriebsPunkt.DruckVerlust - BetriebspunktGeraet.DruckVerlust;
    public DruckVerlust MaximalRohrnetzDruckVerlust => MaximalBetriebsPunkt.DruckVerlust - MaximalGeraetDruckverlust;

    public void Init(ThermoBox selectedThermoBox, BetriebsPunkt betriebsPunkt, BetriebsPunkt maximalBetriebsPunkt, RohrNetzKennlinie geraetekennlinie, PlotModel plotModel)
    {
      Pumpenbezeichnung = selectedThermoBox.PumpenBezeichnung;
      MaximalBetriebsPunkt = maximalBetriebsPunkt;
      MaximalGeraetDruckverlust = geraetekennlinie.GetDruckVerlust(maximalBetriebsPunkt.Volumenstrom);
      BetriebsPunkt = betriebsPunkt;
      BetriebspunktGeraet = new BetriebsPunkt(betriebsPunkt.Volumenstrom, geraetekennlinie.GetDruckVerlust(betriebsPunkt.Volumenstrom));
      PlotModel = plotModel;
      // The empty name refreshes every binding at once, after all values have been set.
      OnPropertyChanged("");
    }
  }
}
