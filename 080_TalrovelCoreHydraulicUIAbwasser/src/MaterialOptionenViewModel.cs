using System;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// The wastewater material options stored in the options repository: whether the quantity
    /// take-off includes pre-wall elements and fittings (on by default).
    /// </summary>
    [Serializable]
    public class MaterialOptionenViewModel
    {
        public bool MassenermittlungVorwandelementeUndArmaturen { get; set; } = true;
    }
}
