namespace Talrovel.Core.Hydraulic.Teilstrecken.Exceptions
{
    public partial class InvalidTeilstreckenException
    {
        /// <summary>
        /// True when only the sections of one flow path are to be shown for this error (the
        /// section quick fix of 224 reads it); null leaves that choice to the caller.
        /// </summary>
        public bool? NurTeilstreckenEinesFließwegs { get; set; }
    }
}
