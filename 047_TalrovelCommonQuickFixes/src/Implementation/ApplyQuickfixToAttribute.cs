/*
 * Marks a quick fix type with a solution identifier it handles; repeat it per solution, flagging
 * those where the fix is the default.
 */
using System;

namespace Talrovel.Common.QuickFixes.Implementation
{
    [AttributeUsage(AttributeTargets.All, Inherited = false, AllowMultiple = true)]
    public sealed class ApplyQuickfixToAttribute : Attribute
    {
        public ApplyQuickfixToAttribute(string solutionId, bool isDefault = false)
        {
            SolutionId = solutionId;
            IsDefault = isDefault;
        }


        public string SolutionId { get; }

        public bool IsDefault { get; }
    }
}
