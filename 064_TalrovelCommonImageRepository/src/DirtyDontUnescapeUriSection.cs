/*
 * Scoped section that saves two non-public settings of the parser object returned for the "https"
 * scheme, then passes null to that parser's SetUpdatableFlags method. Dispose writes both saved
 * values back. Every access uses reflection on non-public UriParser members, so a helper throws
 * MissingMethodException or MissingFieldException when the running framework lacks the member. Use
 * it in a using block so the restore also runs when the body throws.
 */
using System;
using System.Reflection;

namespace Talrovel.Common.ImageRepository
{
    public class DirtyDontUnescapeUriSection : System.IDisposable
    {
        private readonly bool _oldUpdatableFlagsUsed;
        /// <summary>
        /// Captured before the change and handed back to SetUpdatableFlags unchanged on Dispose.
        /// </summary>
        private readonly object _oldUriSyntaxFlags;

        public DirtyDontUnescapeUriSection()
        {
            _oldUriSyntaxFlags = GetUpdatableFlagsFromUriHttpsParser();
            _oldUpdatableFlagsUsed = GetUpdatableFlagsUsedFromUriHttpsParser();

            // Runs only after both reads succeed, so a failed lookup above leaves the parser
            // untouched.
            SetUpdatableFlagsInUriHttpsParser(null);
        }

        public void Dispose()
        {
            SetUpdatableFlagsInUriHttpsParser(_oldUriSyntaxFlags);
            // Written after the flags, so the captured value stands whatever SetUpdatableFlags
            // does to this field.
            SetUpdatableFlagsUsedInUriHttpsParser(_oldUpdatableFlagsUsed);
        }

        private static object GetHttpsUriParser()
        {
            MethodInfo minfo = typeof(System.UriParser).GetMethod(
                "GetSyntax",
                BindingFlags.NonPublic | BindingFlags.Static);

            if (minfo == null) throw new MissingMethodException("UriParser", "GetSyntax");

            // Fetched afresh by each helper from a static lookup, so every change lands on the
            // object other callers receive.
            object parser = minfo.Invoke(null, new object[] { "https" });
            return parser;
        }

        private static object GetUpdatableFlagsFromUriHttpsParser()
        {
            object parser = GetHttpsUriParser();

            // Looked up on UriParser itself, since reflection on a derived parser type would not
            // return a base class's private fields.
            var finfo = typeof(UriParser).GetField("m_UpdatableFlags", BindingFlags.NonPublic | BindingFlags.Instance);

            if (finfo == null) throw new MissingFieldException("UriParser", "m_UpdatableFlags");

            return finfo.GetValue(parser);
        }

        private static bool GetUpdatableFlagsUsedFromUriHttpsParser()
        {
            object parser = GetHttpsUriParser();

            var finfo = typeof(UriParser).GetField(
                "m_UpdatableFlagsUsed",
                BindingFlags.NonPublic | BindingFlags.Instance);

            if (finfo == null) throw new MissingFieldException("UriParser", "m_UpdatableFlagsUsed");

            return (bool)finfo.GetValue(parser);
        }

        private static void SetUpdatableFlagsInUriHttpsParser(object uriSyntaxFlags)
        {
            object parser = GetHttpsUriParser();

            var minfo = parser.GetType().GetMethod(
                "SetUpdatableFlags",
                BindingFlags.NonPublic | BindingFlags.Instance);

            if (minfo == null) throw new MissingMethodException("UriParser", "SetUpdatableFlags");

            minfo.Invoke(parser, new object[] { uriSyntaxFlags });
        }

        private static void SetUpdatableFlagsUsedInUriHttpsParser(bool value)
        {
            object parser = GetHttpsUriParser();

            var finfo = typeof(UriParser).GetField(
                "m_UpdatableFlagsUsed",
                BindingFlags.NonPublic | BindingFlags.Instance);

            if (finfo == null) throw new MissingFieldException("UriParser", "m_UpdatableFlagsUsed");

            finfo.SetValue(parser, value);
        }
    }
}
