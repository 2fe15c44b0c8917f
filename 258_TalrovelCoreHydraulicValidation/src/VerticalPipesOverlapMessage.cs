/*
 * Message holding the handles of the pipes it concerns. A collision carries two, with the pipe it
 * is keyed on first; the success message carries none.
 */
using System;
using Talrovel.Common.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using DitaText = Talrovel.Common.Exceptions.DitaText;

namespace Talrovel.Core.Hydraulic.Validation;

[Serializable]
public sealed class VerticalPipesOverlapMessage : Message
{
    public string[] CadHandles { get; }

    public VerticalPipesOverlapMessage(DitaText text,
                                       MessageLevel messageLevel,
                                       string[] cadHandles)
        : base(text.Text, text.MessageId, messageLevel)
    {
        CadHandles = cadHandles;
    }
}
