using System;

namespace Talrovel.Common
{
    /// <summary>
    /// Ein Wert, der vorhanden sein kann (<see cref="Some"/>) oder nicht (<see cref="None"/>).
    /// </summary>
    public struct Optional<T>
    {
        private readonly T _value;

        private Optional(T value)
        {
            _value = value;
            IsSome = true;
        }

        public bool IsSome { get; }

        public T Value => IsSome ? _value : throw new InvalidOperationException("Optional enthält keinen Wert.");

        public static Optional<T> Some(T value) => new Optional<T>(value);

        public static Optional<T> None() => default;
    }
}
