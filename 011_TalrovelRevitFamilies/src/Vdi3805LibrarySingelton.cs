/*
 * The one VDI 3805 library of the plug-in: the catalogue files chosen in the catalogue dialog, read
 * anew by Load (the configuration dialog reloads it after a change of data standard).
 */
using System.Collections.Generic;
using System.IO;
using Talrovel.Revit.Families.Contracts.Interfaces;
using Talrovel.VDI3805;

namespace Talrovel.Revit.Families
{
    public class Vdi3805LibrarySingelton : IVdi3805Library
    {
        public Vdi3805Library Library { get; } = new Vdi3805Library(Path.GetDirectoryName(typeof(Vdi3805LibrarySingelton).Assembly.Location));

        public IList<string> Files { get; } = new List<string>();

        public void Load()
        {
            Library.Clear();
            foreach (string file in Files)
                Library.Load(file);
        }
    }
}
