using System;
using System.Linq;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Services.Auslegung;
using Talrovel.Core.Hydraulic.Services.Validation;
using Talrovel.Core.PipeNetwork.Model.Bauteile;

namespace Talrovel.Core.Hydraulic.UI.Common.ViewModels.PropertyGrid.Bauteile
{
    /// <summary>
    /// Regel um Bauteile mit Produkten vorzubelegen und für Bauteile mit Produkten die Zuweisung zu validieren.
    /// </summary>
    public class BauteilProduktVorabZuweisungUndValidierungsRegel
    {
        private readonly BauteilProduktVorabZuweisungsRegel _bauteilProduktVorabZuweisungsRegel;
        private readonly BauteilProduktZugewiesenValidierungsRegel _bauteilProduktZugewiesenValidierungsRegel;
        private readonly Action _zeichnungsErfassungsAnforderung;

        /// <summary>
        /// Konstruktor.
        /// </summary>
        /// <param name="bauteilProduktVorabZuweisungsRegel">Regel zur Vorabzuweisung von Produktdaten für Bauteile übergeben werden.</param>
        /// <param name="bauteilProduktZugewiesenValidierungsRegel">Regel zum Validieren von Produktdaten für Bauteile übergeben werden.</param>
        /// <param name="zeichnungsErfassungsAnforderung">Anforderung nach einer Zeichnungserfassung.</param>
        public BauteilProduktVorabZuweisungUndValidierungsRegel(BauteilProduktVorabZuweisungsRegel bauteilProduktVorabZuweisungsRegel,
            BauteilProduktZugewiesenValidierungsRegel bauteilProduktZugewiesenValidierungsRegel, Action zeichnungsErfassungsAnforderung)
        {
            _bauteilProduktVorabZuweisungsRegel = bauteilProduktVorabZuweisungsRegel;
            _bauteilProduktZugewiesenValidierungsRegel = bauteilProduktZugewiesenValidierungsRegel;
            _zeichnungsErfassungsAnforderung = zeichnungsErfassungsAnforderung;
        }

        /// <summary>
        /// Bestimmt und prüft die Produktzuweisung für das übergebene Bauteil.
        /// </summary>
        /// <param name="bauteil">Bauteil, für welches die Produktzuweise bestimmt und geprüft wird.</param>
        public void BestimmeUndValidiereBauteilProdukt(IBauteilMitFixemProdukt bauteil)
        {
            // The rules take collections, so the single component is wrapped in a one-element
            // array.
            var bauteile = new[] { bauteil };
            // Any pre-assigned product or any validation finding means the drawing changed, so a
            // redraw is requested; || skips validation once the pre-assignment produced something.
            if (_bauteilProduktVorabZuweisungsRegel.BestimmeProdukte(bauteile).Any() ||
                _bauteilProduktZugewiesenValidierungsRegel.ValidiereBauteile(bauteile).Any())
            {
                _zeichnungsErfassungsAnforderung();
            }

        }
    }
}
