/*
 * Reports a circulation section chain that could not be resolved to the cold-water cooler. Each
 * new instance extends the chain of the previous instance, so the error lists the whole path.
 */
using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Services.Extensions;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.Hydraulic.Teilstrecken.Exceptions;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Exceptions
{
    /// <summary>
    /// Wird eine nicht aufgelöste ZirkulationsTeilstreckenkette gefunden, tritt die folgende Exception auf. 
    /// Eine ZirkulationsTeilstreckenkette von einem ZirkulationsStartBauteil (PWC KühlerOutlet (Start Kaltwasser Zirkulationsanlage)) zu einem anderen ZirkulationsStartBauteil 
    /// (PWC KühlerInlet (Start Warmwasser Zirkulationsanlage))
    /// </summary>
    [Serializable]
    public class InvalidKaltwasserZirkulationsTeilstreckenkette : InvalidTeilstreckenException
    {
        /// <summary>
        /// Builds the section list as the previous exception's sections followed by the new
        /// section, with null starting a fresh chain. For example, a previous chain [A, B] plus
        /// section C gives [A, B, C]. The message is always the same.
        /// </summary>
        public InvalidKaltwasserZirkulationsTeilstreckenkette(Teilstrecke teilstrecke, InvalidKaltwasserZirkulationsTeilstreckenkette vorherigeException) : base(
            (vorherigeException?.Teilstrecken ?? Array.Empty<Teilstrecke>()).Concat(new[] { teilstrecke }), DitaTextFactory.TW_KeineVerbindungZuPwcKuehler())
        { }
    }
}
