/*
 * Wizard page for circulation data. Setting Zirkulationshinweis recounts the circulated draw-off
 * points, replaces warning KTSW0011 or KTSW0012 in the KTS service, picks the hint image and
 * writes the text to Bedarfsermittlung. IDataErrorInfo validation covers only Zirkulationshinweis.
 * It checks volume flow and PWH-C temperature on the service's circulation profile when the
 * product is a circulation system or circulation was stated.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using DataAnnotationsExtensions;
using Talrovel.KTS.Exports;
using Talrovel.KTS.Services.Berechnung;
using System.ComponentModel.DataAnnotations;
using Talrovel.KTS.Services.Bedarfsermittlung;

namespace Talrovel.Studio.KTS.ViewModels.WizardPages {

    public class ZirkulationViewModel: KtsWizardPageViewModel, IDataErrorInfo {

      protected override bool IsPageValid() {
         return true;
      }

      #region Zirkulationshinweis

      [Min(16, ErrorMessage="Die Zirkulationspumpe muss mindestens 16 h/d eingeschaltet sein.")]
      public int AnzahlAktiveEntnahmen { get; set; }

      string _zirkulationshinweis;
      public string ZirkulationsHinweisBeiWenigerAls24HBetrieb { get { return _ktsService.GetKTSWarnung("KTSW0011"); } }

      /// <summary>
      /// Counts the entries in EntnahmenInZirkuliert whose Ruhrzirkulationstrang flag is false.
      /// </summary>
      private int GetAnzahlAktiveEntnahmen() { return Bedarfsermittlung.EntnahmenInZirkuliert.Count(ent => !ent.Ruhrzirkulationstrang); }

      public ThermoBoxOptionen ThermoBoxOptionen { get { return _ktsService.ProduktOptionen as ThermoBoxOptionen; } }
      public ZirkulationsProfil ZirkulationsProfil { get { return _ktsService.ZirkulationsProfil; } }

      [Required(ErrorMessage = "Das Feld 'Zirkulationsvolumenstrom' wird benötigt.")]
      public double? PWH_C_VolumenstromInLProh { get; set; }

      [Required(ErrorMessage = "Das Feld 'Temperatur PWH-C' wird benötigt.")]
      public double? TemperaturPWH_CInGrad { get; set; }

      public string Zirkulationshinweis {
         get { return _zirkulationshinweis; }
         set {
            _zirkulationshinweis = value;

            var uri = new Uri(String.Format("pack://application:,,,/KTS;component/{0}", "Images/HintIcon.png"));
            BitmapImage hintIcon = new BitmapImage(uri);



            // Both warnings are cleared first, so only the branch below decides which one is
            // added.
            _ktsService.LöscheWarnung("KTSW0011");
            _ktsService.LöscheWarnung("KTSW0012");

            var eigeneEntnahmen = GetAnzahlAktiveEntnahmen();
            AnzahlAktiveEntnahmen = eigeneEntnahmen;

            

            // Example: 20 circulated entries with 6 on a Ruhr circulation branch give 14, which is
            // below 16. KTSW0012 is then added and the icon is shown, unless the KTSW0011 text is
            // non-empty; in that case an empty DrawingImage replaces the icon.
            if (eigeneEntnahmen < 16) {
               _ktsService.FügeWarnungHinzu("KTSW0012");

               _hinweisImage = hintIcon;
               if (!string.IsNullOrEmpty(ZirkulationsHinweisBeiWenigerAls24HBetrieb))
                  _hinweisImage = new DrawingImage();
            } else {
               _ktsService.FügeWarnungHinzu("KTSW0011");
               _hinweisImage = hintIcon;
            }

            // immer setzen, da ggf. zurückgestelltes Ruhrentnahmen ursprünglich nicht in der Zirkulation liegen
            Bedarfsermittlung.Zirkulation = _zirkulationshinweis;

         }
      }

      ImageSource _hinweisImage;
      public ImageSource HinweisImage { get { return _hinweisImage; } }

      /// <summary>
      /// Returns the message for the first missing value, checking volume flow before temperature.
      /// Returns null when both are present or when neither condition applies.
      /// </summary>
      private string ValidateZirkulationshinweis() {

         // Am Ruhrventil wird der Zirkulationsvolumenstrom noch abgefordert (B.II.7.b)):
         if ( ( _ktsService.KTSProduct is Anlagentyp && ((Anlagentyp)_ktsService.KTSProduct) == Anlagentyp.Zirkulation ) || KTSModel.ZirkulationInAngegeben) {

            if (ZirkulationsProfil == null || ZirkulationsProfil.PWH_C_VolumenstromInLProh == null)
               return "Das Feld 'Zirkulationsvolumenstrom' wird benötigt!";

            if (ZirkulationsProfil == null || ZirkulationsProfil.TemperaturPWH_CInGrad == null)
               return "Das Feld 'Temperatur PWH-C' wird benötigt!";
         }

         return null;
      }

      #endregion

      #region Implementation of IDataErrorInfo

      /// <summary>
      /// Any other column name yields null, so other properties never report errors here.
      /// </summary>
      public string this[string columnName] {
         get {
            if (columnName == "Zirkulationshinweis") {
               return ValidateZirkulationshinweis();
            }
            return null;
         }
      }

      [Browsable(false)]
      public string Error { get; private set; }

      #endregion

      /// <summary>
      /// Refreshes the count only; unlike the Zirkulationshinweis setter, it leaves the warnings,
      /// the image and Bedarfsermittlung unchanged.
      /// </summary>
      internal void SetAktiveEntnahmen() {
         // die Anzahl der aktiven Entnahmen in ViewModel spiegeln
         AnzahlAktiveEntnahmen = GetAnzahlAktiveEntnahmen();
      }
   }
}
