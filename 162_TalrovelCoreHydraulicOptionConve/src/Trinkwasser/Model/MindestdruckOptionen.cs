/*
 * Minimum-pressure settings: the highest allowed static pressure, the minimum supply pressure,
 * whether that minimum is derived under pressure-boosting rules, and a flat pressure loss for
 * in-line components. The constructor sets defaults of 5000 hPa and 500 hPa, and OnDeserialize
 * restores the 500 hPa component loss when loaded data hold zero. Setters only store the value;
 * none of them raises change notifications in this class.
 */
using System;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Core.Hydraulic.OptionConverter.Shared;
using Talrovel.Core.PinkPersistence;

namespace Talrovel.Core.Hydraulic.OptionConverter.Trinkwasser.Model
{
    /// <summary>
    ///     Optionen zur Ermittlung des Mindestdrucks
    /// </summary>
    [Serializable]
    public class MindestdruckOptionen : ServiceRuleOptions, IDeserializable
    {
        private Druck _maximalerRuheDruck;
        private Druck _mindestVersorgungsDruck;
        private bool _mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
        private Druck _druckverlustDurchTeilstreckenbauteile;

        public MindestdruckOptionen()
        {
            // MindestVersorgungsDruck and the boosting flag get no value here, so they keep their
            // field defaults until they are set.
            MaximalerRuheDruck = Druck.FromHPa(5000);
            // This matches the value that OnDeserialize restores, so new and reloaded objects
            // agree.
            DruckverlustDurchTeilstreckenbauteile = Druck.FromHPa(500);
        }

        /// <summary>
        ///     Maximaler Ruhedruck, welcher von der entnahmewirksamen Fließstrecke bis zu einem Entnahmeventil anliegen darf.
        /// </summary>
        public Druck MaximalerRuheDruck
        {
            get => _maximalerRuheDruck;
            set
            {
                // The equality check only skips storing an identical value; since nothing is
                // notified, the effect is the same as a plain assignment.
                if (_maximalerRuheDruck == value)
                {
                    return;
                }

                _maximalerRuheDruck = value;
            }
        }

        /// <summary>
        ///     Nach DIN 1988-300:2011-11- 7.2.3 Anmerkung 3 beträgt der max. Versorgungsdruck
        ///     <b>p = pVE (Anschlussdruck) + pWVA (Geodätische Höhe) − pRV (Druckverlust Wasserzähler)</b>.
        ///     Ist diese Option aktiviert, so wird der Mindestversorgungsdruck an der Übergabestelle ermittelt, falls
        ///     als Enddruck an verschiedenen Übergabestelle eine Druckerhöhungsanlage geplant ist.
        /// </summary>
        public bool MindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln
        {
            get => _mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln;
            set
            {
                if (_mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln == value)
                {
                    return;
                }

                _mindestversorgungsdruckNachRegelnDerDruckerhöhungErmitteln = value;
            }
        }

        /// <summary>
        ///     Nach DIN 1988-300:2011-11- 7.2.3 Anmerkung 3 beträgt der min. Versorgungsdruck
        ///     <b>
        ///         p = pVE (Anschlussdruck) + pWVA (Geodätische Höhe) − pRV (Druckverlust Wasserzähler) −(Verringerung)
        ///         durch Pumpeneinfluss
        ///     </b>
        /// </summary>
        public Druck MindestVersorgungsDruck
        {
            get => _mindestVersorgungsDruck;
            set
            {
                if (_mindestVersorgungsDruck == value)
                {
                    return;
                }

                _mindestVersorgungsDruck = value;
            }
        }

        /// <summary>
        ///     Druckverlust durch Teilstreckenbauteile wie z.B Formteile, Mengenregelventile, Doppelschieber, Membran-Entlüfter,
        ///     Schmutzfänger/Filter, Absperrschieber oder Rückflussverhinderer.
        ///     Bei der Berechnung des erforderlichen Druckes in der Übergabestelle der TW-Installation in Hochhaus wird dieser
        ///     zusätzlich zum R-Wert berücksichtigt.
        /// </summary>
        public Druck DruckverlustDurchTeilstreckenbauteile
        {
            get => _druckverlustDurchTeilstreckenbauteile;
            set
            {
                if (_druckverlustDurchTeilstreckenbauteile == value)
                {
                    return;
                }

                _druckverlustDurchTeilstreckenbauteile = value;
            }
        }

        /// <inheritdoc />
        public void OnDeserialize()
        {
            // A stored zero counts as "never set" and is replaced by 500 hPa, so zero cannot be
            // kept across loading: 0 hPa loads back as 500 hPa, while 300 hPa stays 300 hPa.
            if (DruckverlustDurchTeilstreckenbauteile == Druck.Zero)
            {
                DruckverlustDurchTeilstreckenbauteile = Druck.FromHPa(500);
            }
        }
    }
}
