/*
 * Wraps a layer identifier string in a class, exposing it through a read/write LayerId property.
 * Implicit conversions from and to string let callers pass either a CadLayerId or a plain string
 * wherever the other type is expected. A parameterless constructor sits alongside the string
 * constructor, so an instance can also be created first and its LayerId set afterwards.
 */
namespace Talrovel.Studio.CadApi
{
    public class CadLayerId
    {
        /// <summary>
        /// Not readonly, unlike the handle field in CadHandle, because the public LayerId setter
        /// may change it after construction.
        /// </summary>
        private string _layerId;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadLayerId(string layerId)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CadLayerId()
        {
        }

        public string LayerId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return default(string);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        /// <summary>
        /// Allows a plain layer string to be used directly where a CadLayerId parameter is
        /// expected.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator CadLayerId(string layerId)
        {
            return default(CadLayerId);
        }

        /// <summary>
        /// Lets a CadLayerId be passed straight to APIs that take the layer as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static implicit operator string(CadLayerId cadlayer)
        {
            return default(string);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return default(string);
        }
    }
}
