using Talrovel.Messages.Contracts;

namespace Talrovel.DitaTexte
{
    public static partial class DitaTextFactory
    {
        /// <summary>
        /// Es sind zu viele Teilnehmer am CAN-Bus vorhanden..Slaves: {0}. Master: {1}. Es dürfen am CAN-Bus pro Master maximal 62 Teilnehmer angeschlossen werden. Ändern Sie einen Slave in einen Master. Oder ändern Sie bei einer Komponente mit zugewiesenem Masteranschluss die Eigenschaft "Zusätzliche Steuerung" in "Ja".
        /// </summary>
        public static DitaText Spueltechnik_ZuVieleTeilnehmerFuerCANBus(string AnzahlSlaves, string AnzahlMaster)
        {
            return new DitaText($"Demasiados participantes no bus CAN. Escravos: {AnzahlSlaves}. Mestre: {AnzahlMaster}. Podem ser ligados no máximo 62 participantes no bus CAN por cada mestre. Mudar um escravo para mestre. Ou alterar a propriedade \"Controlo adicionado\" para \"Sim\" para um componente com uma ligação mestre atribuída.",
                BuildLayout($"Demasiados participantes no bus CAN. Escravos: {AnzahlSlaves}. Mestre: {AnzahlMaster}. Podem ser ligados no máximo 62 participantes no bus CAN por cada mestre. Mudar um escravo para mestre. Ou alterar a propriedade \"Controlo adicionado\" para \"Sim\" para um componente com uma ligação mestre atribuída."),
                relatedGuid: nameof(Spueltechnik_ZuVieleTeilnehmerFuerCANBus)
            );
        }
    }
}
