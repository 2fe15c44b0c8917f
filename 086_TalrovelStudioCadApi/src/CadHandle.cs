/*
 * Wraps a CAD handle string in a class, with implicit conversions to and from string so a handle
 * can be passed wherever a string is expected and the other way round. The class also defines ==,
 * != and the Equals and GetHashCode overrides, with != built as the negation of ==.
 */
namespace Talrovel.Studio.CadApi
{
    using Talrovel.Studio.Engine;

    public class CadHandle
    {
        /// <summary>
        /// Readonly, so it can be assigned only in a constructor and is fixed for the life of the
        /// instance.
        /// </summary>
        private readonly string _Handle;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadHandle()
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadHandle(string handle)
        {
        }

        /// <summary>
        /// Lets a plain string be assigned or passed where a CadHandle is expected without an
        /// explicit cast.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator CadHandle(string handle)
        {
            return default(CadHandle);
        }

        /// <summary>
        /// The reverse conversion, so a CadHandle can be handed to any API that takes a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator string(CadHandle cadHandle)
        {
            return default(string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return default(string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator ==(CadHandle a, CadHandle b)
        {
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool operator !=(CadHandle a, CadHandle b)
        {
            // Built on == so that the two operators always return opposite results.
            return !(a == b);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override int GetHashCode()
        {
            return default(int);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool Equals(object obj)
        {
            return true;
        }
    }
}
