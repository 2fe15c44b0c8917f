/*
 * Assembly-level attribute, allowed many times, whose constructor takes an identifier and stores
 * nothing.
 */
namespace vc.cppcli.attributes.k {
    using System;

    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple=true)]
    internal class CppInlineNamespaceAttribute : Attribute {
        // Methods
        public CppInlineNamespaceAttribute(string identifier) {}
    }
}
