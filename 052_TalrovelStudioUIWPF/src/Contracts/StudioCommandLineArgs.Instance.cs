using System;
using System.Linq;

namespace Talrovel.Studio.UI.WPF.Contracts
{
    internal partial class StudioCommandLineArgs
    {
        /// <summary>
        /// The studio's own command line (the program name left out), parsed on first use.
        /// </summary>
        public static StudioCommandLineArgs CommandLineArgs { get; } = Parse<StudioCommandLineArgs>(Environment.GetCommandLineArgs().Skip(1));
    }
}
