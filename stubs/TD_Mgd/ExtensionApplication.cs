// Stand-in for the BricsCAD/Teigha .NET API (TD_Mgd.dll, namespace Teigha.Runtime): what a plug-in
// declares to its host. The host loads the plug-in assembly, calls Initialize on each class that
// implements IExtensionApplication and Terminate when it unloads, and registers each static method
// marked with CommandMethod under its global name (see the BricsCadHost example in stubs/).
namespace Teigha.Runtime {
    public interface IExtensionApplication {
        void Initialize();
        void Terminate();
    }

    [System.Flags]
    public enum CommandFlags {
        Modal = 0,
        Transparent = 1,
        UsePickSet = 2,
        Redraw = 4,
        Session = 0x200000,
    }

    [System.AttributeUsage(System.AttributeTargets.Method, AllowMultiple = true)]
    public sealed class CommandMethodAttribute : System.Attribute {
        public CommandMethodAttribute(string globalName) : this(globalName, CommandFlags.Modal) { }
        public CommandMethodAttribute(string globalName, CommandFlags flags) { GlobalName = globalName; Flags = flags; }
        public string GlobalName { get; }
        public CommandFlags Flags { get; }
    }
}
