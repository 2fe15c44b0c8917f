/*
 * Declares lookups that return arrays of reference building types, available reference profiles
 * and available special profiles.
 */
using Talrovel.KTS.Contracts.Options.Model.BedarfsProfile;

namespace Talrovel.KTS.Contracts
{
    public interface IKtsData
    {
        ReferenzGebäudeTyp[] GetReferenzGebäudeTypen();
        ReferenzProfil [] GetVerfügbareReferenzProfile();

        SonderProfil[] GetVerfügbareSonderProfile();
    }
}
