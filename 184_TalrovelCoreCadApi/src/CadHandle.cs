/*
 * Wraps a handle string so handles have their own type in signatures. It converts implicitly to
 * and from string, and it compares and hashes by the string value, so two instances holding the
 * same text are equal.
 */
using System;

namespace Talrovel.Core.CadApi {
    /// <summary>
    /// Klasse, die eine CAD-Handle darstellt. Wird zurzeit nur als Container zum 
    /// besseren Identifizieren im Quellcode genutzt, der Wert ist einfach ein string.
    /// </summary>
    [Serializable]
    public class CadHandle {
        private readonly string _handle;

        public CadHandle() {
        }

        public CadHandle(string handle) {
            this._handle = handle;
        }

        /// <summary>
        /// Implizite Konvertierung von <see cref="String"/> in <see cref="CadHandle"/>
        /// </summary>
        public static implicit operator CadHandle(string handle) {
            return new CadHandle(handle);
        }

        /// <summary>
        /// Implizite Konvertierung von <see cref="CadHandle"/> in <see cref="String"/>
        /// </summary>
        public static implicit operator string(CadHandle cadHandle) {
#pragma warning disable 252,253
            // A null CadHandle converts to an empty string. A handle made with the parameterless
            // constructor converts to null instead.
            return (cadHandle == null) ? string.Empty : cadHandle._handle;
#pragma warning restore 252,253
        }

        public override string ToString() {
            return this._handle;
        }

        public static bool operator ==(CadHandle a, CadHandle b) {
            if (ReferenceEquals(a, b)) {
                return true;
            }

            // The casts to object prevent this check from calling this operator again recursively.
            if (((object)a == null) || ((object)b == null)) {
                return false;
            }

            return a._handle == b._handle;
        }

        public static bool operator !=(CadHandle a, CadHandle b) {
            return !(a == b);
        }

        public override int GetHashCode() {
#pragma warning disable CA1308 // Normalize strings to uppercase
            // The hash follows the string, so equal handles hash alike. With no string it falls
            // back to the object's identity hash.
            return this._handle == null
                ? base.GetHashCode()
                : this._handle.GetHashCode();
#pragma warning restore CA1308 // Normalize strings to uppercase
        }

        public override bool Equals(object obj) {
            // A null obj or an object that is not a CadHandle becomes null through as, which gives
            // false.
            return this == obj as CadHandle;
        }
    }
}
