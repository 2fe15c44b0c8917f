using Talrovel.Common.Installation;
using Talrovel.Core.Hydraulic.Contracts.Optionen.Immutable;
using Talrovel.Core.Hydraulic.Services.GewerkModel;
using Talrovel.Core.IronPersistence.Mapper;

namespace Talrovel.Core.Dpni.Implementation.Shared
{
    /// <summary>
    ///     DPNI-Gewerk mit eigenen Optionen: Laden, Speichern und Standardwerte der Optionen, und die aktiven
    ///     Produktfolgen, die aus den Optionen folgen.
    /// </summary>
    /// <typeparam name="TOptions">Die Optionen des Gewerks.</typeparam>
    public abstract class DpniCalculationBaseWithOptions<TOptions> : DpniCalculationBase where TOptions : Optionen
    {
        protected DpniCalculationBaseWithOptions(Gewerk gewerk, IIronMapper mapper, DpniProductData dpniProductData,
            string programDataPath, string applicationDirectory, LicenseMode licenseMode)
            : base(gewerk, mapper, dpniProductData, programDataPath, applicationDirectory, licenseMode)
        {
            AktiveProduktfolgenRepository = new AktiveProduktfolgenRepository<TOptions>(this);
        }

        /// <summary>Die aktiven Produktfolgen der aktuellen Optionen; <see cref="SetOptions"/> aktualisiert sie.</summary>
        public AktiveProduktfolgenRepository<TOptions> AktiveProduktfolgenRepository { get; }

        public abstract TOptions GetOptions();

        public abstract TOptions GetDefaultOptionen();

        public abstract void SetOptions(TOptions options);

        /// <summary>
        ///     Geänderte Optionen machen das Ergebnis ungültig; wer Optionen ändert, ruft dies danach auf.
        /// </summary>
        public virtual void OnOptionsChanged()
        {
            ResetEvaluation();
        }
    }
}
