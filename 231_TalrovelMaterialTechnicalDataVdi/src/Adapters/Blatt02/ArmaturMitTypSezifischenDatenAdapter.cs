/*
 * Base for valve adapters whose characteristic curves come from type-specific subrecords.
 * Subclasses supply GetKennlinienPunkte. IsMatchingBauteilDaten uses those points to decide
 * whether a component record can be presented by this adapter at all. Inlet and outlet connection
 * geometry are created on first access and cached per instance.
 */
using Talrovel.Common.Domaintypes;
using System.Linq;
using Talrovel.VDI3805.Blatt02.Records;
using Talrovel.VDI3805.Blatt02;
using Talrovel.Material.TechnicalData.RohreFormstücke;
using Talrovel.Material.TechnicalData.Anschlüsse;
using Talrovel.Material.Articles;

namespace Talrovel.Material.TechnicalData.Vdi3805Provider.Adapters.Blatt02
{
    public abstract class ArmaturMitTypSezifischenDatenAdapter : HeizungsArmaturAdapterBase, IProduktMitEinUndAusgang
    {
        private IGeometrieAnschlussDaten _eingang;
        private IGeometrieAnschlussDaten _ausgang;
        protected ArmaturMitTypSezifischenDatenAdapter(DatanormLink datanormLink, ArmaturenGrunddaten bauteildaten) : base(datanormLink, bauteildaten)
        {
        }

        /// <summary>
        /// Returns the curve points recorded for the given control difference; null asks for points
        /// recorded without one.
        /// </summary>
        protected abstract KennlinienPunkt[] GetKennlinienPunkte(ArmaturenGrunddaten armaturenGrunddaten, double? regelDifferenz = default);

        /// <summary>
        /// Returns every subrecord of the requested type, in record order; the array is empty when
        /// there are none.
        /// </summary>
        protected virtual TTypspezifischeDaten[] GetTypspezifischeDatens<TTypspezifischeDaten>(ArmaturenGrunddaten armaturenGrunddaten)
        {
            var typspezifischeDatens = armaturenGrunddaten.SubRecords.OfType<TTypspezifischeDaten>().ToArray();
            return typspezifischeDatens;
        }

        /// <summary>
        /// Immersion sensor sleeves match when they have points without a control difference. Every
        /// other valve type must have points for 1 K or for 2 K.
        /// </summary>
        public override bool IsMatchingBauteilDaten(ArmaturenGrunddaten armaturenGrunddaten)
            => (armaturenGrunddaten.ArmaturentypEnum == ArmaturenType.ThermoTauchsensorhuelse)
                    ? GetKennlinienPunkte(armaturenGrunddaten).Any()
                    : GetKennlinienPunkte(armaturenGrunddaten, 1).Any() || GetKennlinienPunkte(armaturenGrunddaten, 2).Any();


        public Material.TechnicalData.RohreFormstücke.IGeometrieAnschlussDaten Eingang =>
            this._eingang ?? (this._eingang = this.TryCreateGeometrieAnschlussDatenAdapter(AnschlussFunktion.E));

        public Material.TechnicalData.RohreFormstücke.IGeometrieAnschlussDaten Ausgang =>
            this._ausgang ?? (this._ausgang = this.TryCreateGeometrieAnschlussDatenAdapter(AnschlussFunktion.A));
    }
}
