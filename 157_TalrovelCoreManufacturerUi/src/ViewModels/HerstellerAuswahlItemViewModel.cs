/*
 * Wraps one selection record for display. Its picture path is the folder joined with the record's
 * image file name. The image is loaded on first access and then cached, and the text shown comes
 * from the record's ToString.
 */
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Talrovel.Core.Manufacturer.HerstellerAuswahl;

namespace Talrovel.Core.Manufacturer.Ui.ViewModels
{
    public class HerstellerAuswahlItemViewModel
    {
        private readonly String _herstellerBilderPfad;
        private ImageSource _herstellerBild;

        public HerstellerAuswahlDaten HerstellerAuswahlDaten { get; }

        public HerstellerAuswahlItemViewModel(HerstellerAuswahlDaten herstellerAuswahlDaten, String herstellerBilderPfad)
        {
            _herstellerBilderPfad = herstellerBilderPfad;
            HerstellerAuswahlDaten = herstellerAuswahlDaten;
        }
        public ImageSource HerstellerBild
        {
            get
            {
                // The image is created only once per item, so later bindings reuse the same
                // ImageSource.
                if (_herstellerBild == null)
                {
                    // For example, "bilder" and "a.png" give "bilder\a.png"; a rooted file name
                    // replaces the folder entirely.
                    String imageFile = Path.Combine(_herstellerBilderPfad, HerstellerAuswahlDaten.HerstellerBildDatei);
                    // RelativeOrAbsolute lets a relative folder produce a valid Uri.
                    _herstellerBild = new BitmapImage(new Uri(imageFile, UriKind.RelativeOrAbsolute));
                }
                return _herstellerBild;
            }
        }

        public override String ToString()
        {
            return HerstellerAuswahlDaten.ToString();
        }
    }
}
