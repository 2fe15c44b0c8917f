namespace msclr
{
    /// <summary>
    /// Try to avoid name collisions of the key
    ///   members of _detail_class struct below
    /// </summary>
    internal struct _detail_class
    {
        /// <summary>
        /// A non-null value stands for true and null stands for false.
        /// </summary>
        public static string _safe_true = dummy_struct.dummy_string;
        public static string _safe_false = null;

        public struct dummy_struct
        {
            public static readonly string dummy_string = "";
        }
    }
}
