/*
 * Start component for the output of a two-inlet FK5 station. It stores nothing except the station
 * reference. Merkmale read and write the station's Merkmale.StartBauteil, and connection positions
 * are resolved by the station.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  public class FK5StartBauteilSegment : BauteilMitZweiAnschlüssen, IStartBauteil, ITeilstreckenStartendesBauteil, IIstBauteilMitAuslegungsAbhängigerBeschreibung
  {
    #region Constructor

    public FK5_2Zuläufe Trennstation { get; }

    public FK5StartBauteilSegment(FK5_2Zuläufe trennstation, AnschlussCollection anschlüsse) : base(anschlüsse)
    {
      Trennstation = trennstation;
    }

    #endregion Constructor


    public StartBauteilMerkmale Merkmale
    {
      get
      {
        return Trennstation.Merkmale.StartBauteil;
      }
      set
      {
        // Assigning here replaces the station's start settings, so every segment of the same
        // station sees the change.
        Trennstation.Merkmale.StartBauteil = value;
      }
    }

    public Point3D? AnschlussPosition
    {
        get
        {
        // Anschluss1 is resolved through the station, not through this segment's own geometry.
        return GetAnschlussPosition(Anschluss1);
        }
    }

    public string GetBeschreibung(Fließrichtung teilstreckenFließrichtung)
    {
      // The flow direction is ignored, and the text is always the station name plus "(Ausgang)".
      return Trennstation.DisplayName + @" (Ausgang)";
    }

    public override Point3D? GetAnschlussPosition(Anschluss anschluss)
    {
      return Trennstation.GetAnschlussPosition(anschluss);
    }

  }
}
