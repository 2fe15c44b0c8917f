/*
 * Pairs an integer main-group id with its display name. Both values are set once in the
 * constructor and never change.
 */
namespace Talrovel.Core.Hydraulic.Abwasser.Optionen
{
    /// <summary>
    /// ViewModel für AbflussbeiwertPopup-HauptGruppe
    /// </summary>
    public class AbflussbeiwertHauptGruppe
    {
        public int Id { get; }
        public string Name { get; }

        public AbflussbeiwertHauptGruppe(int id, string name)
        {
            Id = id;
            Name = name;
        }
    }
}
