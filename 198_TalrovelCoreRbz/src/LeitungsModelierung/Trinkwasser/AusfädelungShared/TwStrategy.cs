/*
 * Common base for the drinking-water strategies. It owns a Messages list that derived code fills
 * and the caller reads after a run, requires a pipe layer, and offers two helpers: one detects
 * missing path points and one drops messages that repeat a component handle.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Rbz.Configuration;
using Talrovel.Core.Rbz.LeitungsModelierung.Shared;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Ergebnisse;
using Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.Helpers;
using Talrovel.Core.Rbz.RaumErfassung.RbzComponents;

namespace Talrovel.Core.Rbz.LeitungsModelierung.Trinkwasser.AusfädelungShared;

public abstract class TwStrategy
{
    protected TwStrategy()
    {
        Messages = new List<RbzMessage>();
    }
    public List<RbzMessage> Messages { get; }

    /// <summary>
    /// True when any argument is null; an empty argument list gives false.
    /// </summary>
    protected bool HasInvalidPathPoints(params CntPathPoint[] pathPoints)
    {
        return pathPoints.Any(p => p == null);
    }

    /// <summary>
    /// Walks the messages in list order and drops a message as soon as one of its handles was
    /// already seen. Handles recorded before that point stay recorded. Example: A{h1}, B{h2,h1},
    /// C{h2}: A is kept, B records h2 and is then dropped on h1, and C is dropped on h2. Except
    /// also removes repeated equal messages.
    /// </summary>
    protected IEnumerable<RbzMessage> DistinctMessagesByHandle(List<RbzMessage> messages)
    {
        var seen = new HashSet<string>();
        var messagesToRemove = new List<RbzMessage>();

        foreach (var message in messages)
        {
            foreach (var handle in message.Handles)
            {
                if (seen.Contains(handle))
                {
                    messagesToRemove.Add(message);
                    break;
                }

                seen.Add(handle);
            }
        }

        return messages.Except(messagesToRemove);
    }
    
    public abstract string PipeLayer { get; }
}
