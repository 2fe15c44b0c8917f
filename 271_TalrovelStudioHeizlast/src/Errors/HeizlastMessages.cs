/*
 * Message types for heat-load errors and hints. HeizflaechenZuordnungsError keeps a snapshot of
 * heating-surface numbers. SimpleHeizlastMessage can be built from an IMsg by mapping its type to
 * a MessageLevel. HeizlastMessage extends it with selected CAD objects, which it stores in
 * serializable form, converts back on every read and exposes as distinct object ids through
 * GetHandles.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Talrovel.Common.Exceptions;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Core.EntityModel.Heating.Heizflaechen;
using Talrovel.Core.EntityModel.Heating.Logic;
using Talrovel.Interface.Global;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Teigha.Geometry;

namespace Talrovel.Studio.Heizlast.Errors
{
    [Serializable]
    public class HeizflaechenZuordnungsError : Message
    {
        public HeizflächenNummerMitDocumentGuid[] HeizflaechenNummern { get; }

        public HeizflaechenZuordnungsError(string errorMessage, string messageId, IEnumerable<HeizflächenNummerMitDocumentGuid> heizflaechenNummern)
            : base(errorMessage, messageId, MessageLevel.Error)
        {
            // Copied into an array so the error holds a fixed snapshot and does not re-enumerate
            // the caller's sequence later.
            HeizflaechenNummern = heizflaechenNummern.ToArray();
        }
    }

    [Serializable]
    public class HeizlastMessage : SimpleHeizlastMessage, IHasCadHandles
    {
        /// <summary>
        /// Stays null when a constructor without selected objects is used; SelectedObjects then
        /// yields an empty array.
        /// </summary>
        private readonly SerializableTalrovelSelectedObject[] _serializableTalrovelSelectedObjects;

        /// <summary>
        /// Converts on each access, so every read builds a fresh array of new objects.
        /// </summary>
        public TalrovelSelectedObject[] SelectedObjects => (_serializableTalrovelSelectedObjects ?? Array.Empty<SerializableTalrovelSelectedObject>())
            .Select(obj => obj.AsTalrovelSelectedObject())
            .ToArray();

        public HeizlastMessage(string text, string messageId, MessageLevel level)
            : base(text, messageId, level)
        { }

        public HeizlastMessage(string text, string messageId, MessageLevel level, IEnumerable<TalrovelSelectedObject> selectedObjects)
            : this(text, messageId, level)
        {
            _serializableTalrovelSelectedObjects = selectedObjects
                .Select(obj => obj.AsSerializableTalrovelSelectedObject())
                .ToArray();
        }

        /// <summary>
        /// Chains to the selected-objects constructor, so the IMsg's affected objects become the
        /// selected objects and its type picks the level.
        /// </summary>
        public HeizlastMessage(string messageId, IMsg ditaText)
            : this(ditaText.Text, messageId, ConvertMessageLevel(ditaText), ditaText.AffectedObjects.ToArray())
        { }

        public HeizlastMessage(string text, string messageId, MessageLevel level, string handle)
            : this(text, messageId, level, new[]
            {
                new TalrovelSelectedObject(SelectionType.Object, handle, 0, 0, 0, SelectionState.Selected)
            })
        { }

        /// <summary>
        /// Parses each selected object's ID as an object link and keeps its ObjectId; equal
        /// ObjectIds from different documents collapse into one string.
        /// </summary>
        public virtual IEnumerable<string> GetHandles() => SelectedObjects.Select(o => ObjectLink.CreateObjectLink(o.ID).ObjectId).Distinct();
    }

    [Serializable]
    public class SimpleHeizlastMessage : Message
    {
        public SimpleHeizlastMessage(string message, string messageId, MessageLevel level)
            : base(message, messageId, level)
        { }

        public SimpleHeizlastMessage(Exception exception, string messageId, MessageLevel level)
            : base(exception, messageId, level)
        { }

        public SimpleHeizlastMessage(Talrovel.Messages.Contracts.DitaText ditaText, MessageLevel level)
            : base(ditaText, level)
        { }

        public SimpleHeizlastMessage(string messageId, IMsg ditaText)
            : this(ditaText.Text, messageId, ConvertMessageLevel(ditaText))
        { }

        internal static MessageLevel ConvertMessageLevel(IMsg msg)
        {
            switch (msg.Type)
            {
                case MsgTypes.Error:
                    return MessageLevel.Error;
                case MsgTypes.Hint:
                    return MessageLevel.Information;
                case MsgTypes.Warning:
                    return MessageLevel.Warning;
                default:
                    // Unknown types fall back to Information, the same level as Hint.
                    return MessageLevel.Information;
            }
        }
    }
}
