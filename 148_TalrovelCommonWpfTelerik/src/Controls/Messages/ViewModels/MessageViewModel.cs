/*
 * Wraps one message for the grid. Each quick fix gets a QuickFixExecutor whose callback reports
 * this row, and the text is split into main text and a trailing bracketed norm reference, which
 * appear in separate columns.
 */
using Talrovel.Common.QuickFixes;
using Talrovel.Messages.Contracts;
using SortableMessage = Talrovel.Common.UiServices.Messages.SortableMessage;
using Talrovel.Messages.Services;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;

namespace Talrovel.Common.WpfTelerik.Controls.Messages.ViewModels
{
    [DebuggerDisplay("{Message}")]
    public class MessageViewModel: SortableMessage
    {
        public IEnumerable<QuickFixExecutor> QuickFixes { get; }
        public MessageViewModel(IMessage message, IEnumerable<IQuickFix> quickFixes, IMessageGroup messageGroup,int sortKey, Action<MessageViewModel> prepareQuickFixExecution) : base(message, messageGroup, sortKey)
        {
            // ToArray creates the executors once, each holding a reference back to this row.
            QuickFixes = quickFixes.Select(qf => new QuickFixExecutor(qf, message, _ => prepareQuickFixExecution.Invoke(this))).ToArray();
        }

        public string NormVerweis
        {
            get
            {
                // Only text ending in "]" has a reference, which runs from the last "[" to the
                // end: "Too high [A 1]" gives "[A 1]", while "x]" gives null.
                if (!Message.Text.EndsWith("]"))
                {
                    return null;
                }
                var from = Message.Text.LastIndexOf("[", StringComparison.Ordinal);
                if (from < 0)
                {
                    return null;
                }
                return Message.Text.Substring(from);
            }
        }

        public string TextOhneNormVerweis
        {
            get
            {
                var normVerweis = NormVerweis;
                if (normVerweis == null)
                {
                    return Message.Text;
                }
                // Cuts at the last occurrence of the reference and keeps the space before it, so
                // "Too high [A 1]" gives "Too high ".
                var until = Message.Text.LastIndexOf(normVerweis, StringComparison.Ordinal);
                return Message.Text.Substring(0, until);
            }
        }
    }
}
