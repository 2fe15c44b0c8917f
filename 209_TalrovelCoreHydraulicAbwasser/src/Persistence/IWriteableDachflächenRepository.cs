/*
 * Write access to the roof-surface list and saving it to a file; DachflächenRepository implements
 * it.
 */
using System.Collections.Generic;

using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    public interface IWriteableDachflächenRepository
    {
        IEnumerable<Dachfläche> Dachflächen { get; set; }

        void Save(string filename);
    }
}
