using Talrovel.Common.Domaintypes;

namespace Talrovel.Common.Partslist.Exportfilter
{
    /// <summary>Meldet den Fortschritt eines Exports.</summary>
    public delegate void GaebProgressHandler(string description, int progressValue = 0, int progressMaximum = 0);

    /// <summary>Liefert den Langtext eines Artikels oder null.</summary>
    public delegate string TryGetLangTextHandler(DatanormLink datanormLink);

    /// <summary>Liefert den Kurztext eines Artikels und dessen Langtext oder null.</summary>
    public delegate string TryGetKurzTexteHandler(DatanormLink datanormLink, out string langtext);

    /// <summary>Liefert den Namen eines Herstellers oder null.</summary>
    public delegate string TryGetHerstellerNameHandler(string herstellerId);
}
