/*
 * Extends the shaft settings with a second inlet level: the foul-water level reuses the inherited
 * Eingangshöhe, while the rainwater level has its own field. Only the rainwater setter is defined
 * here, and it skips notification when the value, including null, is unchanged.
 */
using System;
using Talrovel.Common.Domaintypes.Geometrie;
using Talrovel.Common.PinkPersistence;
using Talrovel.Core.Hydraulic.Abwasser.Bauteile.Einbauteile;
using Talrovel.Common.Domaintypes.Hydraulik;

namespace Talrovel.Core.Hydraulic.Abwasser.Bauteile.KomplexeBauteile.Schächte;

[Serializable]
public class MischSchachtMerkmale : SchachtMerkmale
{
    #region Private Fields

    private Länge? _eingangshöheRw;

    #endregion Private Fields  

    /// <summary>
    /// Gemeinsame Eingangshöhe im Mischschacht.
    /// </summary>
    public Länge? EingangshöheSw
    {
        get => this.Eingangshöhe;
        set => this.Eingangshöhe = value;
    }

    public Länge? EingangshöheRw
    {
        get => this._eingangshöheRw;
        set
        {
            if (Nullable.Equals(value, this._eingangshöheRw))
                return;

            this._eingangshöheRw = value;
            this.OnPropertyChanged();
        }
    }
}
