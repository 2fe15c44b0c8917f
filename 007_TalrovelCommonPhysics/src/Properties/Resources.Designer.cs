namespace Talrovel.Common.Physics.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the texts of Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Talrovel.Common.Physics.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string Fluid_Wasser => ResourceManager.GetString("Fluid_Wasser", Culture);

        internal static string Fluid_GlykolN20 => ResourceManager.GetString("Fluid_GlykolN20", Culture);

        internal static string Fluid_GlykolN25 => ResourceManager.GetString("Fluid_GlykolN25", Culture);

        internal static string Fluid_GlykolN30 => ResourceManager.GetString("Fluid_GlykolN30", Culture);

        internal static string Fluid_GlykolN35 => ResourceManager.GetString("Fluid_GlykolN35", Culture);

        internal static string Fluid_GlykolN40 => ResourceManager.GetString("Fluid_GlykolN40", Culture);

        internal static string Fluid_GlykolN45 => ResourceManager.GetString("Fluid_GlykolN45", Culture);

        internal static string Fluid_GlykolN50 => ResourceManager.GetString("Fluid_GlykolN50", Culture);

        internal static string Fluid_GlykolN55 => ResourceManager.GetString("Fluid_GlykolN55", Culture);

        internal static string Fluid_GlykolN58 => ResourceManager.GetString("Fluid_GlykolN58", Culture);

        internal static string Fluid_GlykolL25 => ResourceManager.GetString("Fluid_GlykolL25", Culture);

        internal static string Fluid_GlykolL30 => ResourceManager.GetString("Fluid_GlykolL30", Culture);

        internal static string Fluid_GlykolL35 => ResourceManager.GetString("Fluid_GlykolL35", Culture);

        internal static string Fluid_GlykolL40 => ResourceManager.GetString("Fluid_GlykolL40", Culture);

        internal static string Fluid_GlykolL45 => ResourceManager.GetString("Fluid_GlykolL45", Culture);

        internal static string Fluid_GlykolL50 => ResourceManager.GetString("Fluid_GlykolL50", Culture);
    }
}
