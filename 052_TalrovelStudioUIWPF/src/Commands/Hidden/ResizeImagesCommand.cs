using Talrovel.Studio.Engine.CommandModel;
using Talrovel.Ui.Wpf.Graphics;
using System.IO;
using System.Windows.Forms;

namespace Talrovel.Studio.UI.WPF.Commands.Hidden
{
    /// <summary>
    /// Verkleinert die Bilder eines Ordners auf höchstens 640 Pixel
    /// und legt sie im Unterordner "verkleinert" ab.
    /// </summary>
    [CommandRegistration( "ResizeImages", Hidden = true )]
    public class ResizeImagesCommand : StudioCommand
    {
        public override void ExecuteNonInteractive()
        {
            var dlg = new FolderBrowserDialog();
            if ( dlg.ShowDialog() != DialogResult.OK )
                return;

            string dir = dlg.SelectedPath;
            // Output goes into the "verkleinert" subfolder, which is created on demand; only files
            // directly in the chosen folder are read.
            string outputdir = Path.Combine(dir, "verkleinert");

            if ( !Directory.Exists( outputdir ) )
                Directory.CreateDirectory( outputdir );

            var files = Directory.GetFiles( dir );

            foreach (var currentFile in files)
            {
                // Image.FromFile throws OutOfMemoryException on any file that is not an image;
                // such files are skipped.
                System.Drawing.Image bmp;
                try { bmp = System.Drawing.Image.FromFile(currentFile); }
                catch (System.OutOfMemoryException) { continue; }
                using (bmp)
                {
                    // Only images whose longer side exceeds 640 are written out; smaller ones are
                    // not copied.
                    if (System.Math.Max(bmp.Width, bmp.Height) > 640)
                    {
                        // Neuen Dateinamen anpassen...
                        var newFileName = Path.Combine( outputdir, Path.GetFileNameWithoutExtension(currentFile) + ".jpg");
                        ImageHelper.ResizeImage(currentFile, newFileName, 640);
                    }
                }
            }                                            
        }
    }
}
