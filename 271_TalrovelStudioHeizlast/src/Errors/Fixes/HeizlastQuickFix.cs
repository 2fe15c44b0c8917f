/*
 * A quick fix for heating-load errors that passes all its arguments to QuickFix unchanged and has
 * no target object to focus.
 */
using System;
using Talrovel.Common.UiServices.Messages;

namespace Talrovel.Studio.Heizlast.Errors.Fixes {
    public class HeizlastQuickFix:QuickFix {
        public HeizlastQuickFix(string text, string description, Action executeAction, bool isDefaultQuickFix = false) : base(text, description, executeAction, isDefaultQuickFix) {
        }

        public override void SetTargetFromObject(object obj) {
            // not needed, nothing to focus
        }
    }
}
