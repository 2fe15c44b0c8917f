/*
 * Maps a unit type, a cascade count, a three-way-mixer flag and, for ThermoBoxes, the Ausführung
 * to a schematic image name and label position held in a fixed table, then loads the named bitmap.
 * The generic lookup serves ThermoBox and ThermoTank. A separate lookup serves the heating-circuit
 * piping, whose entries carry no type and a cascade count of 0. Every lookup must match exactly
 * one table entry. If none matches, an ArgumentException is thrown; if more than one matches,
 * SingleOrDefault throws InvalidOperationException.
 */
using System;
using Talrovel.KTS.ObjectModel;
using Talrovel.Ui.Wpf.Graphics;
using System.Drawing;
using System.Linq;

namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    /// <summary>
    /// Holds no state besides ImageData, so the outcome of a lookup depends only on its arguments
    /// and that table.
    /// </summary>
    public class ImageRepository
    {
        /// <summary>
        /// Resolves the table entry first, so an unknown combination throws ArgumentException
        /// before any resource is loaded. Only the entry's ImageName is used here; the label
        /// position is left to callers of GetImageDataInfo.
        /// </summary>
        public Bitmap GetImage<T>(T ktsObject, int anzahlInKaskade, bool mit3WegeMischer)
        {
            ImageInfo imageDataInfo = GetImageDataInfo(ktsObject, anzahlInKaskade, mit3WegeMischer);
            // The chosen ImageName is handed to ImageHelper together with this instance to build
            // the bitmap.
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, imageDataInfo.ImageName);
        }

        /// <summary>
        /// Takes the same two steps for the heating-circuit piping, whose image depends on the
        /// mixer flag alone.
        /// </summary>
        public Bitmap GetHeizkreisImage(bool mit3WegeMischer)
        {
            // 0 is the cascade count the piping entries are stored under.
            ImageInfo imageDataInfo = GetImageDataInfo(0, mit3WegeMischer);
            return ImageHelper.CreateBitmapFromEmbeddedResource(this, imageDataInfo.ImageName);
        }

        /// <summary>
        /// The match uses typeof(T), the static type argument, not the object's runtime type:
        /// calling with T = object on a ThermoBox finds no entry and throws. The object itself is
        /// read only to get a ThermoBox's Ausführung, so for tanks just the type argument, count
        /// and flag decide.
        /// </summary>
        public ImageInfo GetImageDataInfo<T>(T ktsObject, int anzahlInKaskade, bool mit3WegeMischer)
        {
            // A null object or one that is not a ThermoBox gives null here and takes the branch
            // that ignores Ausführung.
            var thermoBox = ktsObject as ThermoBox;
            ImageInfo imageInfo;
            if (thermoBox != null)
            {
                // Boxes exist in two Ausführungen with identical counts and flags, so Ausführung
                // must be part of the key to keep the match unique. For example, three
                // VollEdelstahl boxes give Box_ST_3, and three Cu boxes give Box_CU_3.
                imageInfo = ImageData.SingleOrDefault(
                    d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == typeof(T) && d.Mit3WegeMischer == mit3WegeMischer &&
                         d.ThermoBoxAusführung == thermoBox.Ausführung);
            }
            else
            {
                // ThermoTank entries set no Ausführung and are unique by count and mixer flag
                // alone. Counts 1 to 4 exist in both mixer variants; for example, two tanks
                // without a mixer give Tank_direkt_2.
                imageInfo = ImageData.SingleOrDefault(
                    d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == typeof(T) && d.Mit3WegeMischer == mit3WegeMischer);
            }
            // Reached for combinations the table lacks, such as a ThermoBox with a mixer, five
            // tanks or a count of 0. The heating-circuit entries never match here, because their
            // type is null.
            if (imageInfo == null)
            {
                // The message names only the type and the cascade count, although the mixer flag
                // and Ausführung are part of the key too.
                throw new ArgumentException($"Keine Image für {typeof(T).Name}, AnzahlInKaskade = {anzahlInKaskade} gefunden.");
            }

            return imageInfo;
        }

        /// <summary>
        /// Finds the heating-circuit piping entry, recognised by a null ObjectType. With the count
        /// 0 used by GetHeizkreisImage, each mixer flag has exactly one entry: HK_3W with a mixer
        /// and HK_direkt without.
        /// </summary>
        public ImageInfo GetImageDataInfo(int anzahlInKaskade, bool mit3WegeMischer)
        {
            // Any count other than 0 finds nothing and throws ArgumentException.
            ImageInfo imageInfo = ImageData.SingleOrDefault(
                d => d.AnzahlInKaskade == anzahlInKaskade && d.ObjectType == null && d.Mit3WegeMischer == mit3WegeMischer);
            if (imageInfo == null)
            {
                throw new ArgumentException($"Keine Image für Heizkreisverrohrung gefunden.");
            }

            return imageInfo;
        }

        /// <summary>
        /// The lookup table is built anew for each repository instance and is publicly writable.
        /// Its key of ObjectType, AnzahlInKaskade, Mit3WegeMischer and, for boxes,
        /// ThermoBoxAusführung must stay unique per entry, or SingleOrDefault throws. It lists
        /// ThermoBoxes with one to five units in VollEdelstahl and in Cu, all without a mixer, and
        /// ThermoTanks with one to four units, each with and without a mixer. It also holds the two
        /// piping entries with a null type and count 0, which set no LabelPosition.
        /// </summary>
        public ImageInfo[] ImageData = new ImageInfo[]
                                       {
                                           new ImageInfo
                                           {
                                               // The LabelPosition x value grows with the width of
                                               // the cascade, while y stays at 50. Boxes use 107
                                               // for one and two units, 153 for three, and 200 for
                                               // four and five; tanks use 128, 220, 312 and 379 for
                                               // one to four units. Image names follow the patterns
                                               // Box_ST_n, Box_CU_n, Tank_3W_n and Tank_direkt_n,
                                               // where n is the cascade count.
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 1,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_ST_1",
                                               LabelPosition = new Point(107, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 2,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_ST_2",
                                               LabelPosition = new Point(107, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 3,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_ST_3",
                                               LabelPosition = new Point(153, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 4,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_ST_4",
                                               LabelPosition = new Point(200, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 5,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_ST_5",
                                               LabelPosition = new Point(200, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.VollEdelstahl
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 1,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_CU_1",
                                               LabelPosition = new Point(107, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.Cu
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 2,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_CU_2",
                                               LabelPosition = new Point(107, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.Cu
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 3,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_CU_3",
                                               LabelPosition = new Point(153, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.Cu
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 4,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_CU_4",
                                               LabelPosition = new Point(200, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.Cu
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoBox),
                                               AnzahlInKaskade = 5,
                                               Mit3WegeMischer = false,
                                               ImageName = "Box_CU_5",
                                               LabelPosition = new Point(200, 50),
                                               ThermoBoxAusführung = ThermoBoxAusführung.Cu
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 1,
                                               Mit3WegeMischer = true,
                                               ImageName = "Tank_3W_1",
                                               LabelPosition = new Point(128, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 2,
                                               Mit3WegeMischer = true,
                                               ImageName = "Tank_3W_2",
                                               LabelPosition = new Point(220, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 3,
                                               Mit3WegeMischer = true,
                                               ImageName = "Tank_3W_3",
                                               LabelPosition = new Point(312, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 4,
                                               Mit3WegeMischer = true,
                                               ImageName = "Tank_3W_4",
                                               LabelPosition = new Point(379, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 1,
                                               Mit3WegeMischer = false,
                                               ImageName = "Tank_direkt_1",
                                               LabelPosition = new Point(128, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 2,
                                               Mit3WegeMischer = false,
                                               ImageName = "Tank_direkt_2",
                                               LabelPosition = new Point(220, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 3,
                                               Mit3WegeMischer = false,
                                               ImageName = "Tank_direkt_3",
                                               LabelPosition = new Point(312, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = typeof(ThermoTank),
                                               AnzahlInKaskade = 4,
                                               Mit3WegeMischer = false,
                                               ImageName = "Tank_direkt_4",
                                               LabelPosition = new Point(379, 50)
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = null,
                                               AnzahlInKaskade = 0,
                                               Mit3WegeMischer = true,
                                               ImageName = "HK_3W"
                                           },
                                           new ImageInfo
                                           {
                                               ObjectType = null,
                                               AnzahlInKaskade = 0,
                                               Mit3WegeMischer = false,
                                               ImageName = "HK_direkt"
                                           }
                                       };
    }
}
