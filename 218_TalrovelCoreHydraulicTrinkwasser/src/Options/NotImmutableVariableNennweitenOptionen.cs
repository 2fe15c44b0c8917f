#region Using directives

using System;

#endregion

namespace Talrovel.Core.Hydraulic.Trinkwasser.Contracts.Options
{
  public class NotImmutableVariableNennweitenOptionen
  {

    public NotImmutableVariableNennweitenOptionen(Double? verfügbaresDruckgefälle, Boolean hauptVerteilungsleitungenTendenziellKleiner, Boolean stockwerkUndEinzelzuleitungenNachFließgDimensionieren)
    {
      this.VerfügbaresDruckgefälle = verfügbaresDruckgefälle;
      this.HauptVerteilungsleitungenTendenziellKleiner = hauptVerteilungsleitungenTendenziellKleiner;
      this.StockwerkUndEinzelzuleitungenNachFließgDimensionieren = stockwerkUndEinzelzuleitungenNachFließgDimensionieren;
    }

    /// <summary>
    /// oberhalb von 5 ist die drosselwirkung zu groß, die verbraucher benötigen die vorgehaltenen fließdrücke
    /// </summary>
    public Double EineOptionMinimumDruckProMeter => 5d;

    /// <summary>
    /// oberhalb von 8 ist die drosselwirkung am verbraucher zu groß
    /// </summary>
    public Double ZweiOptionenMinimumDruckProMeter => 8d;



    public Double? VerfügbaresDruckgefälle { get; set; }

    public Boolean HauptVerteilungsleitungenTendenziellKleiner { get; set; }

    public Boolean StockwerkUndEinzelzuleitungenNachFließgDimensionieren { get; set; }
  }
}
