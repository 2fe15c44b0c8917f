/*
 * Returns a Portuguese test message that fills in two name values.
 */
using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Dies ist eine Test-Meldung: Name='{0}', Vorname='{1}'
        /// </summary>
        public static DitaText Test_Message(string name, string vorname)
        {
            // name fills the Name slot and vorname fills the Vorname slot, in parameter order; the
            // German labels stay as they are in the text.
            return new DitaText($"Esta é uma mensagem de teste: Name='{name}', Vorname='{vorname}'.",
                BuildLayout($"       Nota: a ordem dos argumentos é deliberadamente diferente da versão inglesa.     "),
                relatedGuid: nameof(Test_Message));
        }
    }
}
