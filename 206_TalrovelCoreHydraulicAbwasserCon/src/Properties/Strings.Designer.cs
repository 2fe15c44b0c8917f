namespace Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties
{
    internal class ContractsResourceLoader : Talrovel.Common.Utilities.Attributes.IResourceLoader
    {
        public string GetStringResource(string resourceName, System.Globalization.CultureInfo cultureInfo)
        {
            return Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties.Resources.ResourceManager.GetString(resourceName, cultureInfo);
        }
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Talrovel.Core.Hydraulic.Abwasser.Contracts.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }

                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }

            set
            {
                resourceCulture = value;
            }
        }

        /// <summary>
        ///   Looks up a localized string similar to Häufige Benutzung.
        /// </summary>
        public static string StandardGleichzeitigkeit_Häufige_Benutzung
        {
            get { return ResourceManager.GetString("StandardGleichzeitigkeit_Häufige_Benutzung", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Regelmäßige Benutzung.
        /// </summary>
        public static string StandardGleichzeitigkeit_Regelmäßige_Benutzung
        {
            get { return ResourceManager.GetString("StandardGleichzeitigkeit_Regelmäßige_Benutzung", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to Unregelmäßige Benutzung.
        /// </summary>
        public static string StandardGleichzeitigkeit_Unregelmäßige_Benutzung
        {
            get { return ResourceManager.GetString("StandardGleichzeitigkeit_Unregelmäßige_Benutzung", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to , belüftet.
        /// </summary>
        public static string TeilstreckenTypPostFixBelüftet
        {
            get { return ResourceManager.GetString("TeilstreckenTypPostFixBelüftet", resourceCulture); }
        }

        /// <summary>
        ///   Looks up a localized string similar to , unbelüftet.
        /// </summary>
        public static string TeilstreckenTypPostFixUnbelüftet
        {
            get { return ResourceManager.GetString("TeilstreckenTypPostFixUnbelüftet", resourceCulture); }
        }
    }
}
