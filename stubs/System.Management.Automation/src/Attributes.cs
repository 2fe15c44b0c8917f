// Stand-in for PowerShell's System.Management.Automation: the attributes by which the host finds a
// cmdlet (verb and noun) and binds its parameters.
namespace System.Management.Automation
{
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class CmdletAttribute : Attribute
    {
        /// <summary>
        /// Verb and noun are stored unchecked here; PowerShell's attribute throws on a null or
        /// empty one.
        /// </summary>
        public CmdletAttribute(string verbName, string nounName)
        {
            VerbName = verbName;
            NounName = nounName;
        }

        public string VerbName { get; }

        public string NounName { get; }
    }

    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
    public sealed class ParameterAttribute : Attribute
    {
        public bool Mandatory { get; set; }

        public int Position { get; set; } = int.MinValue;

        public bool ValueFromPipeline { get; set; }
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class OutputTypeAttribute : Attribute
    {
        public OutputTypeAttribute(params Type[] type)
        {
            Type = type;
        }

        /// <summary>
        /// Here the types come back as given; PowerShell's attribute exposes them as PSTypeName
        /// values.
        /// </summary>
        public Type[] Type { get; }
    }

    /// <summary>Hides a member from PowerShell's default output and completion.</summary>
    [AttributeUsage(AttributeTargets.All)]
    public sealed class HiddenAttribute : Attribute
    {
    }

    /// <summary>
    /// Holds only some of PowerShell's common verbs.
    /// </summary>
    public static class VerbsCommon
    {
        public const string Exit = "Exit";
        public const string Get = "Get";
        public const string Hide = "Hide";
        public const string New = "New";
        public const string Open = "Open";
        public const string Remove = "Remove";
        public const string Set = "Set";
        public const string Show = "Show";
    }

    public static class VerbsData
    {
        public const string Import = "Import";
        public const string Save = "Save";
    }

    public static class VerbsLifecycle
    {
        public const string Disable = "Disable";
        public const string Enable = "Enable";
        public const string Start = "Start";
    }
}
