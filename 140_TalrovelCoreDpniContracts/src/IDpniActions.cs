namespace Talrovel.Core.Dpni.Contracts
{
    /// <summary>
    /// Aktionen, die auf allen Teilstrecken eines DPNI-Projektes ausgeführt werden.
    /// </summary>
    public interface IDpniActions
    {
        /// <summary>
        /// Hebt die festgelegten Nennweiten aller Teilstrecken auf.
        /// </summary>
        void UnlockDimensions();

        /// <summary>
        /// Legt die Nennweiten aller Teilstrecken auf die berechneten fest.
        /// </summary>
        void LockDimensions();
    }
}
