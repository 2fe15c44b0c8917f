using System;

namespace Talrovel.Studio.CadApi.Attributes
{
    /// <summary>
    /// Attribut, welches beschreibt, welche Perspektive durch einen bestimmten Command aktiviert wird.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = false)]
    public class CommandAktiviertPerspektiveAttribute : Attribute
    {
        #region construction

        /// <summary>
        /// Initializes a new instance of the <see cref="CommandAktiviertPerspektiveAttribute"/> class.
        /// </summary>
        /// <param name="perspektiveId">The perspektive identifier.</param>
        public CommandAktiviertPerspektiveAttribute(string perspektiveId)
        {
            // The id is stored as given, including null or empty, without any check. Because
            // Inherited is false, a derived command class needs its own attribute to activate a
            // perspective.
            PerspektiveId = perspektiveId;
        }

        #endregion

        #region properties

        /// <summary>
        /// Ruft die PerspektiveId ab.
        /// </summary>
        /// <value>
        /// Die PerspektiveId.
        /// </value>
        public string PerspektiveId { get; }

        #endregion
    }
}
