/*
 * Stores the fixed pressure drops of the building connection: 650 hPa for the water meter and 200
 * hPa for the connection line by default. Each setter raises PropertyChanged only when the value
 * differs.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  public class HausanschlussGruppeMerkmale : StartBauteilMerkmale
  {
    public static readonly DruckVerlust DefaultDeltaWz = DruckVerlust.FromHPa(650);
    public static readonly DruckVerlust DefaultDeltaHal = DruckVerlust.FromHPa(200);

    private DruckVerlust _deltaPWz = DefaultDeltaWz;
    private DruckVerlust _deltaPHal = DefaultDeltaHal;

    #region Properties

    [UserValueProperty]
    public DruckVerlust DeltaPWz
    {
      get { return _deltaPWz; }
      set
      {
        // An unchanged value raises no notification, so the group does not update its start
        // component needlessly.
        if (_deltaPWz != value)
        {
          _deltaPWz = value;

          OnPropertyChanged("DeltaPWz");
        }
      }
    }

    [UserValueProperty]
    public DruckVerlust DeltaPHal
    {
      get { return _deltaPHal; }
      set
      {
        if (_deltaPHal != value)
        {
          _deltaPHal = value;

          OnPropertyChanged("DeltaPHal");
        }
      }
    }
    #endregion
  }
}
