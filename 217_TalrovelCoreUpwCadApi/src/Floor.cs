/*
 * Holds a floor's name and height, both fixed at construction.
 */
namespace Talrovel.Core.Upw.CadApi;

public class Floor
{
    public Floor(string name, double height)
    {
        this.Name   = name;
        this.Height = height;
    }

    public double Height { get; }

    public string Name { get; }
}
