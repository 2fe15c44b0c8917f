/*
 * Immutable holder of a position, header text and key, each set once by the constructor and never
 * changed.
 */
namespace Talrovel.Lorrivan.Simulation.Ui.ViewModels;

public class AdditionalColumnInfo
{
    public int Position { get; }

    public string Header { get; }

    public string Key { get; }

    public AdditionalColumnInfo(int position, string header, string key)
    {
        Position = position;
        Header = header;
        Key = key;
    }
}
