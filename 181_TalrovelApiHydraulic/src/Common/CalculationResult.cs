/*
 * Bundles the output of one calculation: sections, flow paths, components, drainage areas,
 * messages and a user data string.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Common.Components.Allgemein;


namespace Talrovel.Api.Hydraulic.Common
{
    [Serializable]
    [DebuggerDisplay(
        "Result:  #c={Components.Length}, #s={Sections.Length}, #fp={Flowpaths.Length} #ar={Areas.Length}")]
    public sealed class CalculationResult
    {
        /// <summary>
        /// The arrays are stored as given, not copied, so later changes by the caller show through;
        /// ToString and the debugger display read each Length and need every array non-null.
        /// </summary>
        public CalculationResult(Section[] sections, Flowpath[] flowpaths, Component[] components, Area[] areas,
                                 Message[] messages, string userData)
        {
            Sections = sections;
            Flowpaths = flowpaths;
            Components = components;
            Areas = areas;
            Messages = messages;
            UserData = userData;
        }

        public Component[] Components { get; }

        public Flowpath[] Flowpaths { get; }

        public Message[] Messages { get; }

        public string UserData { get; }

        public Section[] Sections { get; }
        public Area[] Areas { get; }

        public override string ToString()
        {
            return $"{GetType().Name}: {Flowpaths.Length} Flowpaths, {Sections.Length} Sections, {Components.Length} Components, {Areas.Length} Areas, {Messages.Length} Messages";
        }
    }
}
