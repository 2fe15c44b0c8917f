/*
 * Extends the shared command-line arguments with studio options, each bound by a GetOpt attribute
 * to a long name and, for TIMELOG only, also to the short name 't'.
 */
using Talrovel.Common.CommandLine;
using De.Hochstaetter.CommandLine.Attributes;

namespace Talrovel.Studio.UI.WPF.Contracts
{
    internal partial class StudioCommandLineArgs : CommandLineArgs
    {
        [GetOpt(LongName = "TIMELOG", ShortName = 't', HasArgument = false, Help = "Optional: aktiviert das Logging von Progress-Aktivitäten")]
        public bool UseTimeLog { get; set; }

        /// <summary>
        /// Port and ParentProcessId are nullable ints, so each stays null unless its option
        /// supplies a value.
        /// </summary>
        [GetOpt(LongName = "port", HasArgument = true, Help = "Option wird bei manchen Unit Tests gesetzt")]
        public int? Port { get; set; }

        [GetOpt(LongName = "endpoint", HasArgument = true, Help = "Option wird bei manchen Unit Tests gesetzt")]
        public string EndPoint { get; set; }

        [GetOpt(LongName = "role", HasArgument = true, Help = "Option wird bei manchen Unit Tests gesetzt")]
        public string Role { get; set; }

        [GetOpt(LongName = "parentprocessid", HasArgument = true, Help = "Option wird bei manchen Unit Tests gesetzt")]
        public int? ParentProcessId { get; set; }

        /// <summary>
        /// Unlike TIMELOG, this bool option is declared to take an argument.
        /// </summary>
        [GetOpt(LongName = "telemetryoptedin", HasArgument = true, Help = "Option wird bei manchen Unit Tests gesetzt")]
        public bool Telemetryoptedin { get; set; }
    }
}
