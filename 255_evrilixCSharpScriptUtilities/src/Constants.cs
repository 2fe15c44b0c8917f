/*
 * Groups fixed names and settings into nested structs, one per area: script parsing, compilation,
 * logging, caching, the engine, executables and module names. All values are static readonly
 * fields rather than constants, so the logger values that read the file system or the running
 * process are computed at run time, when their struct is first used.
 */
using System.IO;
using System.Linq;

namespace evrilix.CSharpScript.Utilities
{
  /// <summary>
  /// A collection of constant values
  /// </summary>
  public static class Constants
  {

    public struct PARSER
    {
      public static readonly string ENTRYPOINTMETHODNAME = "Main";
      public static readonly string MAINCLASSNAME = "CSharpScript";
      public static readonly string NAMESPACENAME = "evrilixCSharpScript";
      public static readonly string SCRIPTOBJECTNAME = "WScript";

      public static readonly string COPYRIGHTTEXT = "Copyright © evrilix GmbH";

      public static readonly string CONSTPROPERTYFIELDPREFIX = "_";

      public static readonly string DUMMYMETHODNAME = "MethodToBeReplacedByMain_IG2A683HSE1M";

      public static readonly string GENERICFUNCTIONNAME = "GenericFunctionHandler";
      public static readonly string GENERICGETTERNAME = "GenericGetterMethod";
      public static readonly string GENERICSETTERNAME = "GenericSetterMethod";
    }

    public struct COMPILER
    {
      public static readonly string ASSEMBLYNAME = "evrilix.CSharpScript.ScriptAssembly";
    }

    public struct LOGGER
    {
      /// <summary>
      /// Built by repeating a space ten times, giving a ten-character indent.
      /// </summary>
      public static readonly string WHITESPACEINDENT = new string(Enumerable.Repeat(' ', 10).ToArray());
      /// <summary>
      /// Places a fixed file name inside the folder returned by Path.GetTempPath, so the location
      /// depends on the environment.
      /// </summary>
      public static readonly string LOGFILENAME = Path.Combine(Path.GetTempPath(), "evrilixCSharpScript.log");
      /// <summary>
      /// The interpolation adds nothing to the name of the process running this code, which is read
      /// once at type initialization.
      /// </summary>
      public static readonly string PROCESSNAME = $"{System.Diagnostics.Process.GetCurrentProcess().ProcessName}";
    }

    public struct CACHE
    {
      public static readonly int DEFAULTCACHEDITEMS = 50;
      public static readonly string DEFAULTCACHENAME = "evrilixCSharpScriptDefaultCacheDir";
      public static readonly string DEBUGSCRIPTPOSTFIX = "_DebugInformationIncludedInScript";
    }

    public struct CSHARPSCRIPTENGINE
    {
      public static readonly string CACHEFILENAME = "evrilixCSharpScriptCache_v3.cache";
      public static readonly string TEMPFOLDERPREFIX = "evrilixCSharpScript_";
    }

    public struct EXE
    {
      /// <summary>
      /// Given without a leading dot.
      /// </summary>
      public static readonly string SCRIPTFILEEXTENSION = "csscript";
    }

    public struct MISC
    {
      public static readonly string INTERFACEMODULENAME = "evrilix.CSharpScript30.Interface.x64";
      public static readonly string ENGINEMODULENAME = "evrilix.CSharpScript30.Engine.x64";
    }
  }
}
