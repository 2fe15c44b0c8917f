/*
 * Defines version 2.0 of the TeilstreckenMerkmale data block, with sixteen values kept by the
 * DataBlock base class. The constructor registers each key and type, and each property forwards to
 * GetValue or SetValue under the same key. Compared with DataBlockTeilstreckenMerkmale_1_0, it
 * keeps half of the keys. It drops the _FEST, _CALC, _Zeichnung and _ZETA variants, the three bool
 * flags, ID and INS_ARTIKEL. It also changes NR, MUFF, W45 and W90 from int to Nullable<int>.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using System;
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// This is major version 2 of TeilstreckenMerkmale. Its name matches the 1.0 class, so the
  /// version numbers are what separate the two definitions.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 2,
    minorVersion: 0,
    name: "TeilstreckenMerkmale")]
  public class DataBlockTeilstreckenMerkmale_2_0 : DataBlock
  {
    public DataBlockTeilstreckenMerkmale_2_0()
    {
      // NR is Nullable<int> in this version, so an absent number can be stored as null.
      AddPropertyDefinition("NR", typeof(Nullable<int>));
      AddPropertyDefinition("BA", typeof(string));
      AddPropertyDefinition("TYP", typeof(string));
      // MUFF, W45 and W90 are nullable here as well. An int value can be assigned to these
      // properties directly, because int converts implicitly to Nullable<int>.
      AddPropertyDefinition("MUFF", typeof(Nullable<int>));
      AddPropertyDefinition("W45", typeof(Nullable<int>));
      AddPropertyDefinition("W90", typeof(Nullable<int>));
      AddPropertyDefinition("MATERIAL", typeof(string));
      AddPropertyDefinition("DN", typeof(Nullable<int>));
      AddPropertyDefinition("L", typeof(Nullable<double>));
      AddPropertyDefinition("TEMP_UMGEBUNG", typeof(Nullable<double>));
      // The four INS_ keys typed as double stay non-nullable, so their accessors can never return
      // null.
      AddPropertyDefinition("INS_SD", typeof(double));
      AddPropertyDefinition("INS_PROZENT", typeof(double));
      AddPropertyDefinition("INS_ENEV", typeof(double));
      AddPropertyDefinition("INS_METHODE", typeof(string));
      AddPropertyDefinition("INS_MATERIAL", typeof(string));
      AddPropertyDefinition("INS_LAMBDA", typeof(double));
    }

    /// <summary>
    /// The getter asks for Nullable&lt;int&gt;, which matches the registration. Asking for int here
    /// would not match the registered type.
    /// </summary>
    public Nullable<int> NR
    {
      get
      {
        return GetValue<Nullable<int>>("NR");
      }

      set
      {
        SetValue("NR", value);
      }
    }

    public string BA
    {
      get
      {
        return GetValue<string>("BA");
      }

      set
      {
        SetValue("BA", value);
      }
    }

    public string TYP
    {
      get
      {
        return GetValue<string>("TYP");
      }

      set
      {
        SetValue("TYP", value);
      }
    }

    /// <summary>
    /// MUFF may return null. A caller adding MUFF, W45 and W90 together needs HasValue or
    /// GetValueOrDefault first: in C#, for example, 2 + null + 3 gives null rather than 5.
    /// </summary>
    public Nullable<int> MUFF
    {
      get
      {
        return GetValue<Nullable<int>>("MUFF");
      }

      set
      {
        SetValue("MUFF", value);
      }
    }

    public Nullable<int> W45
    {
      get
      {
        return GetValue<Nullable<int>>("W45");
      }

      set
      {
        SetValue("W45", value);
      }
    }

    public Nullable<int> W90
    {
      get
      {
        return GetValue<Nullable<int>>("W90");
      }

      set
      {
        SetValue("W90", value);
      }
    }

    public string MATERIAL
    {
      get
      {
        return GetValue<string>("MATERIAL");
      }

      set
      {
        SetValue("MATERIAL", value);
      }
    }

    public Nullable<int> DN
    {
      get
      {
        return GetValue<Nullable<int>>("DN");
      }

      set
      {
        SetValue("DN", value);
      }
    }

    public Nullable<double> L
    {
      get
      {
        return GetValue<Nullable<double>>("L");
      }

      set
      {
        SetValue("L", value);
      }
    }

    public Nullable<double> TEMP_UMGEBUNG
    {
      get
      {
        return GetValue<Nullable<double>>("TEMP_UMGEBUNG");
      }

      set
      {
        SetValue("TEMP_UMGEBUNG", value);
      }
    }

    /// <summary>
    /// INS_SD is read as double, so unlike TEMP_UMGEBUNG above it, there is no null to check.
    /// </summary>
    public double INS_SD
    {
      get
      {
        return GetValue<double>("INS_SD");
      }

      set
      {
        SetValue("INS_SD", value);
      }
    }

    public double INS_PROZENT
    {
      get
      {
        return GetValue<double>("INS_PROZENT");
      }

      set
      {
        SetValue("INS_PROZENT", value);
      }
    }

    public double INS_ENEV
    {
      get
      {
        return GetValue<double>("INS_ENEV");
      }

      set
      {
        SetValue("INS_ENEV", value);
      }
    }

    public string INS_METHODE
    {
      get
      {
        return GetValue<string>("INS_METHODE");
      }

      set
      {
        SetValue("INS_METHODE", value);
      }
    }

    /// <summary>
    /// INS_MATERIAL and INS_METHODE are the two string keys in the INS_ group, and either may be
    /// null.
    /// </summary>
    public string INS_MATERIAL
    {
      get
      {
        return GetValue<string>("INS_MATERIAL");
      }

      set
      {
        SetValue("INS_MATERIAL", value);
      }
    }

    /// <summary>
    /// This is the last of the sixteen accessors, one for each key the constructor registers.
    /// </summary>
    public double INS_LAMBDA
    {
      get
      {
        return GetValue<double>("INS_LAMBDA");
      }

      set
      {
        SetValue("INS_LAMBDA", value);
      }
    }
  }
}
