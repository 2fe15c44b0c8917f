using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Properties;
using Talrovel.Core.Hydraulic.Teilstrecken;
using Talrovel.Core.PipeNetwork.Model.Bauteile;
using Talrovel.Material.TechnicalData;
using System;

namespace Talrovel.Core.Hydraulic.Bauteile.Einbauteile
{
    /// <summary>
    /// Ein sammelbaustein für Winkel
    /// </summary>
    [Serializable]
    public class MultiWinkelBauteil : MultiZetaWertBauteil
    {
        /// <summary>
        /// The cast throws if features of another type are assigned.
        /// </summary>
        public MultiWinkelBauteilMerkmale Merkmale
        {
            get =>(MultiWinkelBauteilMerkmale) base.Merkmale;
            set => base.Merkmale = value;
        }

        /// <summary>
        /// One collector exists per angle; the angle selects which section counts are used, see the
        /// features.
        /// </summary>
        public MultiWinkelBauteil(Teilstrecke teilstrecke, int winkelInGrad) : base(teilstrecke)
        {
            Merkmale = new MultiWinkelBauteilMerkmale(teilstrecke, winkelInGrad);

            // ReSharper disable once VirtualMemberCallInConstructor
            ObjectId = $"w{winkelInGrad}-";
        }

        /// <summary>
        /// Shown with the general type name for direction changes, whatever the angle.
        /// </summary>
        public override string[] TypNamen
        {
            get
            {
                return new[]
                {
                    Resources.BauteilTyp_Umlenkung
                };
            }
        }

        /// <summary>
        /// Name built from the angle, so each angle collector shows a distinct label.
        /// </summary>
        public override string DisplayName
        {
            // Der getter ist erforderlich. Sonst funktioniert keine Serialisierung von Rohrnetz.cs
            // Im Rohrnetz muss das Bauteil in der Liste der Bauteile enthalten sein. Allerdings wird das Bauteil von der
            // Serialisierung ignoriert. Das DisplayName vom Bauteil wird aber beim Deserialisieren ausgelesen, wodurch
            // dieser getter nötig ist, damit die Deserialisierung der Rohrnetz.cs funktioniert.
            get => string.Format(Resources.MultiWinkelBauteil_DisplayName, Merkmale.WinkelInGrad);
            // The stored value is kept in the base even though the getter does not return it.
            set => base.DisplayName = value;
        }      
    }
}
