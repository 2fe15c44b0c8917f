namespace Talrovel.Core.Dpni.Ui.Implementation.Properties {

    /// <summary>Strongly typed access to the texts of the pipe network screens in Resources.resx.</summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Resources {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;

        public static global::System.Resources.ResourceManager ResourceManager =>
            resourceMan ??= new global::System.Resources.ResourceManager("Talrovel.Core.Dpni.Ui.Implementation.Properties.Resources", typeof(Resources).Assembly);

        public static global::System.Globalization.CultureInfo Culture {
            get => resourceCulture;
            set => resourceCulture = value;
        }

        /// <summary>„In Arbeit...“</summary>
        public static string ProgressIndicator_working => ResourceManager.GetString("ProgressIndicator_working", resourceCulture);
    }
}
