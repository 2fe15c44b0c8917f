/*
 * Holds one storey's fixed dimensions, reference flag, order number and name, all set once in the
 * constructor. It also holds a link to the previous storey, two offsets and a level-marker height,
 * which change only through their setter methods. Calling SetPrevEtage on each storey with its
 * predecessor lets the storeys form a chain.
 */
namespace Talrovel.Core.EntityModel.Pipework.Services.EtagenGenerator
{
    public class EtagenInfo
    {
        public EtagenInfo(double fussbodenAufbauHöhe, double geschossHöhe, double deckenStarke, bool istBezugsGeschoss, int geschossOrderNumber, string geschossBezeichnung)
        {
            FussbodenAufbauHöhe = fussbodenAufbauHöhe;
            GeschossHöhe = geschossHöhe;
            DeckenStarke = deckenStarke;
            IstBezugsGeschoss = istBezugsGeschoss;
            GeschossOrderNumber = geschossOrderNumber;
            GeschossBezeichnung = geschossBezeichnung;
        }

        public double FussbodenAufbauHöhe { get; }
        public double GeschossHöhe { get; }
        public double DeckenStarke { get; }
        public double HöhenKotenHöhe { get; private set; }
        /// <summary>
        /// Stays null until SetPrevEtage is called, and the setter stores whatever is passed,
        /// including null.
        /// </summary>
        public EtagenInfo PrevEtage { get; private set; }
        public bool IstBezugsGeschoss { get; }
        public double OffSetIn { get; private set; }
        public double OffSetOut { get; private set; }
        public int GeschossOrderNumber { get; }
        public string GeschossBezeichnung { get; }

        public void SetPrevEtage(EtagenInfo prevEtage)
        {
            PrevEtage = prevEtage;
        }

        public void SetOffSetIn(double offSetIn)
        {
            OffSetIn = offSetIn;
        }

        public void SetOffSetOut(double offSetOut)
        {
            OffSetOut = offSetOut;
        }

        public void SetHöhenKotenHöhe(double höhenKotenHöhe)
        {
            HöhenKotenHöhe = höhenKotenHöhe;
        }
    }
}
