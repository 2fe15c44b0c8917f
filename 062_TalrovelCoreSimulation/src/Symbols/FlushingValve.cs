using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.DomainTypes.Globalization;
using System.ComponentModel;
using Talrovel.Core.Simulation.Network;
using Talrovel.Core.Simulation.Tools;
using Talrovel.Core.Simulation.Contracts.Model;
using Talrovel.Core.Simulation.Properties;
using System;

namespace Talrovel.Core.Simulation.Symbols
{
  /// <summary>
  /// Quasi Zirkulationsventil ohne Drossel.
  /// </summary>
  public class FlushingValve : Symbol
  {
    #region Properties

    public FlushingValve(Section section, flushingvalve model)
      : base(section, model)
    {
      Vr = Volumenstrom.FromLtrProSek(model.vr);
      Type = model.type;
      if(model.maxFlushingVolumeSpecified)
        MaxFlushingVolume = Volumen.FromLtr(model.maxFlushingVolume);
    }

    /// <summary>
    /// Gibt einen darstellenden Text zurück
    /// </summary>
    public override string ToString()
    {
      return string.Format(ResourceStringConverter.Convert(Resources.FlushingValve_ToString), Description, UserText, Section.Id,
        VolumenstromLsGlobalizer.Global.GetDisplayString(Section.Vs));
    }

    /// <summary>
    /// Gibt die Beschreibung des Spülventils zurück
    /// </summary>
    public override string Description
    {
      get { return string.Format(Resources.FlushingValve_Description_WithoutChoke, Id); }
    }

    /// <summary>
    /// Bringt das aktuelle Symbol in die Datenstruktur
    /// </summary>
    public flushingvalve Save()
    {
      var result = Save<flushingvalve>();
      result.vr = (Vr.InLtrProSek);
      result.type = Type;
      if (MaxFlushingVolume.HasValue)
      {
        result.maxFlushingVolume = MaxFlushingVolume.Value.InLtr;
        result.maxFlushingVolumeSpecified = true;
      }

      return result;
    }

    #endregion

    #region Public Members

    /// <summary>
    /// Einregulierungsvolumenstrom
    /// </summary>
    public Volumenstrom Vr { get; }

    /// <summary>
    /// Der Fließweg des Symbol liegt hier.
    /// Die Beziehung zwischen Fließweg und Symbol ist 1:1.
    /// </summary>
    [Browsable(false)]
    public Flowpath Flowpath { get; internal set; }

    /// <summary>
    /// Identifikation des Flowpath
    /// </summary>
    public string FlowpathId
    {
      get { return Flowpath?.Id; }
    }

    /// <summary>
    /// Identifikation der zugeordneten Section
    /// </summary>
    public string SectionId
    {
      get { return Section.Id; }
    }

    /// <summary>
    /// Der Druck des zugehörigen Fließwegs.
    /// </summary>
    public Druck PFl => Flowpath.Dpverf;

    /// <summary>
    /// Maximales Volumen, welches durch dieses Spülventil fließen darf
    /// </summary>
    public Volumen? MaxFlushingVolume { get; }

    /// <summary>
    /// Flushing valve type
    /// </summary>
    public flushingValveType Type { get; }

    #endregion
  }
}
