/*
 * Checks a component's control type (Regelungstyp) against the types its product allows.
 * Components without product-dependent control types accept any type.
 */
using System.Linq;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile;

namespace Talrovel.Core.Hydraulic.Trinkwasser.Services.Extensions
{
    public static class BauteilMitRegelungsMerkmalenExtensions
    {
        /// <summary>
        /// Gibt den gesetzten Regelungstyp zurück bzw den Regelungstyp zurück der zurück gegeben werden soll.
        /// Sollte der gesetze / zurück zu gebende RegelungsTyp nicht dem Bauteil genügen, so wir der RegelungsTyp des Bauteils
        /// (ErlaubteRegelungsTypen.First()) zurück gegeben.
        /// </summary>
        /// <param name="regelung">Der Regelungstyp der ggf zurück gegeben werden soll.</param>
        public static string GetZulässigeRegelungOderDefault(
            this IBauteilMitRegelungsMerkmalen bauteilMitRegelungsMerkmalen, string regelung)
        {
            var regelungsMerkmale = bauteilMitRegelungsMerkmalen.GetRegelungsMerkmale();
            // A null request falls back to the component's default control type.
            var regelungsTyp = regelung ?? regelungsMerkmale.RegelungsTypDefault;

            // Only components whose product restricts the control types are checked. All other
            // components keep the requested or default type unchanged.
            if (bauteilMitRegelungsMerkmalen is IBauteilMitProduktAbhängigemRegelungsTyp bauteilMitProduktRegelungsTyp)
            {
                // A null list means the product sets no restriction, so the type is kept.
                var erlaubteRegelungsTypen = bauteilMitProduktRegelungsTyp.TryGetErlaubteRegelungsTypen()?.ToArray();
                if (erlaubteRegelungsTypen != null && !erlaubteRegelungsTypen.Contains(regelungsTyp))
                {
                    // Falls back to the first allowed type. For example, a request of "X" with
                    // allowed types ["A","B"] yields "A". A non-null but empty list makes First()
                    // throw.
                    regelungsTyp = erlaubteRegelungsTypen.First();
                }
            }

            return regelungsTyp;
        }

        /// <summary>
        /// Überprüft ob gesetzten RegelungsTyp des Bauteils erlaubt ist.
        /// </summary>
        public static bool HatZulässigenRegelungsTyp(this IBauteilMitRegelungsMerkmalen bauteilMitRegelungsMerkmalen)
        {
            // Components without product-dependent control types are always reported as valid.
            if (bauteilMitRegelungsMerkmalen is IBauteilMitProduktAbhängigemRegelungsTyp bauteilMitProduktRegelungsTyp)
            {
                // The currently set type is checked as it is. Unlike
                // GetZulässigeRegelungOderDefault, a null type is not replaced by the default.
                var regelungsTyp = bauteilMitRegelungsMerkmalen.GetRegelungsMerkmale().RegelungsTyp;
                var erlaubteRegelungsTypen = bauteilMitProduktRegelungsTyp.TryGetErlaubteRegelungsTypen()?.ToArray();
                if (erlaubteRegelungsTypen != null && !erlaubteRegelungsTypen.Contains(regelungsTyp))
                {
                    return false;
                }

            }

            return true;
        }
    }
}
