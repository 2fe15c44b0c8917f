/*
 * Identifies each finding of the room-book validation; the *_Success ids report that a rule found
 * nothing to object to.
 */
namespace Talrovel.Raumbuch.Validation.Result;

public enum RbValidationResultId
{
    RaumFehltInBerechnung,
    RaumFehltInBerechnung_Success,
    NutzungsartStimmtNichtÜberein,
    NutzungsartStimmtNichtÜberein_Success,
    VerbrühungsschutzWirdNichtÜberprüft,
    VerbraucherProduktFehltInAusstattungsAnforderung,
    VerbraucherProduktFehltInAusstattungsAnforderung_Success,
    KomfortklasseWirdNichtErreicht,
    KomfortklasseWirdNichtErreicht_Success,
    AusstoßzeitWirdÜberschritten,
    AusstoßzeitWirdÜberschritten_Success,
    WasserzählerFehlt,
    WasserzählerFehlt_Success,
    TemperaturPwcImSommerZuGroß,
    TemperaturPwcImSommerZuGroß_Success,
}
