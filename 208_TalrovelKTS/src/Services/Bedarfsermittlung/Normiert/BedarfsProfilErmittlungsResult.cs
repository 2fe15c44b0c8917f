/*
 * Outcome of a profile lookup: the chosen reference profile, or null with a message; success
 * carries an empty message.
 */
using Talrovel.KTS.Model.BedarfsProfile;

namespace Talrovel.KTS.Services.Bedarfsermittlung.Normiert
{
    public class BedarfsProfilErmittlungsResult
    {
        public BedarfsProfilErmittlungsResult(ReferenzProfil bedarfsProfil, string error)
        {
            BedarfsProfil = bedarfsProfil;
            Error = error;
        }

        public ReferenzProfil BedarfsProfil { get; }

        public string Error { get; }
    }
}
