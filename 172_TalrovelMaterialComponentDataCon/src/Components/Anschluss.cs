/*
 * Immutable Anschluss entry holding only an int Nennweite, fixed at construction.
 */
namespace Talrovel.Material.ComponentData.Contracts.Components
{
    public class Anschluss
    {
        public Anschluss(int nennweite)
        {
            Nennweite = nennweite;
        }

        public int Nennweite { get; }
    }
}
