/*
 * Holds a storey's integer id, name and rooms, and formats the id to at least two digits so
 * ToString yields text like "EG (01)".
 */
namespace Talrovel.Core.Pipework.Drawing.Ui.Contracts
{
    public class RbzGeschoss
    {
        #region Public Constructors

        public RbzGeschoss(int id, string name, IEnumerable<RbzRaum> räume)
        {
            Id = id;
            Name = name;
            // ToArray takes a snapshot, so later changes to the caller's sequence don't show here;
            // a null räume throws ArgumentNullException.
            Räume = räume.ToArray();
        }

        #endregion Public Constructors

        #region Public Properties

        public string FormattedId
        {
            get
            {
                return GetFormattedId(Id);
            }
        }

        public int Id { get; }

        public string Name { get; }

        public IEnumerable<RbzRaum> Räume { get; }

        #endregion Public Properties

        #region Public Methods

        public static string GetFormattedId(int id)
        {
            // The three format sections cover positive, negative and zero values: 5 gives "05", 0
            // gives "00", -5 gives "-5", and 123 stays "123".
            return string.Format("{0:00;-0;00}", id);
        }

        public override string ToString()
        {
            return Name + " (" + FormattedId + ")";
        }

        #endregion Public Methods
    }
}
