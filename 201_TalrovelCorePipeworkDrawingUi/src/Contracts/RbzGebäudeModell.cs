/*
 * Immutable pair of a model name and a sequence of RbzGebäude; the constructor stores both
 * references as passed, without copying or checking for null.
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.Contracts
{
    public class RbzGebäudeModell
    {
        #region Public Constructors

        public RbzGebäudeModell(string name, IEnumerable<RbzGebäude> gebäude)
        {
            Name = name;
            Gebäude = gebäude;
        }

        #endregion Public Constructors

        #region Public Properties

        public IEnumerable<RbzGebäude> Gebäude { get; }

        public string Name { get; }

        #endregion Public Properties
    }
}
