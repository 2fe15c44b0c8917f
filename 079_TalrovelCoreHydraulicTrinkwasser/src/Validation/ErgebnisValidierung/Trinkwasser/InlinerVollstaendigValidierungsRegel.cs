/*
 * Reports an error when a circulation circuit contains a relining head piece without a foot piece,
 * or a foot piece without a head piece. Validate picks both kinds out of the circuit's components
 * and emits at most one message, attached to whichever piece is present.
 */
using System.Collections.Generic;
using System.Linq;
using Talrovel.Core.Hydraulic.Fluid.Contracts;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.KomplexeBauteile.Inliner;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Messages.Contracts;
using Talrovel.Messages.Services;
using Talrovel.Common.UiServices.Messages;
using Talrovel.Core.PipeNetwork.Model.Bauteile.Exceptions;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Validation.ErgebnisValidierung.Trinkwasser
{
    /// <summary>
    /// Prüft, ob es zu einem Inliner-Kopfstück auch ein Inliner-Fußstück gibt (und umgekehrt)
    /// </summary>
    public class InlinerVollständigValidierungsRegel : ZirkulationsKreisValidierungsRegel
    {
        #region Construction

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="InlinerVollständigValidierungsRegel"/> Klasse.
        /// </summary>
        public InlinerVollständigValidierungsRegel()
            : base("Unvollständiger Inliner", "Prüft, ob es zu einem Inliner-Kopfstück auch ein Inliner-Fußstück gibt (und umgekehrt).")
        { }

        #endregion Construction

        #region Public Methods and Operators

        /// <summary>
        /// Validiert einen hydraulischen Berechnungskreis.
        /// </summary>
        /// <param name="zirkulationskreis">Der hydraulische Berechnungskreis, der validiert werden soll.</param>
        /// <returns>
        /// Eine Aufzählung von <see cref="IMessage">Nachrichten</see> jeglicher Art, welche bei der Validierung erzeugt wurden.
        /// </returns>
        public override IEnumerable<IMessage> Validate(IZirkulationsKreis zirkulationskreis)
        {
            // ToArray materialises the filtered components once, so the two OfType queries below
            // do not enumerate Bauteile again.
            var inlinerTeile = zirkulationskreis.Bauteile.Where(b => b is InlinerFußBauteil || b is InlinerKopfBauteil).Select(b => b).ToArray();

            // FirstOrDefault returns null when this kind is absent and the first piece of it
            // when the circuit holds one or more of it.
            var fussbauteil = inlinerTeile.OfType<InlinerFußBauteil>().FirstOrDefault();
            var kopfbauteil = inlinerTeile.OfType<InlinerKopfBauteil>().FirstOrDefault();

            // If both pieces are present, or both are absent, nothing is yielded. The two
            // conditions exclude each other, so at most one error is produced.
            if (fussbauteil == null && kopfbauteil != null)
            {
                var text = DitaTextFactory.InlinerFussbauteilFehlt();
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(kopfbauteil, text), MessageLevel.Error);
            }

            // This is the mirror case: the error names the foot piece, because it is the only
            // piece of the pair that exists.
            if (fussbauteil != null && kopfbauteil == null)
            {
                var text = DitaTextFactory.InlinerKopfbauteilFehlt();
                yield return MessageFactory.CreateMessage(new InvalidBauteilException(fussbauteil, text), MessageLevel.Error);
            }
        }

        #endregion Public Methods and Operators
    }
}
