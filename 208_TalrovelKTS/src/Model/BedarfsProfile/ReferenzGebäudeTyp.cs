/*
 * Building type whose specific demand comes from C# statements stored as text.
 * TryCalcSpezifischerBedarf wraps that text in a generated class implementing
 * ISpezifischeBedarfsErmittlung, compiles it in memory with CodeDom, caches the instance and
 * evaluates it for a given reference value. The cache is keyed by the text last compiled, so
 * changing SpezifischerBedarfFunktion through its public setter triggers a recompile on the next
 * call. The default circulation flow is a plain linear formula on the same reference value.
 */
using System;
using System.CodeDom.Compiler;
using System.Reflection;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.KTS.Model.BedarfsProfile
{
  /// <summary>
  /// Ein Referenzgebäudetyp enthält zusätzliche Eigenschaften (spezifischer Bedarf und Zirkulationsbedarf)
  /// gegenüber einem Gebäudetyp.
  /// </summary>
  [Serializable]
  public class ReferenzGebäudeTyp : GebäudeTyp
  {
    /// <summary>
    /// Cached compiled evaluator; it stays null until the first call to TryCalcSpezifischerBedarf.
    /// </summary>
    private ISpezifischeBedarfsErmittlung _spezifischeBedarfsErmittlung;
    /// <summary>
    /// Text that produced the cached evaluator. It is not serialized, so after deserialization it
    /// is null and the next call compiles again whenever a function text is set.
    /// </summary>
    [NonSerialized]
    private string _kompilierteSpezifischerBedarfFunktion;

    public ReferenzGebäudeTyp(string name, string bezugsgroesseBezeichnung, double spezifischerBedarfOffsetUnterGrenze, double spezifischerBedarfOffsetOberGrenze, string spezifischerBedarfFunktion, double zirkulationFaktor, double zirkulationGrundwert)
      : base(name, bezugsgroesseBezeichnung)
    {
      SpezifischerBedarfOffsetUnterGrenze = spezifischerBedarfOffsetUnterGrenze;
      SpezifischerBedarfOffsetOberGrenze= spezifischerBedarfOffsetOberGrenze;
      SpezifischerBedarfFunktion = spezifischerBedarfFunktion;
      ZirkulationFaktor = zirkulationFaktor;
      ZirkulationGrundwert = zirkulationGrundwert;
    }

    public string SpezifischerBedarfFunktion { get; set; }
    public double SpezifischerBedarfOffsetUnterGrenze { get; }
    public double SpezifischerBedarfOffsetOberGrenze { get; }
    public double ZirkulationFaktor { get; }
    public double ZirkulationGrundwert { get; }

    /// <summary>
    /// Berechnet den spezifischen Bedarf anhand der Bezugsgröße.
    /// Wenn die Bezugsgröße außerhalb des in des Gebäudetyps beschriebenen Wertebereichs
    /// liegt, ist die Funktion GetSpezifischeBedarf nicht gültig, es wird null zurückgegeben.
    ///</summary>
    public double? TryCalcSpezifischerBedarf(double bezugsGroesse)
    {
      // Compiles only when nothing is cached or the text has changed since the last compile. A
      // compile failure throws from here, outside the try, and leaves the previous cache and key
      // untouched, so the next call tries again.
      if (_spezifischeBedarfsErmittlung == null || _kompilierteSpezifischerBedarfFunktion != SpezifischerBedarfFunktion)
      {
        var funktion = SpezifischerBedarfFunktion;
        _spezifischeBedarfsErmittlung= CreateSpezifischeBedarfsErmittlungFunc();
        _kompilierteSpezifischerBedarfFunktion = funktion;
      }

      // Only exceptions thrown while evaluating the compiled function become null. For example, a
      // function that throws for reference values outside its range yields null for those values.
      try
      {
        return _spezifischeBedarfsErmittlung.GetSpezifischenBedarfInLtrProBezugMalTag(bezugsGroesse);
      }
      catch
      {
        return null;
      }
    }

    private ISpezifischeBedarfsErmittlung CreateSpezifischeBedarfsErmittlungFunc()
    {
      // The stored text becomes the body of GetSpezifischenBedarfInLtrProBezugMalTag(double
      // bezugsGroesse). It must therefore be complete statements that return a double and may use
      // bezugsGroesse: "return 30 + 0.5 * bezugsGroesse;" gives 35 for 10. Placing the class in
      // the interface's namespace lets it name the interface unqualified.
      var source = "using System; " +
                   "namespace " + typeof(ISpezifischeBedarfsErmittlung).Namespace + " " +
                   "{ " +
                   "public class SpezifischeBedarfsErmittlung : ISpezifischeBedarfsErmittlung " +
                   "{ " +
                   "public double " + nameof(ISpezifischeBedarfsErmittlung.GetSpezifischenBedarfInLtrProBezugMalTag) + "(double bezugsGroesse) { " + SpezifischerBedarfFunktion + " } " +
                   "} " +
                   "}";

      //Angaben welche Assemblys referenziert werden sollen
      var cp = new CompilerParameters { GenerateExecutable = false, GenerateInMemory = true };
      // References the assembly running this code so the generated class can resolve
      // ISpezifischeBedarfsErmittlung, with netstandard.dll and System.dll added for base types.
      cp.ReferencedAssemblies.Add(Assembly.GetExecutingAssembly().Location);
      cp.ReferencedAssemblies.Add("netstandard.dll");
      cp.ReferencedAssemblies.Add("System.dll");
      var provider = CodeDomProvider.CreateProvider("C#");
      CompilerResults cr = provider.CompileAssemblyFromSource(cp, source);
      // CodeDom's Errors collection also holds warnings, so any entry aborts. The empty start
      // string puts each entry on its own line in the message.
      if (cr.Errors.Count > 0)
      {
        var errorMessage= "";
        foreach (CompilerError err in cr.Errors)
        {
          errorMessage = string.Format("{0}\n{1}", errorMessage, err);
        }

        throw new Exception($"Der spezifische Bedarf für den Gebäudetyp'{Name}' konnte nicht bestimmt werden. Fehler: {errorMessage}");
      }

      Assembly asm = cr.CompiledAssembly;
      Type[] types = asm.GetExportedTypes();
      // The generated source declares exactly one public class, so the first exported type is that
      // class. The interface check catches anything else.
      if (types.Length > 0 && types[0].GetInterface(nameof(ISpezifischeBedarfsErmittlung)) != null)
      {
        // Created through the generated class's implicit parameterless constructor.
        return (ISpezifischeBedarfsErmittlung)asm.CreateInstance(types[0].FullName);
      }
      else
      {
        throw new Exception($"Der spezifische Bedarf für den Gebäudetyp'{Name}' konnte nicht bestimmt werden. Fehler: 'Unbekannter Fehler.'");
      }
    }

    public Volumenstrom GetDefaultZirkulationsvolumenstrom(double bezugsGroesse)
    {
      // Linear in the reference value: ZirkulationFaktor 2, bezugsGroesse 10 and
      // ZirkulationGrundwert 50 give 2*10+50 = 70 l/h.
      return Volumenstrom.FromLtrProH(ZirkulationFaktor * bezugsGroesse + ZirkulationGrundwert);
    }
  }
}
