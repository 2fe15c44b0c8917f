/*
 * Feeds the base single-consumer editor with the features and medium of any IEinzelVerbraucher,
 * both read from the model cast to the type parameter.
 */
using Talrovel.Common.Domaintypes.Hydraulik;
using Talrovel.Core.Hydraulic.Trinkwasser.Bauteile.Einbauteile.Verbraucher;

// ReSharper disable ArrangeAccessorOwnerBody

namespace Talrovel.Core.Hydraulic.UI.Trinkwasser.ViewModels.PropertyGrid.Bauteile
{
    public class GenericEinzelVerbraucherEditorViewModel<TEinbauteil>
        : EinzelVerbraucherBaseEditorViewModel<TEinbauteil>
        where TEinbauteil : IEinzelVerbraucher
    {
        protected override EinzelVerbraucherMerkmale GetMerkmale()
            => Bauteil.Merkmale;

        /// <summary>
        /// The medium is always taken from the first connection.
        /// </summary>
        protected override Medium GetMedium()
            => Bauteil.Anschluss1.Medium;

        private TEinbauteil Bauteil => (TEinbauteil)Model;
    }
}
