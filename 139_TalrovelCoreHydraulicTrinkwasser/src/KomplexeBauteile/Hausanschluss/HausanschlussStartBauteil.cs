/*
 * Start component of the building-connection group. It has a single output connection named
 * "AusgangStartBauteil", and its position is the node at the water meter's output. It stays null
 * until that output is attached to a node.
 */
using System;
using System.Windows.Media.Media3D;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Properties;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Hausanschluss
{
  [Serializable]
  public class HausanschlussStartBauteil : StartBauteil
  {
    public HausanschlussStartBauteil(HausanschlussWasserzähler wasserzähler)
    {
      _wasserzähler = wasserzähler;
      Anschluss1.Name = "AusgangStartBauteil";
      Anschluss1.Anschlusstyp = Anschlusstyp.AusgangAmEnde;
    }

    public override Point3D? GetAnschlussPosition(Anschluss anschluss)
    {
      // Reference comparison through object, so only this exact Anschluss1 instance is accepted.
      if ((object)anschluss != Anschluss1)
      {
        throw new ArgumentException("anschluss");
      }
      return AnschlussPosition;
    }

    /// <summary>
    /// Null while the meter's output connection has no node.
    /// </summary>
    public override Point3D? AnschlussPosition => _wasserzähler.Anschluss2.Node?.Position;
    private readonly HausanschlussWasserzähler _wasserzähler;
    public override string[] TypNamen => new[] { Resources.BauteilTyp_Hausanschlussstartbauteil };

  }
}
