/*
 * One connection of a component, holding only an int Nennweite.
 */
namespace Talrovel.Api.ComponentData.Components;

public class Anschluss
{
    public Anschluss(int nennweite)
    {
        Nennweite = nennweite;
    }

    public int Nennweite { get; }
}
