/*
 * Holds a BlattNummer and an array of text lines, and the Serializable attribute lets an instance
 * be serialized as one object.
 */
using System;

namespace Talrovel.VDI3805.Records
{
    [Serializable]
    internal class Vdi3805ClipboardRecord
    {
        public int BlattNummer
        {
            get;
            set;
        }

        public string[] Lines
        {
            get;
            set;
        }
    }
}
