/*
 * Abstract roof drain that builds on Entwässerungsablauf and ties a roof-drain product into the
 * hydraulic model. Setting the product copies its connection geometry onto the single connection.
 * The product also supplies the backwater height for the target discharge and the minimum
 * connection size. Pressure loss always uses a fixed zeta value, and the component reports a
 * length that depends on the outlet type and on the drain height in the subclass-supplied
 * DachablaufMerkmale. StauhöheNormal is set from outside and only feeds the material list.
 */
using System;
using System.Collections.Generic;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Common.Domaintypes.Thermodynamik;
using Talrovel.Common.Physics.Fluids;
using Talrovel.Common.Physics.Hydraulics;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Extensions;
using Talrovel.Core.Hydraulic.Bauteile.Einbauteile;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using Talrovel.Material.TechnicalData.Dachabläufe;
using Talrovel.Material.TechnicalData.RohreFormstücke;
// ReSharper disable InheritdocConsiderUsage

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile
{
    [Serializable]
    public abstract class DachEntwässerungsObjekt
        : Entwässerungsablauf,
            IBauteilMitFixemProdukt,
            IEinzelWiderstandMitZetaWert,
            IMaterialListenWithAdditionalDynamicProperties,
            IBauteilMitLänge,
            IHatEntwässerungsflächenbezeichnung
    {
        /// <summary>
        /// The single zeta value used by GetZetaWert for every flow direction.
        /// </summary>
        public static readonly ZetaWert ZetaWertLautNormDin1986_100 = new ZetaWert(1);

        public abstract DachablaufMerkmale DachablaufMerkmale { get; }

        public string Entwässerungsflächenbezeichnung
        {
            get => Merkmale.Entwässerungsflächenbezeichnung;
            set => Merkmale.Entwässerungsflächenbezeichnung = value;
        }

        public bool IstFreiflächenBauteil => false;

        /// <summary>
        /// The cast throws InvalidCastException if the stored product does not implement
        /// IDachablauf, and it yields null when no product is set.
        /// </summary>
        public new IDachablauf Produkt => (IDachablauf)base.Produkt;

        /// <summary>
        /// The base call runs first so that Produkt already returns the new product; with a null
        /// product the connection geometry is reset to null.
        /// </summary>
        public override void SetProdukt(IProdukt produkt)
        {
            base.SetProdukt(produkt);
            Anschluss1.GeometrieDaten = Produkt?.Anschluss;
        }

        /// <summary>
        /// Without a product the minimum size falls back to 50.
        /// </summary>
        public override int MindestAnschlussNennweite => Convert.ToInt32(
            Produkt?.Anschluss.MinimalerVerbindungsdurchmesserInMillimeter ?? 50);

        /// <summary>
        /// Virtual; by default the backwater height is the target backwater height.
        /// </summary>
        public virtual Länge? TryGetStauhöhe()
        {
            return TryGetSollStauhöhe();
        }

        /// <summary>
        /// Returns null when no product is set. RegenwasserSollAbfluss may itself be null, and the
        /// product receives it as it is.
        /// </summary>
        public Länge? TryGetSollStauhöhe()
        {
            return Produkt?.TryGetStauhöhe(RegenwasserSollAbfluss);
        }

        public DruckVerlust BerechneDruckverlust(
            IFluid fluid,
            Volumenstrom auslegungsVolumenstrom,
            Temperatur temperatur,
            Durchmesser innenDurchMesser,
            Fließrichtung teilstreckenFließrichtung)
        {
            // The loss is derived from the zeta value, from the flow velocity of the design volume
            // flow through the inner cross-section, and from the fluid density at the given
            // temperature.
            var zetaWert = GetZetaWert(teilstreckenFließrichtung);
            if (zetaWert == ZetaWert.Zero)
            {
                return DruckVerlust.Zero;
            }

            var dichte = fluid.GetDichte(temperatur);
            var stroemungsGeschwindigkeit = auslegungsVolumenstrom.GetStrömungsGeschwindigkeit(innenDurchMesser.Querschnitt);

            return HydraulicCalculator.BerechneDruckverlust(zetaWert, stroemungsGeschwindigkeit, dichte);
        }

        /// <summary>
        /// Ignores the flow direction and always returns a zeta value of 1.
        /// </summary>
        public ZetaWert GetZetaWert(Fließrichtung teilstreckenFließrichtung)
        {
            return ZetaWertLautNormDin1986_100;
        }

        /// <summary>
        /// Set from outside; while it is null, nothing is added to the material-list properties.
        /// </summary>
        public Länge? StauhöheNormal { get; set; }

        /// <summary>
        /// Writes the value in whole millimetres, so 0.0424 m becomes "42". Dictionary.Add throws
        /// if the key is already present, so this must run at most once per dictionary.
        /// </summary>
        public virtual void AddDynamicPropertiesFürBauteil(Teilstrecke teilstrecke, Dictionary<string, string> dynamicProperties)
        {
            if (StauhöheNormal == null)
            {
                return;
            }

            dynamicProperties.Add("StauhöheNormal", $"{StauhöheNormal.Value.InMilliMeter:F0}");
        }

        /// <inheritdoc />
        public Länge Länge => Produkt?.AbflussStutzenAusführung != AbflussStutzenAusführung.Ausschnitt
                                  ? Länge.Zero
                                  : Länge.FromMeter(DachablaufMerkmale.GetHöheDachablauf().InMeter * -1);
    }
}
