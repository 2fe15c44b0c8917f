/*
 * Returns the Portuguese message for a section that has already been dimensioned but has no pipe
 * set.
 */
namespace Talrovel.DitaTexte
{
    using Talrovel.Messages.Contracts;

    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Rohr ist nicht gesetzt, obwohl die Teilstrecke bereits dimensioniert wurde.
        /// </summary>
        public static DitaText RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde()
        {
            // relatedGuid here is a string literal equal to the method name rather than nameof, so
            // renaming the method leaves the key unchanged.
            return new DitaText( "A tubagem não está definida, embora a secção já tenha sido dimensionada.",
                BuildLayout("A tubagem não está definida, embora a secção já tenha sido dimensionada."),
                relatedGuid: "RohrIstNichtGesetztObwohlDieTeilstreckeBereitsDimensioniertWurde" );
        }
    }
}
