/*
 * Presents an FK5 station's settings as an EinzelVerbraucherMerkmale so consumer logic can work on
 * them. Each overridden property reads and writes straight through to the EinzelVerbraucher of the
 * FK5Merkmale returned by the supplied function, so the adapter keeps no values of its own. The
 * function is invoked on every access. A new Merkmale object later assigned to the station is
 * therefore used without rebuilding the adapter, provided the function returns the station's
 * current Merkmale. Writes through the adapter change the station's settings directly.
 */
using System;
using Talrovel.Core.Hydraulic.Bauteile;
using Talrovel.Core.Hydraulic.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.FK5
{
  [Serializable]
  public class Fk5MermaleToEinzelVerbraucherMerkmaleAdapter : EinzelVerbraucherMerkmale
  {
    /// <summary>
    /// A delegate is stored instead of an instance so the current FK5Merkmale is looked up on each
    /// access; a null result throws NullReferenceException.
    /// </summary>
    protected readonly Func<FK5Merkmale> Fk5MerkmaleFunc;

    public Fk5MermaleToEinzelVerbraucherMerkmaleAdapter(Func<FK5Merkmale> fk5MerkmaleFunc)
    {
      Fk5MerkmaleFunc = fk5MerkmaleFunc;
    }

    public override VerbraucherVariante VerbraucherVariante
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.VerbraucherVariante; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.VerbraucherVariante = value;
      }
    }


    public override bool IstSpülrelevant
    {
      // FK5Merkmale sets this to true in its constructor, so a new station reads true here.
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.IstSpülrelevant; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.IstSpülrelevant = value;
      }
    }

    

    public override StandardAnbindeArt StandardAnbindeArt
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.StandardAnbindeArt; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.StandardAnbindeArt = value;
      }
    }


    public override bool Is30SekundenRegel
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.Is30SekundenRegel; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.Is30SekundenRegel = value;
      }
    }

    public override DurchflussBerechnungsTyp? DurchflussBerechnungsTyp
    {
      // The second-inlet subclass overrides this property to read a separate field.
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.DurchflussBerechnungsTyp; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.DurchflussBerechnungsTyp = value;
      }
    }

    public override DurchflussBerechnungsTyp DurchflussBerechnungsTypDefault
    {
      // Even the default is forwarded, so a write through the adapter changes the default stored
      // in the station's consumer settings.
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.DurchflussBerechnungsTypDefault; }
      set { Fk5MerkmaleFunc().EinzelVerbraucher.DurchflussBerechnungsTypDefault = value; }
    }

    public override string NutzungsartId
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.NutzungsartId; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.NutzungsartId=value;

      }

    }


    public override string NutzungseinheitId
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.NutzungseinheitId; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher.NutzungseinheitId = value;

      }

    }


    public override AusstattungsMusterId AusstattungsMusterId
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.AusstattungsMusterId; }
      set
      {
        Fk5MerkmaleFunc().EinzelVerbraucher .AusstattungsMusterId= value;
      }
    }


    public override string VorwandSystemId
    {
      get { return Fk5MerkmaleFunc().EinzelVerbraucher.VorwandSystemId; }
      set { Fk5MerkmaleFunc().EinzelVerbraucher.VorwandSystemId = value; }
    }
  }
}
