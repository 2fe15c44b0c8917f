/*
 * Defines version 1.0 of the TeilstreckenMerkmale data block, a flat record of 32 values that the
 * DataBlock base class stores under string keys. The constructor registers each key with its type,
 * one line per value, and each property wraps GetValue or SetValue with the identical key. The
 * values form groups that share a prefix. MUFF, W45 and W90 each come with a _FEST nullable int, a
 * third int and a _ZETA nullable double. The seven INS_ keys hold five doubles and two strings.
 */
namespace Talrovel.Core.Hydraulic.Persistence.Data
{
  using System;
  using Talrovel.Core.IronPersistence.Data;

  /// <summary>
  /// This is major version 1 of TeilstreckenMerkmale. DataBlockTeilstreckenMerkmale_2_0 reuses the
  /// name with half as many keys.
  /// </summary>
  [DataBlockDefinition(
    majorVersion: 1,
    minorVersion: 0,
    name: "TeilstreckenMerkmale")]
  public class DataBlockTeilstreckenMerkmale_1_0 : DataBlock
  {
    /// <summary>
    /// Unlike the other blocks, most types here are not nullable. NR, MUFF, MUFF_CALC, W45,
    /// W45_Zeichnung, W90 and W90_Zeichnung are int, the three flags are bool and five INS_ values
    /// are double, and none of these can hold null.
    /// </summary>
    public DataBlockTeilstreckenMerkmale_1_0()
    {
      // NR is a plain int here, so this block cannot record it as absent. The 2.0 block registers
      // NR as Nullable<int>.
      AddPropertyDefinition("NR", typeof(int));
      AddPropertyDefinition("NR_USER", typeof(bool));
      AddPropertyDefinition("BA", typeof(string));
      AddPropertyDefinition("USERINPUT", typeof(bool));
      AddPropertyDefinition("TYP", typeof(string));
      AddPropertyDefinition("TYP_FEST", typeof(string));
      AddPropertyDefinition("TYP_Zeichnung", typeof(string));
      // The MUFF group differs from W45 and W90: its third entry is MUFF_CALC, while the other two
      // groups use _Zeichnung.
      AddPropertyDefinition("MUFF", typeof(int));
      // MUFF_FEST is Nullable<int>, next to the non-nullable MUFF, so null can be stored here but
      // not for MUFF itself.
      AddPropertyDefinition("MUFF_FEST", typeof(Nullable<int>));
      AddPropertyDefinition("MUFF_CALC", typeof(int));
      AddPropertyDefinition("MUFF_ZETA", typeof(Nullable<double>));
      AddPropertyDefinition("W45", typeof(int));
      AddPropertyDefinition("W45_FEST", typeof(Nullable<int>));
      AddPropertyDefinition("W45_Zeichnung", typeof(int));
      AddPropertyDefinition("W45_ZETA", typeof(Nullable<double>));
      AddPropertyDefinition("W90", typeof(int));
      AddPropertyDefinition("W90_FEST", typeof(Nullable<int>));
      AddPropertyDefinition("W90_Zeichnung", typeof(int));
      AddPropertyDefinition("W90_ZETA", typeof(Nullable<double>));
      AddPropertyDefinition("MATERIAL", typeof(string));
      // DN and L are nullable, so either can be recorded as null, and arithmetic on them needs a
      // HasValue check first.
      AddPropertyDefinition("DN", typeof(Nullable<int>));
      AddPropertyDefinition("L", typeof(Nullable<double>));
      AddPropertyDefinition("MATERIAL_BOG", typeof(bool));
      AddPropertyDefinition("ID", typeof(string));
      AddPropertyDefinition("TEMP_UMGEBUNG", typeof(Nullable<double>));
      AddPropertyDefinition("INS_SD", typeof(double));
      AddPropertyDefinition("INS_PROZENT", typeof(double));
      AddPropertyDefinition("INS_ENEV", typeof(double));
      AddPropertyDefinition("INS_METHODE", typeof(string));
      // INS_ARTIKEL is registered as double, and its accessor must keep requesting double to
      // match.
      AddPropertyDefinition("INS_ARTIKEL", typeof(double));
      AddPropertyDefinition("INS_MATERIAL", typeof(string));
      // A new key needs both a registration in this constructor and a matching accessor with the
      // same literal and type.
      AddPropertyDefinition("INS_LAMBDA", typeof(double));
    }

    /// <summary>
    /// NR is read as int, so the type argument of GetValue must be the registered int and not
    /// Nullable&lt;int&gt;.
    /// </summary>
    public int NR
    {
      get
      {
        return GetValue<int>("NR");
      }

      set
      {
        SetValue("NR", value);
      }
    }

    /// <summary>
    /// NR_USER, USERINPUT and MATERIAL_BOG are the only bool keys in the block, and each is stored
    /// under its own literal.
    /// </summary>
    public bool NR_USER
    {
      get
      {
        return GetValue<bool>("NR_USER");
      }

      set
      {
        SetValue("NR_USER", value);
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

    public bool USERINPUT
    {
      get
      {
        return GetValue<bool>("USERINPUT");
      }

      set
      {
        SetValue("USERINPUT", value);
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

    public string TYP_FEST
    {
      get
      {
        return GetValue<string>("TYP_FEST");
      }

      set
      {
        SetValue("TYP_FEST", value);
      }
    }

    /// <summary>
    /// The key mixes upper and lower case, so it must be written identically here and in the
    /// registration.
    /// </summary>
    public string TYP_Zeichnung
    {
      get
      {
        return GetValue<string>("TYP_Zeichnung");
      }

      set
      {
        SetValue("TYP_Zeichnung", value);
      }
    }

    public int MUFF
    {
      get
      {
        return GetValue<int>("MUFF");
      }

      set
      {
        SetValue("MUFF", value);
      }
    }

    public Nullable<int> MUFF_FEST
    {
      get
      {
        return GetValue<Nullable<int>>("MUFF_FEST");
      }

      set
      {
        SetValue("MUFF_FEST", value);
      }
    }

    public int MUFF_CALC
    {
      get
      {
        return GetValue<int>("MUFF_CALC");
      }

      set
      {
        SetValue("MUFF_CALC", value);
      }
    }

    /// <summary>
    /// MUFF_ZETA, W45_ZETA and W90_ZETA are the only nullable doubles among the group keys, so each
    /// may be read back as null.
    /// </summary>
    public Nullable<double> MUFF_ZETA
    {
      get
      {
        return GetValue<Nullable<double>>("MUFF_ZETA");
      }

      set
      {
        SetValue("MUFF_ZETA", value);
      }
    }

    public int W45
    {
      get
      {
        return GetValue<int>("W45");
      }

      set
      {
        SetValue("W45", value);
      }
    }

    public Nullable<int> W45_FEST
    {
      get
      {
        return GetValue<Nullable<int>>("W45_FEST");
      }

      set
      {
        SetValue("W45_FEST", value);
      }
    }

    /// <summary>
    /// W45_Zeichnung is a plain int while W45_FEST next to it is nullable, so each accessor's type
    /// must stay in step with its own registration.
    /// </summary>
    public int W45_Zeichnung
    {
      get
      {
        return GetValue<int>("W45_Zeichnung");
      }

      set
      {
        SetValue("W45_Zeichnung", value);
      }
    }

    public Nullable<double> W45_ZETA
    {
      get
      {
        return GetValue<Nullable<double>>("W45_ZETA");
      }

      set
      {
        SetValue("W45_ZETA", value);
      }
    }

    public int W90
    {
      get
      {
        return GetValue<int>("W90");
      }

      set
      {
        SetValue("W90", value);
      }
    }

    public Nullable<int> W90_FEST
    {
      get
      {
        return GetValue<Nullable<int>>("W90_FEST");
      }

      set
      {
        SetValue("W90_FEST", value);
      }
    }

    public int W90_Zeichnung
    {
      get
      {
        return GetValue<int>("W90_Zeichnung");
      }

      set
      {
        SetValue("W90_Zeichnung", value);
      }
    }

    public Nullable<double> W90_ZETA
    {
      get
      {
        return GetValue<Nullable<double>>("W90_ZETA");
      }

      set
      {
        SetValue("W90_ZETA", value);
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

    public bool MATERIAL_BOG
    {
      get
      {
        return GetValue<bool>("MATERIAL_BOG");
      }

      set
      {
        SetValue("MATERIAL_BOG", value);
      }
    }

    /// <summary>
    /// ID is a string key of this block. It is separate from the FestgelegteBauteilId key
    /// registered by the other blocks.
    /// </summary>
    public string ID
    {
      get
      {
        return GetValue<string>("ID");
      }

      set
      {
        SetValue("ID", value);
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
    /// INS_SD is a plain double, so unlike TEMP_UMGEBUNG just above it, it cannot be set to null.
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

    public double INS_ARTIKEL
    {
      get
      {
        return GetValue<double>("INS_ARTIKEL");
      }

      set
      {
        SetValue("INS_ARTIKEL", value);
      }
    }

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
    /// This is the final accessor. The class exposes exactly one property for each registered key,
    /// 32 in all.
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
