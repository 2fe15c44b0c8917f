/*
 * Holds roof areas and open areas as settable sequences and writes them to a file named by the
 * caller.
 */
using System.Collections.Generic;
using Talrovel.Core.Hydraulic.Abwasser.Model;

namespace Talrovel.Core.Hydraulic.Abwasser.Persistence
{
    public interface IWriteableEntwässserungsflächenRepository
    {
        IEnumerable<Dachfläche> Dachflächen { get; set; }
        IEnumerable<Freifläche> Freiflächen { get; set; }

        void Save(string filename);
    }
}
