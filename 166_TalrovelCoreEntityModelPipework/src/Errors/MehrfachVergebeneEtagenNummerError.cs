using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.EntityModel.Enities;
using Talrovel.Messages.Contracts;
using Talrovel.Core.EntityModel.Pipework.Properties;

namespace Talrovel.Core.EntityModel.Pipework.Errors
{
    /// <summary>
    ///     Error, sobald die Etagen-Nummer eines EtagenEntity bereits vergeben ist.
    /// </summary>
    [System.Serializable]
    public class MehrfachVergebeneEtagenNummerError : EntityError
    {
        /// <summary>
        ///     Ctor, mit der Gedanken das nur für ausgewählte Entities der Fehler angezeigt werden soll.
        /// </summary>
        public MehrfachVergebeneEtagenNummerError(string errorMessage, IEnumerable<CadEntity> errorEntities) :
            base(errorMessage, errorEntities.ToArray(), MessageIdString,
                MessageLevel.Error)
        {
            // True marks an error raised through user interaction with selected entities, so it is
            // shown as a hint.
            ManuelleAuswahl = true;
        }

        /// <summary>
        ///     Ctor.
        /// </summary>
        public MehrfachVergebeneEtagenNummerError(string errorMessage, CadEntity errorEntity)
            : base(errorMessage, new[] {errorEntity}, MessageIdString, MessageLevel.Error)
        {
            // Single-entity form used for automatic checks, not for user selection.
            ManuelleAuswahl = false;
        }

        /// <summary>
        /// Public so callers can recognise this error by message id.
        /// </summary>
        public const string MessageIdString = "MSG_MehrfachVergebeneEtagenNummerError";

        /// <summary>
        ///     WEnn true wurde der Fehler von der Benutzerinteraktion ausgelöst. Es handelt sich demnach um einen Hinweis.
        /// </summary>
        public bool ManuelleAuswahl { get; private set; }
    }
}
