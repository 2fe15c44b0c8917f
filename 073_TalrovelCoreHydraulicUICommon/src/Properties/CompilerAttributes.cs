// The compiler attributes that `required` members need; net48 doesn't hold them.
namespace System.Runtime.CompilerServices
{
    /// <summary>
    /// Declared in the compiler's own namespace under the compiler's own name, so the compiler
    /// finds and uses this internal type when it marks required members.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct | AttributeTargets.Field | AttributeTargets.Property, Inherited = false)]
    internal sealed class RequiredMemberAttribute : Attribute
    {
    }

    /// <summary>
    /// AllowMultiple lets one member carry several feature requirements.
    /// </summary>
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true, Inherited = false)]
    internal sealed class CompilerFeatureRequiredAttribute : Attribute
    {
        /// <summary>
        /// Each instance names one compiler feature that a consumer must understand.
        /// </summary>
        public CompilerFeatureRequiredAttribute(string featureName)
        {
            FeatureName = featureName;
        }

        public string FeatureName { get; }
    }
}
