using System.Collections.Generic;

namespace Talrovel.Common.UiServices.ViewModels.Repository
{
    /// <summary>
    /// One choice of a picker: a record of a repository, or, as the shared null object, no record.
    /// Two items are equal when their records are equal.
    /// </summary>
    public class AuswahlItem<T>
    {
        private static AuswahlItem<T> _nullObjektAuswahlItem;

        public AuswahlItem(T item)
        {
            Item = item;
        }

        /// <summary>
        /// Stands for "no record"; the same instance on every read.
        /// </summary>
        public static AuswahlItem<T> NullObjektAuswahlItem => _nullObjektAuswahlItem ?? (_nullObjektAuswahlItem = new AuswahlItem<T>(default(T)));

        public T Item { get; }

        public override bool Equals(object obj)
        {
            return obj is AuswahlItem<T> other && EqualityComparer<T>.Default.Equals(Item, other.Item);
        }

        public override int GetHashCode()
        {
            return Item == null ? 0 : EqualityComparer<T>.Default.GetHashCode(Item);
        }

        public override string ToString()
        {
            return Item == null ? string.Empty : Item.ToString();
        }
    }
}
