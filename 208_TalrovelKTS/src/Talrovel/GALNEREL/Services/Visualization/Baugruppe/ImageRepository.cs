/*
 * Maps an assembly object, its cascade count and the use of a three-way mixer to an embedded
 * bitmap resource. ImageData is the lookup table, and GetImageDataInfo finds the single matching
 * entry. GetImage and GetHeizkreisImage then load the resource named by that entry through
 * ImageHelper. ThermoBox entries are also keyed by Ausführung and ThermoTank entries by mixer
 * choice, while heating-circuit entries have no object type and a count of 0. A combination
 * without an entry raises ArgumentException.
 */
using Talrovel.Common.Graphics;
using Talrovel.GALNEREL.ObjectModel;
using System;
using System.Drawing;
using System.Linq;

namespace Talrovel.GALNEREL.Services.Visualization.Baugruppe
{
    public class ImageRepository
    {
        /// <summary>
        /// T is inferred from the argument's static type and becomes part of the lookup key. An
        /// object passed as a ThermoBox or ThermoTank therefore matches, while the same object
        /// typed as object matches nothing.
        /// </summary>
        public Bitmap GetImage<T>(T galnerelObject, int anzahlInKaskade, bool mit3WegeMischer)
        {
            ImageInfo imageData = this.GetImageDataInfo(galnerelObject, anzahlInKaskade, mit3WegeMischer);
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, imageData.ImageName);
        }

        /// <summary>
        /// Count 0 selects the heating-circuit entries, which are the only ones with that count.
        /// </summary>
        public Bitmap GetHeizkreisImage(bool mit3WegeMischer)
        {
            ImageInfo imageData = this.GetImageDataInfo(0, mit3WegeMischer);
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, imageData.ImageName);
        }

        public ImageInfo GetImageDataInfo<T>(T galnerelObject, int anzahlInKaskade, bool mit3WegeMischer)
        {
            ImageInfo imageData;
            // A ThermoBox must also match on Ausführung, because the table has a VollEdelstahl
            // image and a Cu image for each count. For example, a Cu box in a cascade of 3 yields
            // Box_CU_3.
            var thermoBox = galnerelObject as ThermoBox;
            if (thermoBox != null)
            {
                // SingleOrDefault returns null when nothing matches and throws
                // InvalidOperationException when several entries match, so each key combination
                // may occur at most once in ImageData. A ThermoBox with a mixer has no entry and
                // ends in the ArgumentException below.
                imageData = ImageData.SingleOrDefault(
                    d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == typeof(T) && d.Mit3WegeMischer == mit3WegeMischer
                        && d.ThermoBoxAusführung == thermoBox.Ausführung);
            }
            else
            {
                // Types other than ThermoBox ignore ThermoBoxAusführung, so a ThermoTank with 2 in
                // cascade and a mixer yields Tank_3W_2.
                imageData = ImageData.SingleOrDefault(
                    d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == typeof(T) && d.Mit3WegeMischer == mit3WegeMischer);
            }

            if (imageData == null)
            {
                // Cascade counts outside 1 to 4 end here for both object types.
                throw new ArgumentException(string.Format("Keine Image für {0}, AnzahlInKaskade = {1} gefunden.", typeof(T).Name, anzahlInKaskade));
            }

            return imageData;
        }

        public ImageInfo GetImageDataInfo(int anzahlInKaskade, bool mit3WegeMischer)
        {
            // Heating-circuit entries are recognised by a null ObjectType, and exactly one exists
            // for each mixer setting: HK_3W and HK_direkt.
            var imageData = ImageData.SingleOrDefault(
                d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == null && d.Mit3WegeMischer == mit3WegeMischer);

            if (imageData == null)
            {
                throw new ArgumentException("Keine Image für Heizkreisverrohrung gefunden.");
            }

            return imageData;
        }

        /// <summary>
        /// The array is built anew for each repository instance. It is a public field, so entries
        /// replaced later take part in every lookup, and every key must stay unique or
        /// SingleOrDefault throws.
        /// </summary>
        public ImageInfo[] ImageData = new[]
        {
            new ImageInfo
            {
                // ThermoBox entries cover counts 1 to 4 in VollEdelstahl and Cu, all without a
                // mixer. ThermoTank entries cover counts 1 to 4 with and without a mixer and leave
                // ThermoBoxAusführung at its default.
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 1,
                Mit3WegeMischer = false,
                ImageName = "Box_ST_1",
                LabelPosition = new Point(107, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 2,
                Mit3WegeMischer = false,
                ImageName = "Box_ST_2",
                LabelPosition = new Point(107, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 3,
                Mit3WegeMischer = false,
                ImageName = "Box_ST_3",
                LabelPosition = new Point(153, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 4,
                Mit3WegeMischer = false,
                ImageName = "Box_ST_4",
                LabelPosition = new Point(200, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 1,
                Mit3WegeMischer = false,
                ImageName = "Box_CU_1",
                LabelPosition = new Point(107, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.Cu
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 2,
                Mit3WegeMischer = false,
                ImageName = "Box_CU_2",
                LabelPosition = new Point(107, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.Cu
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 3,
                Mit3WegeMischer = false,
                ImageName = "Box_CU_3",
                LabelPosition = new Point(153, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.Cu
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoBox),
                AnzahlInKaskade = 4,
                Mit3WegeMischer = false,
                ImageName = "Box_CU_4",
                LabelPosition = new Point(200, 50),
                ThermoBoxAusführung = ThermoBoxAusführung.Cu
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 1,
                Mit3WegeMischer = true,
                ImageName = "Tank_3W_1",
                LabelPosition = new Point(128, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 2,
                Mit3WegeMischer = true,
                ImageName = "Tank_3W_2",
                LabelPosition = new Point(220, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 3,
                Mit3WegeMischer = true,
                ImageName = "Tank_3W_3",
                LabelPosition = new Point(312, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 4,
                Mit3WegeMischer = true,
                ImageName = "Tank_3W_4",
                LabelPosition = new Point(379, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 1,
                Mit3WegeMischer = false,
                ImageName = "Tank_direkt_1",
                LabelPosition = new Point(128, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 2,
                Mit3WegeMischer = false,
                ImageName = "Tank_direkt_2",
                LabelPosition = new Point(220, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 3,
                Mit3WegeMischer = false,
                ImageName = "Tank_direkt_3",
                LabelPosition = new Point(312, 50)
            },
            new ImageInfo
            {
                ObjectType = typeof (ThermoTank),
                AnzahlInKaskade = 4,
                Mit3WegeMischer = false,
                ImageName = "Tank_direkt_4",
                LabelPosition = new Point(379, 50)
            },
            new ImageInfo
            {
                AnzahlInKaskade = 0,
                Mit3WegeMischer = true,
                ImageName = "HK_3W"
            },
            new ImageInfo
            {
                AnzahlInKaskade = 0,
                Mit3WegeMischer = false,
                ImageName = "HK_direkt"
            },
        };
    }
}
