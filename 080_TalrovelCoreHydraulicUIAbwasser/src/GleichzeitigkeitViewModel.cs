using System;

namespace Talrovel.Core.Hydraulic.UI.Abwasser
{
    /// <summary>
    /// An editable simultaneity entry (discharge factor K with its id) as the options editor and
    /// the option converters use it; entries are the same when their ids are.
    /// </summary>
    [Serializable]
    public class GleichzeitigkeitViewModel
    {
        public string AbflusskennzahlId { get; set; }

        public double Abflusskennzahl { get; set; }

        public bool IstStandardGleichzeitigkeit { get; set; }

        public string DescriptionDisplayText { get; set; }

        public override string ToString() => string.Format("K {0:F1} - {1}", Abflusskennzahl, AbflusskennzahlId);

        public override bool Equals(object obj) => obj is GleichzeitigkeitViewModel other && AbflusskennzahlId == other.AbflusskennzahlId;

        public override int GetHashCode() => AbflusskennzahlId?.GetHashCode() ?? 0;

        public GleichzeitigkeitViewModel Clone() => (GleichzeitigkeitViewModel)MemberwiseClone();
    }
}
