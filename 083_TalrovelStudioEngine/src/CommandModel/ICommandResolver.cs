namespace Talrovel.Studio.Engine.CommandModel
{
    /// <summary>
    /// Ermöglicht das Auflösen von <see cref="StudioCommand"/> Instanzen anhand von Kommandozeilen.
    /// </summary>
    public interface ICommandResolver
    {
        /// <summary>
        /// Löst das Kommando aus einem Kommandostring in ein entsprechendes <see cref="Kommandozeile"/> Instanzen auf.
        /// </summary>
        /// <param name="commandText">Der Kommandostring für ein <see cref="StudioCommand"/></param>
        /// <returns></returns>
        StudioCommand ResolveCommand(string commandText);

        /// <summary>
        /// Löst eine Instanz des Kommandos zum angegebenen Befehlstyp auf.
        /// </summary>
        /// <param name="commandType">Der Befehlstyp</param>
        StudioCommand ResolveCommand(System.Type commandType);
    }
}
