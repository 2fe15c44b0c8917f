/*
 * Contract for running the design wizard and returning its output.
 */
namespace Talrovel.KTS.AuslegungsWizard.Contracts
{
    public interface IKtsAuslegungsWizard
    {
        #region Methods

        KtsAuslegungsOutput Execute(KtsAuslegungsInput input);

        #endregion Methods
    }
}
