namespace SetupBootStrapper
{
    internal static class Program
    {
        [System.STAThread]
        private static void Main()
        {
            string msiFile = BuildSetupName();
            StartSetup(msiFile);
        }

        private static void StartSetup(string setupName)
        {
            string args = $"/i {setupName}";
            System.Diagnostics.Process.Start("msiexec", args);
        }

        private static string BuildSetupName()
        {
            // Seleccionar el idioma
            string culture = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;

            // Obtener el archivo
            string filename = "PrivenoConnect." + culture + ".msi";

            // Localizar el directorio del programa
            string progDir = System.IO.Path.GetDirectoryName(typeof(Program).Assembly.Location);

            // Crear el nombre del archivo completo
            string msiFile = System.IO.Path.Combine(progDir, filename);

            // Regresar el instalador según el idioma seleccionado
            if (System.IO.File.Exists(msiFile))
                return $@"""{msiFile}""";

            // Si no existe el instalador con ese idioma, es en inglés
            return $@"""{System.IO.Path.Combine(progDir, "PrivenoConnect.en.msi")}""";
        }

    }
}
