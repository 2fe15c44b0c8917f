/*
 * Serializable record of the open documents, defaulting to an empty array so readers need no null
 * check unless a null is assigned.
 */
using System;

namespace Talrovel.Studio.Engine.DocumentModel
{
    [Serializable]
    public class DocumentInfos
    {
        public string[] OpenDocuments { get; set; } = Array.Empty<string>();
    }
}
