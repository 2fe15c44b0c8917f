/*
 * Wraps a string as a section identifier, the key that GetSectionsDictionary uses to link flow
 * paths to their sections.
 */
using System;
using System.Diagnostics;
using Talrovel.Api.Hydraulic.Utility;

namespace Talrovel.Api.Hydraulic.Identifiers;

[Serializable]
[DebuggerDisplay("Section {Value}")]
public sealed class SectionId : StrongType<string>
{
    public SectionId(string value) : base(value)
    {
    }
}
