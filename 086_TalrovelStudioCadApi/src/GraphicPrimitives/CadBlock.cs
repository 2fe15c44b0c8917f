/*
 * Models a named block definition: a handle, a name and a collection of graphic objects that make
 * up the block. The Add overloads append objects to that collection and raise the HasAttributes
 * flag as soon as any added object reports attributes. Nothing in this class lowers the flag
 * again. GetValidBlockName is a static helper that turns any string into a usable block name by
 * swapping forbidden characters for underscores. It uses a character table that is built on first
 * use and then cached in a static field.
 */
#region Using Directives

using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using Talrovel.Studio.CadApi.Constants;
using Talrovel.Studio.CadApi.DocumentHandling;
using Talrovel.Util;
using Teigha.Geometry;

#endregion

namespace Talrovel.Studio.CadApi.GraphicPrimitives
{
    public class CadBlock
    {
        public const CadObjectType CADOBJECT_TYPE = CadObjectType.Block;
        #region Constants & Static Fields

        /// <summary>
        /// Cache for InvalidBlockNameChars. It stays null until the property is first read.
        /// </summary>
        private static char[] invalidBlockNameCharsBuffer;
        /// <summary>
        /// Builds the table on the first read and returns the same cached array on every later
        /// read.
        /// </summary>
        private static char[] InvalidBlockNameChars
        { get { return invalidBlockNameCharsBuffer ?? (invalidBlockNameCharsBuffer = GetInvalidBlockNameChars()); } }

        #endregion

        #region Fields

        /// <summary>
        /// Both constructors create this collection, so it is non-null for any instance built here.
        /// The setter is private, so outside code can change the contents but cannot swap in
        /// another collection.
        /// </summary>
        private CadGraphicObjectCollection graphicObjects;
        private string handle;
        private string name;
        /// <summary>
        /// Starts false and only Add sets it to true, so an empty block reports no attributes.
        /// </summary>
        private bool hasAttributes;

        #endregion

        #region Properties

        public CadGraphicObjectCollection GraphicObjects
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return graphicObjects;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            private set
            {
                graphicObjects = value;
            }
        }

        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return name;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                name = value;
            }
        }

        public string Handle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return handle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                handle = value;
            }
        }

        public bool HasAttributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return hasAttributes;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected set
            {
                hasAttributes = value;
            }
        }

        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadBlock()
        {
            graphicObjects = new CadGraphicObjectCollection();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static char[] GetInvalidBlockNameChars()
        {
            // A fixed list of forbidden punctuation, followed by whatever
            // CadWithHashes.GetInvalidCharacters returns for the '#' and '\\' arguments.
            return new[] { '<', '>', '/', '\\', '"', ':', ';', '?', '*', '|', '=', '`', '&', ',' }.Concat(CadWithHashes.GetInvalidCharacters('#', '\\')).ToArray();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public CadBlock(string blockName)
        {
            graphicObjects = new CadGraphicObjectCollection();
            name = blockName;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(CadGraphicObject co)
        {
            // This line only ever sets the flag to true. One attributed object marks the whole
            // block, and later plain objects do not reset it.
            if (co.HasAttributes) HasAttributes = true;
            graphicObjects.Add(co);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Add(IEnumerable<CadGraphicObject> cadObjects)
        {
            // Sends each item through the single-object Add so that the attribute flag is checked
            // for every element. A null sequence throws when foreach starts.
            foreach (var co in cadObjects) Add(co);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetValidBlockName(string blockName)
        {
            // '#' is taken out of the forbidden set even if the table contains it, so hash
            // characters pass through unchanged.
            var invalidChars = InvalidBlockNameChars.Except(new[] { '#' }).ToArray();
            // Works one character at a time and keeps the length. For example, "A<B:C" becomes
            // "A_B_C" because '<' and ':' are in the fixed list. An empty name gives an empty
            // string, and a null name throws when the query runs.
            var validChars = from blockChar in blockName
                             let validChar = invalidChars.Any(invalidCh => invalidCh == blockChar) ? '_' : blockChar
                             select validChar;
            return new string(validChars.ToArray());
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            // Returns the stored name. It is null for a block made with the parameterless
            // constructor until Name is set.
            return name;
        }
    }

}
