/*
 * Builds and holds application-wide shared state: registry-style key and value names, a German
 * culture, the start mode, several flags, and three static lookup tables. The instance constructor
 * fills those tables in a fixed sequence. It first renders every schematic icon into up to four
 * colour-backed variants in g_Bitmap. It then builds four-orientation previews in g_PreviewImage,
 * and finally parses semicolon-separated connection descriptions into g_SymbolData. All tables are
 * indexed by casting ImageType or ImageSubType values to int, so each enum value must fit its
 * array. The tables hold nulls until an instance has been constructed, and a later instance
 * overwrites every entry it writes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Globalization;

namespace Talrovel.Core.Schemagenerator
{
	/// <summary>
	/// Mixes read-only constants, mutable public statics and an instance constructor whose only
	/// effect is filling the static tables. The class has no instance fields of its own, so
	/// creating an instance serves only to run that table build. The nested PreviewImage is the one
	/// type here that carries per-object state.
	/// </summary>
	public class MyGlobals
	{
		/// <summary>
		/// Number of slots in each band of g_Bitmap and the length of g_SymbolData. Every ImageType
		/// cast to int must stay below this, because CreateImage writes up to index plus 606 into
		/// an array of 808 slots. That makes 201 the largest usable index: 201 + 606 = 807.
		/// </summary>
		public static readonly int m_nImageCount = 202;

		/// <summary>
		/// Start of the second band of g_Bitmap, so the selected variant of image n sits at n +
		/// 202. For example, image 5 is stored at 207.
		/// </summary>
		public static readonly int m_nSelectedOffSet = m_nImageCount;
		/// <summary>
		/// Start of the third band, so the modified variant of image n sits at n + 404.
		/// CreateModifiedImage computes the same offset as 2 * m_nImageCount instead of using this
		/// field. If the band layout changes, both places must change together or the two methods
		/// will write to different slots.
		/// </summary>
		public static readonly int m_nModifiedOffSet = m_nImageCount * 2;

		/// <summary>
		/// Key paths written without a hive prefix such as HKEY_CURRENT_USER. Both strings end in
		/// the same trailing segment, so changing that segment means editing both. Being static
		/// readonly, they are fixed once the type is initialised.
		/// </summary>
		public static readonly String g_regPathDPNI = @"SOFTWARE\Talrovel\Interface\6.0";
		public static readonly String g_regPath = @"SOFTWARE\Talrovel\SGV2\6.0";

		/// <summary>
		/// Plain names with no path separator, unlike the key paths above. They are fixed strings,
		/// so renaming one changes which stored value any lookup by this name finds.
		/// </summary>
		public static readonly String g_regPath_LastFileName = "LastFileName";
		public static readonly String g_regPath_OpenLastFile = "OpenLastFile";
		public static readonly String g_regPath_ShowDimensionMsg = "ShowDimMsg";

		/// <summary>
		/// Creates the German (Germany) culture once. Culture names are matched without regard to
		/// case, so "De-de" resolves to de-DE. Numbers formatted or parsed through this culture use
		/// a comma as the decimal separator and a dot for grouping, unlike the invariant culture.
		/// </summary>
		public static readonly CultureInfo g_CultureInfo = new CultureInfo("De-de");

		/// <summary>
		/// A bare relative file name with no directory part. Used on its own, it resolves against
		/// the current working directory rather than any fixed folder.
		/// </summary>
		public static readonly String g_libFileName = "lib.sgl";

		/// <summary>
		/// A mutable switch that is false until something sets it. This and the other public static
		/// fields have no locking, so writes from several threads are not coordinated.
		/// </summary>
		public static Boolean g_newExportVersion = false;
		/// <summary>
		/// A one-letter language code, initially "D".
		/// </summary>
		public static String g_strLanguage = "D";

		/// <summary>
		/// ST_NONE is the first member and therefore has the value 0, which is also the default of
		/// an unassigned StartType.
		/// </summary>
		public enum StartType { ST_NONE, ST_CLASSIC, ST_CAD };
		/// <summary>
		/// Stays ST_NONE until a start mode is assigned.
		/// </summary>
		public static StartType g_startType = StartType.ST_NONE;
		public static Modul g_startModul = Modul.NONE;
		/// <summary>
		/// Both paths start as empty strings rather than null, so string operations on them do not
		/// throw before real paths are assigned.
		/// </summary>
		public static String g_strApplicationPath = "";
		public static String g_strHelpPath = "";

		/// <summary>
		/// Null until assigned. Because it is static, the form stays reachable for the lifetime of
		/// the process once it is set.
		/// </summary>
		public static AMainForm g_AMainForm;

		/// <summary>
		/// Null until a Handler_Floor is stored here.
		/// </summary>
		public static Handler_Floor g_ClonedHandlerFloor = null;
		/// <summary>
		/// Starts false, while g_transferRooms below starts true. Both are plain public statics
		/// with no change notification.
		/// </summary>
		public static Boolean g_break = false;
		public static Boolean g_transferRooms = true;

		/// <summary>
		/// Four bands of m_nImageCount slots each, 808 in all: normal, selected, modified, and
		/// selected-plus-modified variants. A slot stays null if its ImageType is never passed to
		/// CreateImage or CreateModifiedImage, or if a flag skips that band.
		/// </summary>
		public static Bitmap[] g_Bitmap = new Bitmap[m_nImageCount * 4];
		/// <summary>
		/// One entry per ImageType index, filled by CreateSymbolData or CreateSimpleSymbolData.
		/// Entries for types passed to neither method stay null.
		/// </summary>
		public static SymbolData[] g_SymbolData = new SymbolData[m_nImageCount];

		/// <summary>
		/// Holds four orientations of one preview picture in slots 0 to 3, together with a display
		/// name. It can either rotate a single source into all four orientations itself or be given
		/// each orientation separately through setRotation.
		/// </summary>
		public class PreviewImage
		{
			/// <summary>
			/// The array always has four elements. readonly only fixes the array reference, so
			/// setRotation can still replace individual entries.
			/// </summary>
			private readonly Bitmap[] m_Bitmap;
			/// <summary>
			/// The index the creating code passed in. CreatePreviewImage and CreatePreviewImageText
			/// both pass the subtype's integer value, which is also the preview's position in
			/// g_PreviewImage.
			/// </summary>
			private int m_nIndex;
			/// <summary>
			/// Public and writable, so the caption can be changed after construction without
			/// rebuilding the bitmaps.
			/// </summary>
			public String m_strRealName;

			/// <summary>
			/// Fills all four slots from one source: slot 0 unrotated, slot 1 turned 270 degrees
			/// clockwise (a quarter turn anticlockwise), slot 2 turned 180 degrees, and slot 3
			/// turned 90 degrees clockwise. Each slot gets its own copy, so disposing or drawing on
			/// one slot leaves the others and the caller's bitmap untouched.
			/// </summary>
			public PreviewImage(int index, Bitmap bmpResource, String strRealName)
			{
				m_nIndex = index;
				m_strRealName = strRealName;
				m_Bitmap = new Bitmap[4];
				// A fresh copy is made on every pass because RotateFlip turns the bitmap in place.
				// Rotating one shared copy would pile up the turns and leave all four slots
				// pointing at the same object.
				for (int nRotationIndex = 0; nRotationIndex < 4; nRotationIndex++)
				{
					Bitmap bmpResourceClone = new Bitmap(bmpResource);								// Kopie erstellen (Original bleibt unberührt)
					bmpResourceClone.MakeTransparent();												// Hintergrund : transparent

					// Case 0 has no entry, so slot 0 keeps the source orientation. A square source
					// keeps its size in every slot, while a non-square source has width and height
					// swapped in slots 1 and 3.
					switch (nRotationIndex)
					{
						case 1: bmpResourceClone.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
						case 2: bmpResourceClone.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
						case 3: bmpResourceClone.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
					}
					m_Bitmap[nRotationIndex] = bmpResourceClone;									// aktuelle Kopie als neue Rotation speichern
				}
			}

			/// <summary>
			/// Creates an empty preview with all four slots null. Each slot must be filled through
			/// setRotation before getBitmap can return a bitmap for that orientation.
			/// </summary>
			public PreviewImage(int index, String strRealName)
			{
				m_nIndex = index;
				m_strRealName = strRealName;
				m_Bitmap = new Bitmap[4];
			}

			/// <summary>
			/// Stores one orientation exactly as supplied, without rotating it, so the caller must
			/// already pass a picture drawn for that orientation. nRotIndex must be 0 to 3,
			/// otherwise the array access throws IndexOutOfRangeException. Calling again with the
			/// same index replaces the earlier copy.
			/// </summary>
			public void setRotation(int nRotIndex, Bitmap bmpResource)
			{
				Bitmap bmpResourceClone = new Bitmap(bmpResource);									// Kopie erstellen (Original bleibt unberührt)
				bmpResourceClone.MakeTransparent();													// Hintergrund : transparent
				m_Bitmap[nRotIndex] = bmpResourceClone;												// Kopie als Rotation speichern
			}

			/// <summary>
			/// Converts the Angle value to its integer and uses that as the slot index, so Angle's
			/// values must map onto 0 to 3. A slot that was never filled returns null rather than
			/// throwing.
			/// </summary>
			public Bitmap getBitmap(Angle nRotationIndex)
			{
				return m_Bitmap[(int)nRotationIndex];
			}
		}

		/// <summary>
		/// Indexed by ImageSubType cast to int. With 256 slots, every subtype value used in the
		/// constructor must be below 256, and entries for subtypes not set up there stay null.
		/// </summary>
		public static PreviewImage[] g_PreviewImage = new PreviewImage[256];

		/// <summary>
		/// Runs three phases in a fixed order: icon variants into g_Bitmap, previews into
		/// g_PreviewImage, then symbol descriptions into g_SymbolData. The phases write to separate
		/// arrays and none reads another's output, so their order does not affect the results. The
		/// arrays are not cleared first, so a second instance replaces only the entries it writes,
		/// and anything stored there by other code stays in place.
		/// </summary>
		public MyGlobals()
		{
			// The first TW element icon comes from an icon resource converted with ToBitmap.
			// Background code 0 puts it on the system control colour in the normal slot. Passing
			// true for both flags also produces the cyan selected, light pink modified and cyan
			// selected-plus-modified variants, all drawn from the same icon.
			CreateImage(ImageType.TW_BEGIN, Res_TW_Icons.TW__BEGIN.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_ANGLE_UNKNOWN_DIR, Res_TW_Icons.TW_AngleUnknownDir.ToBitmap(), 0, true, true);
			// Passing false for the modified flag leaves the modified slot free for the next call,
			// which draws a separate MOD icon there. The same pair of calls repeats for each pipe,
			// angle, filler and automatic-knot element below.
			CreateImage(ImageType.TW_GO_ANGLE_LEFT, Res_TW_Icons.TW_AngleLeft.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_ANGLE_LEFT, Res_TW_Icons.TW_AngleLeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_ANGLE_RIGHT, Res_TW_Icons.TW_AngleRight.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_ANGLE_RIGHT, Res_TW_Icons.TW_AngleRightMOD.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_FILLER, Res_TW_Icons.TW_Filler.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_FILLER, Res_TW_Icons.TW_Filler.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_FILLERVERT, Res_TW_Icons.TW_FillerVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_FILLERVERT, Res_TW_Icons.TW_FillerVertMOD.ToBitmap(), 0);
			// The left and plain automatic knots each get their own normal and MOD icon pair. Each
			// pair writes only its own type's slots, so the order of these pairs could change
			// without affecting the table.
			CreateImage(ImageType.TW_GO_KNOT_AUTO_LEFT, Res_TW_Icons.TW_Knot_Auto_Left.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_KNOT_AUTO_LEFT, Res_TW_Icons.TW_Knot_Auto_LeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_KNOT_AUTO, Res_TW_Icons.TW_Knot_Auto.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_KNOT_AUTO, Res_TW_Icons.TW_Knot_AutoMOD.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_PIPE, Res_TW_Icons.TW_Pipe.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_PIPE, Res_TW_Icons.TW_PipeMOD.ToBitmap(), 0);
			CreateImage(ImageType.TW_GO_PIPE_VERT, Res_TW_Icons.TW_PipeVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.TW_GO_PIPE_VERT, Res_TW_Icons.TW_PipeVertMOD.ToBitmap(), 0);
			// The user angle, empty, error, user knot, strand and clear elements take the full set
			// of variants. Their modified slot therefore shows the normal icon on light pink
			// rather than a separate MOD picture.
			CreateImage(ImageType.TW_GO_ANGLE_USER_RIGHT, Res_TW_Icons.TW_AngleUserRight.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_EMPTY, Res_TW_Icons.TW_Empty.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_ERROR, Res_TW_Icons.TW_Error.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_KNOT_USER, Res_TW_Icons.TW_Knot_User.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_STRAND_FILL, Res_TW_Icons.TW_Strand_Fill.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_STRAND_MID, Res_TW_Icons.TW_Strand_Mid.ToBitmap(), 0, true, true);
			CreateImage(ImageType.TW_GO_CLEAR, Res_TW_Icons.TW_Clear.ToBitmap(), 0, true, true);

			// Fixture icons use background code 1, so their normal variant sits on white instead
			// of the system control colour. Their selected and modified variants use the same
			// fixed cyan and light pink as every other element.
			CreateImage(ImageType.TW00_Ventil, Res_TW_Icons.TW00_Ventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW01_Waschtisch, Res_TW_Icons.TW01_Waschtisch.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW02_WaschtischWand, Res_TW_Icons.TW02_WaschtischWand.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW03a_WCNeben, Res_TW_Icons.TW03a_WCNeben.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW03_WCOben, Res_TW_Icons.TW03_WCOben.ToBitmap(), 1, true, true);

			CreateImage(ImageType.TW04_StandWCSpuelkasten, Res_TW_Icons.TW04_StandWCSpuelkasten.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW05_StandWCDruckSpueler, Res_TW_Icons.TW05_StandWCDruckSpueler.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW06_DruckWC, Res_TW_Icons.TW06_DruckWC.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW07_SpuelWC, Res_TW_Icons.TW07_SpuelWC.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW08_Dusche, Res_TW_Icons.TW08_Dusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW09_UPDusche, Res_TW_Icons.TW09_UPDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW10_BadBrause, Res_TW_Icons.TW10_BadBrause.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW11_UPBadBrause, Res_TW_Icons.TW11_UPBadBrause.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW12_UPReihenDusche, Res_TW_Icons.TW12_UPReihenDusche.ToBitmap(), 1, true, true);
			// The ImageType names carry an X suffix that the resource names lack. The pairing of
			// type and picture comes only from each call, not from any matching of names.
			CreateImage(ImageType.TW13_SpueleX, Res_TW_Icons.TW13_Spuele.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW14_Spuele_mit_Wandarmatur, Res_TW_Icons.TW14_Spuele_mit_Wandarmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW15_KombiSpueleX, Res_TW_Icons.TW15_KombiSpuele.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW17_Reihenwaschanlage, Res_TW_Icons.TW17_Reihenwaschanlage.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW18_Spuelmaschine, Res_TW_Icons.TW18_Spuelmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW19_Waschmaschine, Res_TW_Icons.TW19_Waschmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW20_KochendWassergeraet, Res_TW_Icons.TW20_KochendWassergeraet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW21_Urinal_mit_Radar, Res_TW_Icons.TW21_Urinal_mit_Radar.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW22_Urinal_mit_Druckspueler, Res_TW_Icons.TW22_Urinal_mit_Druckspueler.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW23_Bidet, Res_TW_Icons.TW23_Bidet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW24_BodenAblauf_durchflossen, Res_TW_Icons.TW24_BodenAblauf_durchflossen.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW25_VerbraucherBelueftet, Res_TW_Icons.TW25_VerbraucherBelueftet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW26_Auslaufventil, Res_TW_Icons.TW26_Auslaufventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW28_EinzelArmatur, Res_TW_Icons.TW28_EinzelArmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW29_MischArmatur, Res_TW_Icons.TW29_MischArmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW30_Ausgussbecken, Res_TW_Icons.TW30_Ausgussbecken.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW31_MReihenDusche, Res_TW_Icons.TW31_MReihenDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW32_NotDusche, Res_TW_Icons.TW32_NotDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW33_Fusswaschbecken, Res_TW_Icons.TW33_Fusswaschbecken.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW34_Pflegekombi_Rein_DesinX, Res_TW_Icons.TW34_Pflegekombi_Rein_Desin.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW35_Pflegekombi_WaschmaschineX, Res_TW_Icons.TW35_Pflegekombi_Waschmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW36_InstrumentenspueltischX, Res_TW_Icons.TW36_Instrumentenspueltisch.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW37_Armbadeplatz, Res_TW_Icons.TW37_Armbadeplatz.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW38_Hubbadewanne, Res_TW_Icons.TW38_Hubbadewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW39_Sitzbadewanne, Res_TW_Icons.TW39_Sitzbadewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW40_Medizinische_Badewanne, Res_TW_Icons.TW40_Medizinische_Badewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW41_Dusche_gefliest, Res_TW_Icons.TW41_Dusche_gefliest.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW42_Gipsbeckenanlage, Res_TW_Icons.TW42_Gipsbeckenanlage.ToBitmap(), 1, true, true);

			// The three flushing entries close the TW fixtures. Each one writes only the four
			// slots of its own type, so their order relative to the other entries makes no
			// difference.
			CreateImage(ImageType.TW45_SpuelEinheit, Res_TW_Icons.TW45_SpuelEinheit.ToBitmap(), 1, true, true);
			CreateImage(ImageType.TW44_SpuelVentilmitBegr, Res_TW_Icons.TW44_SpuelVentilmitBegr.ToBitmap(), 1, true, true);
			// TW46 is drawn from the TW44 icon, so both types show the same picture in all four
			// variants.
			CreateImage(ImageType.TW46_SpuelVentilmitBegrStrang, Res_TW_Icons.TW44_SpuelVentilmitBegr.ToBitmap(), 1, true, true);

			// The AW set repeats the TW pattern using the AW icon resource, in a slightly
			// different call order. Because each call addresses only its own type's slots,
			// ordering between types has no effect on the resulting table.
			CreateImage(ImageType.AW_BEGIN, Res_AW_Icons.AW__BEGIN.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_ANGLE_UNKNOWN_DIR, Res_AW_Icons.AW_AngleUnknownDir.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_ANGLE_RIGHT, Res_AW_Icons.AW_AngleRight.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_ANGLE_RIGHT, Res_AW_Icons.AW_AngleRightMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_FILLER, Res_AW_Icons.AW_Filler.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_FILLER, Res_AW_Icons.AW_FillerMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_FILLERVERT, Res_AW_Icons.AW_FillerVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_FILLERVERT, Res_AW_Icons.AW_FillerVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_KNOT_AUTO, Res_AW_Icons.AW_Knot_Auto.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_KNOT_AUTO, Res_AW_Icons.AW_Knot_AutoMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_KNOT_AUTO_LEFT, Res_AW_Icons.AW_Knot_Auto_Left.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_KNOT_AUTO_LEFT, Res_AW_Icons.AW_Knot_Auto_LeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_PIPE, Res_AW_Icons.AW_Pipe.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_PIPE, Res_AW_Icons.AW_PipeMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_PIPE_VERT, Res_AW_Icons.AW_PipeVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_PIPE_VERT, Res_AW_Icons.AW_PipeVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.AW_GO_ANGLE_LEFT, Res_AW_Icons.AW_AngleLeft.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.AW_GO_ANGLE_LEFT, Res_AW_Icons.AW_AngleLeftMOD.ToBitmap(), 0);
			// The AW set includes a user-defined left angle alongside the right one, each with the
			// full variant set.
			CreateImage(ImageType.AW_GO_ANGLE_USER_LEFT, Res_AW_Icons.AW_AngleUserLeft.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_ANGLE_USER_RIGHT, Res_AW_Icons.AW_AngleUserRight.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_EMPTY, Res_AW_Icons.AW_Empty.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_ERROR, Res_AW_Icons.AW_Error.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_STRAND_FILL, Res_AW_Icons.AW_Strand_Fill.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_STRAND_MID, Res_AW_Icons.AW_Strand_Mid.ToBitmap(), 0, true, true);
			CreateImage(ImageType.AW_GO_CLEAR, Res_AW_Icons.AW_Clear.ToBitmap(), 0, true, true);

			// The AW fixtures mirror the TW fixture list on a white background. Each AW type keeps
			// its own slots, separate from its TW counterpart.
			CreateImage(ImageType.AW00_Ventil, Res_AW_Icons.AW00_Ventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW01_Waschtisch, Res_AW_Icons.AW01_Waschtisch.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW02_WaschtischWand, Res_AW_Icons.AW02_WaschtischWand.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW03a_WCNeben, Res_AW_Icons.AW03a_WCNeben.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW03_WCOben, Res_AW_Icons.AW03_WCOben.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW04_StandWCSpuelkasten, Res_AW_Icons.AW04_StandWCSpuelkasten.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW05_StandWCDruckSpueler, Res_AW_Icons.AW05_StandWCDruckSpueler.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW06_DruckWC, Res_AW_Icons.AW06_DruckWC.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW07_SpuelWC, Res_AW_Icons.AW07_SpuelWC.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW08_Dusche, Res_AW_Icons.AW08_Dusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW09_UPDusche, Res_AW_Icons.AW09_UPDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW10_BadBrause, Res_AW_Icons.AW10_BadBrause.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW11_UPBadBrause, Res_AW_Icons.AW11_UPBadBrause.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW12_UPReihenDusche, Res_AW_Icons.AW12_UPReihenDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW13_SpueleX, Res_AW_Icons.AW13_Spuele.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW14_Spuele_mit_Wandarmatur, Res_AW_Icons.AW14_Spuele_mit_Wandarmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW15_KombiSpueleX, Res_AW_Icons.AW15_KombiSpuele.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW17_Reihenwaschanlage, Res_AW_Icons.AW17_Reihenwaschanlage.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW18_Spuelmaschine, Res_AW_Icons.AW18_Spuelmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW19_Waschmaschine, Res_AW_Icons.AW19_Waschmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW20_KochendWassergeraet, Res_AW_Icons.AW20_KochendWassergeraet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW21_Urinal_mit_Radar, Res_AW_Icons.AW21_Urinal_mit_Radar.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW22_Urinal_mit_Druckspueler, Res_AW_Icons.AW22_Urinal_mit_Druckspueler.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW23_Bidet, Res_AW_Icons.AW23_Bidet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW24_BodenAblauf_durchflossen, Res_AW_Icons.AW24_BodenAblauf_durchflossen.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW25_VerbraucherBelueftet, Res_AW_Icons.AW25_VerbraucherBelueftet.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW26_Auslaufventil, Res_AW_Icons.AW26_Auslaufventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW28_EinzelArmatur, Res_AW_Icons.AW28_EinzelArmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW29_MischArmatur, Res_AW_Icons.AW29_MischArmatur.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW30_Ausgussbecken, Res_AW_Icons.AW30_Ausgussbecken.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW31_MReihenDusche, Res_AW_Icons.AW31_MReihenDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW32_NotDusche, Res_AW_Icons.AW32_NotDusche.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW33_Fusswaschbecken, Res_AW_Icons.AW33_Fusswaschbecken.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW34_Pflegekombi_Rein_DesinX, Res_AW_Icons.AW34_Pflegekombi_Rein_Desin.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW35_Pflegekombi_WaschmaschineX, Res_AW_Icons.AW35_Pflegekombi_Waschmaschine.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW36_InstrumentenspueltischX, Res_AW_Icons.AW36_Instrumentenspueltisch.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW37_Armbadeplatz, Res_AW_Icons.AW37_Armbadeplatz.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW38_Hubbadewanne, Res_AW_Icons.AW38_Hubbadewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW39_Sitzbadewanne, Res_AW_Icons.AW39_Sitzbadewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW40_Medizinische_Badewanne, Res_AW_Icons.AW40_Medizinische_Badewanne.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW41_Dusche_gefliest, Res_AW_Icons.AW41_Dusche_gefliest.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW42_Gipsbeckenanlage, Res_AW_Icons.AW42_Gipsbeckenanlage.ToBitmap(), 1, true, true);
			// AW44 and AW45 end the AW fixtures and are not paired with the TW44 to TW46 flushing
			// types. Each has its own icon.
			CreateImage(ImageType.AW44_SpuelVentil, Res_AW_Icons.AW44_SpuelVentil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.AW45_SpuelVentilmitBegr, Res_AW_Icons.AW45_SpuelVentilmitBegr.ToBitmap(), 1, true, true);
    
			// In the HZ set, the elements with separate MOD icons come first and the full-variant
			// elements follow. Because a slot depends only on the type, this ordering gives the
			// same result as the TW arrangement.
			CreateImage(ImageType.HZ_GO_FILLERVERT, Res_HZ_Icons.HZ_FillerVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_FILLERVERT, Res_HZ_Icons.HZ_FillerVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_KNOT_AUTO, Res_HZ_Icons.HZ_Knot_Auto.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_KNOT_AUTO, Res_HZ_Icons.HZ_Knot_AutoMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_KNOT_AUTO_LEFT, Res_HZ_Icons.HZ_Knot_Auto_Left.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_KNOT_AUTO_LEFT, Res_HZ_Icons.HZ_Knot_Auto_LeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_PIPE, Res_HZ_Icons.HZ_Pipe.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_PIPE, Res_HZ_Icons.HZ_PipeMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_PIPE_VERT, Res_HZ_Icons.HZ_PipeVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_PIPE_VERT, Res_HZ_Icons.HZ_PipeVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_ANGLE_LEFT, Res_HZ_Icons.HZ_AngleLeft.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_ANGLE_LEFT, Res_HZ_Icons.HZ_AngleLeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_ANGLE_RIGHT, Res_HZ_Icons.HZ_AngleRight.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_ANGLE_RIGHT, Res_HZ_Icons.HZ_AngleRightMOD.ToBitmap(), 0);
			CreateImage(ImageType.HZ_GO_FILLER, Res_HZ_Icons.HZ_Filler.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.HZ_GO_FILLER, Res_HZ_Icons.HZ_FillerMOD.ToBitmap(), 0);
		    
			// The HZ begin marker and the remaining markers take the full variant set with light
			// pink modified backgrounds.
			CreateImage(ImageType.HZ_BEGIN, Res_HZ_Icons.HZ__BEGIN.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_ANGLE_UNKNOWN_DIR, Res_HZ_Icons.HZ_AngleUnknownDir.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_ANGLE_USER_LEFT, Res_HZ_Icons.HZ_AngleUserLeft.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_ANGLE_USER_RIGHT, Res_HZ_Icons.HZ_AngleUserRight.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_EMPTY, Res_HZ_Icons.HZ_Empty.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_ERROR, Res_HZ_Icons.HZ_Error.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_KNOT_USER, Res_HZ_Icons.HZ_Knot_User.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_STRAND_FILL, Res_HZ_Icons.HZ_Strand_Fill.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_STRAND_MID, Res_HZ_Icons.HZ_Strand_Mid.ToBitmap(), 0, true, true);
			CreateImage(ImageType.HZ_GO_CLEAR, Res_HZ_Icons.HZ_Clear.ToBitmap(), 0, true, true);
			
			// Heating fixtures on white. Several come as right and left pairs, and each side of a
			// pair is drawn from its own icon rather than produced by mirroring one picture.
			CreateImage(ImageType.HZ00_Ventil, Res_HZ_Icons.HZ00_Ventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ01_Plattenheizkoerper, Res_HZ_Icons.HZ01_Plattenheizkoerper.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ26_Plattenheizkoerper_links, Res_HZ_Icons.HZ26_Plattenheizkoerper_links.ToBitmap(), 1, true, true);
			
			CreateImage(ImageType.HZ02_Plattenheizkoerper_RT_OU, Res_HZ_Icons.HZ02_Plattenheizkoerper_RT_OU.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ27_Plattenheizkoerper_RT_OU_links, Res_HZ_Icons.HZ27_Plattenheizkoerper_RT_OU_links.ToBitmap(), 1, true, true);
			
			CreateImage(ImageType.HZ03_Plattenheizkoerper_RT_UU, Res_HZ_Icons.HZ03_Plattenheizkoerper_RT_UU.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ28_Plattenheizkoerper_RT_UU_links, Res_HZ_Icons.HZ28_Plattenheizkoerper_RT_UU_links.ToBitmap(), 1, true, true);
			
			// The six radiator variants each have a distinct icon and their own ImageType slot.
			// Nothing in this method derives one side of a pair from the other.
			CreateImage(ImageType.HZ20_RADIATOR_EINSEITIG_RECHTS, Res_HZ_Icons.HZ20_RADIATOR_EINSEITIG_RECHTS.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ21_RADIATOR_EINSEITIG_LINKS, Res_HZ_Icons.HZ21_RADIATOR_EINSEITIG_LINKS.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ22_RADIATOR_REITEND_LINKS, Res_HZ_Icons.HZ22_RADIATOR_REITEND_LINKS.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ23_RADIATOR_REITEND_RECHTS, Res_HZ_Icons.HZ23_RADIATOR_REITEND_RECHTS.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ24_RADIATOR_WECHSELSEITIG_LINKS, Res_HZ_Icons.HZ24_RADIATOR_WECHSELSEITIG_LINKS.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ25_RADIATOR_WECHSELSEITIG_RECHTS, Res_HZ_Icons.HZ25_RADIATOR_WECHSELSEITIG_RECHTS.ToBitmap(), 1, true, true);
			
			CreateImage(ImageType.HZ05_Konvektor, Res_HZ_Icons.HZ05_Konvektor.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ17_Konvektor_links, Res_HZ_Icons.HZ17_Konvektor_links.ToBitmap(), 1, true, true);
			
			CreateImage(ImageType.HZ06_Ventilheizkoerper, Res_HZ_Icons.HZ06_Ventilheizkoerper.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ19_VENTILHEIZKOERPER2, Res_HZ_Icons.HZ19_VENTILHEIZKOERPER2.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ07_T6Heizkoerper, Res_HZ_Icons.HZ07_T6Heizkoerper.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ18_T6HEIZKOERPER1, Res_HZ_Icons.HZ18_T6HEIZKOERPER1.ToBitmap(), 1, true, true);
			
			CreateImage(ImageType.HZ08_Badheizkoerper, Res_HZ_Icons.HZ08_Badheizkoerper.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ29_Badheizkoerper_links, Res_HZ_Icons.HZ29_Badheizkoerper_links.ToBitmap(), 1, true, true);
			
			// The floor-heating and general consumer or exchanger icons follow the same
			// white-background, full-variant pattern.
			CreateImage(ImageType.HZ09_Fussboden_meander, Res_HZ_Icons.HZ09_Fussboden_meander.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ10_Fussboden_bifilar, Res_HZ_Icons.HZ10_Fussboden_bifilar.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ11_Fussboden_Meander_mit_rand, Res_HZ_Icons.HZ11_Fussboden_Meander_mit_rand.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ12_Fussboden_bifilar_mit_rand, Res_HZ_Icons.HZ12_Fussboden_bifilar_mit_rand.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ13_VERBRAUCHER_ALLGEMEIN, Res_HZ_Icons.HZ13_VERBRAUCHER_ALLGEMEIN.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ15_WARMETAUSCHER_ALLGEMEIN, Res_HZ_Icons.HZ15_WARMETAUSCHER_ALLGEMEIN.ToBitmap(), 1, true, true);
			CreateImage(ImageType.HZ16_WAERMETAUSCHER_KLIMAGERÄT, Res_HZ_Icons.HZ16_WAERMETAUSCHER_KLIMAGERÄT.ToBitmap(), 1, true, true);
			
			// The NG set follows the TW layout, including separate MOD icons for the pipe-like
			// elements.
			CreateImage(ImageType.NG_BEGIN, Res_NG_Icons.NG__BEGIN.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_ANGLE_UNKNOWN_DIR, Res_NG_Icons.NG_AngleUnknownDir.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_ANGLE_LEFT, Res_NG_Icons.NG_AngleLeft.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_ANGLE_LEFT, Res_NG_Icons.NG_AngleLeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_ANGLE_RIGHT, Res_NG_Icons.NG_AngleRight.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_ANGLE_RIGHT, Res_NG_Icons.NG_AngleRightMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_FILLER, Res_NG_Icons.NG_Filler.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_FILLER, Res_NG_Icons.NG_FillerMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_FILLERVERT, Res_NG_Icons.NG_FillerVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_FILLERVERT, Res_NG_Icons.NG_FillerVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_KNOT_AUTO_LEFT, Res_NG_Icons.NG_Knot_Auto_Left.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_KNOT_AUTO_LEFT, Res_NG_Icons.NG_Knot_Auto_LeftMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_KNOT_AUTO, Res_NG_Icons.NG_Knot_Auto.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_KNOT_AUTO, Res_NG_Icons.NG_Knot_AutoMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_PIPE, Res_NG_Icons.NG_Pipe.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_PIPE, Res_NG_Icons.NG_PipeMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_PIPE_VERT, Res_NG_Icons.NG_PipeVert.ToBitmap(), 0, true, false);
			CreateModifiedImage(ImageType.NG_GO_PIPE_VERT, Res_NG_Icons.NG_PipeVertMOD.ToBitmap(), 0);
			CreateImage(ImageType.NG_GO_ANGLE_USER_LEFT, Res_NG_Icons.NG_AngleUserLeft.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_ANGLE_USER_RIGHT, Res_NG_Icons.NG_AngleUserRight.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_EMPTY, Res_NG_Icons.NG_Empty.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_ERROR, Res_NG_Icons.NG_Error.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_KNOT_USER, Res_NG_Icons.NG_Knot_User.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_STRAND_FILL, Res_NG_Icons.NG_Strand_Fill.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_STRAND_MID, Res_NG_Icons.NG_Strand_Mid.ToBitmap(), 0, true, true);
			CreateImage(ImageType.NG_GO_CLEAR, Res_NG_Icons.NG_Clear.ToBitmap(), 0, true, true);

			// Gas appliance icons on a white background, each with the full set of variants.
			CreateImage(ImageType.NG00_Ventil, Res_NG_Icons.NG00_Ventil.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG02_GasHerdH, Res_NG_Icons.NG02_GasHerdH.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG03_GasHeizHerdHH, Res_NG_Icons.NG03_GasHeizHerdHH.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG04_GasKuehlSchrank, Res_NG_Icons.NG04_GasKuehlSchrank.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG05_GasSteckdose, Res_NG_Icons.NG05_GasSteckdose.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG06_DurchlaufWasserheizer, Res_NG_Icons.NG06_DurchlaufWasserheizer.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG07_UmlaufWasserheizerUWH, Res_NG_Icons.NG07_UmlaufWasserheizerUWH.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG08_VorratsWasserheizerVWH, Res_NG_Icons.NG08_VorratsWasserheizerVWH.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG09_KombiWasserheizer, Res_NG_Icons.NG09_KombiWasserheizer.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG10_GasRaumheizerRH, Res_NG_Icons.NG10_GasRaumheizerRH.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG11_AussenwandGasRaumheizer, Res_NG_Icons.NG11_AussenwandGasRaumheizer.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG12_Heizkessel, Res_NG_Icons.NG12_Heizkessel.ToBitmap(), 1, true, true);
			CreateImage(ImageType.NG13_GasTherme, Res_NG_Icons.NG13_GasTherme.ToBitmap(), 1, true, true);

			// Wasser-Kalt
			CreatePreviewImage(ImageSubType.TW_BEGIN, Res__Preview_Bitmaps.TW_WasWarDasNoch, ResString.X_BEGIN);
			// Single-bitmap previews: each call rotates one source into all four orientations and
			// stores it under its subtype. Any preview already at that index is replaced.
			CreatePreviewImage(ImageSubType.TW_ObjektAnschluss, Res__Preview_Bitmaps.TW_ObjektAnschluss, ResString.X_ObjektAnschluss);
			CreatePreviewImage(ImageSubType.TW_Anschlussteil, Res__Preview_Bitmaps.TW_Anschlussteil, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.TW_Anbohrschelle, Res__Preview_Bitmaps.TW_Anbohrschelle, ResString.X_Anbohrschelle);
			CreatePreviewImage(ImageSubType.TW_Sicherheitsventil, Res__Preview_Bitmaps.TW_Sicherheitsventil, ResString.X_Sicherheitsventil);
			CreatePreviewImage(ImageSubType.TW_RohrTrenner, Res__Preview_Bitmaps.TW_Rohrtrenner, ResString.X_RohrTrenner);
			CreatePreviewImage(ImageSubType.TW_Rohr, Res__Preview_Bitmaps.TW_Rohr, ResString.X_Rohr);
			CreatePreviewImage(ImageSubType.TW_Winkel, Res__Preview_Bitmaps.TW_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.TW_Kreuz, Res__Preview_Bitmaps.TW_Kreuz, ResString.X_Kreuz);
			CreatePreviewImage(ImageSubType.TW_Abzweig, Res__Preview_Bitmaps.TW_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.TW_Ventil, Res__Preview_Bitmaps.TW_Ventil, ResString.X_Ventil);
			// The sampling valve reuses the plain valve bitmap and differs only in caption, so
			// both subtypes show the same picture in every orientation.
			CreatePreviewImage(ImageSubType.TW_VENTIL_PROBENAHME, Res__Preview_Bitmaps.TW_Ventil, ResString.X_Ventil_Probeentnahme);
			CreatePreviewImage(ImageSubType.TW_Ventil_Entleerung, Res__Preview_Bitmaps.TW_Ventil_Entleerung, ResString.X_Ventil_Entleerung);
			CreatePreviewImage(ImageSubType.TW_EckVentil, Res__Preview_Bitmaps.TW_Eckventil, ResString.X_EckVentil);
			CreatePreviewImage(ImageSubType.TW_Schieber, Res__Preview_Bitmaps.TW_Schieber, ResString.X_Schieber);
			CreatePreviewImage(ImageSubType.TW_KFRVentil, Res__Preview_Bitmaps.TW_KFRVentil, ResString.X_KFRVentil);
			// The same applies to the non-return valve and its sampling variant: one bitmap, two
			// captions.
			CreatePreviewImage(ImageSubType.TW_KFRVENTIL_PROBENAHME, Res__Preview_Bitmaps.TW_KFRVentil, ResString.X_KFRVentil_Probeentnahme);
			CreatePreviewImage(ImageSubType.TW_Auslaufventil_Rohrtrenner, Res__Preview_Bitmaps.TW_Auslaufventil_Rohrtrenner, ResString.X_RohrtrennerMitAuslauf);
			CreatePreviewImage(ImageSubType.TW_Leckageventil, Res__Preview_Bitmaps.TW_Leckageventil, ResString.X_LeckageVentil);
			CreatePreviewImage(ImageSubType.TW_KugelAbsperrVentil, Res__Preview_Bitmaps.TW_KugelAbsperrVentil, ResString.X_KugelAbsperrVentil);
			CreatePreviewImage(ImageSubType.TW_UPAbsperrarmatur, Res__Preview_Bitmaps.TW_UPAbsperrarmatur, ResString.X_UPAbsperrarmatur);
			CreatePreviewImage(ImageSubType.TW_KugelAbsperrHahn, Res__Preview_Bitmaps.TW_KugelAbsperrHahn, ResString.X_KugelAbsperrHahn);
			CreatePreviewImage(ImageSubType.TW_DoppelDose, Res__Preview_Bitmaps.TW_DoppelDose, ResString.X_DoppelDose);
			CreatePreviewImage(ImageSubType.TW_SpuelAbzweig, Res__Preview_Bitmaps.TW_SpuelAbzweig, ResString.X_SpuelAbzweig);
			// The meter comes as four separately drawn bitmaps, one per orientation. The first
			// call for the subtype creates an empty preview, and each call fills the slot given by
			// its third argument: here R goes to slot 0, O to 1, L to 2 and U to 3.
			CreatePreviewImageText(ImageSubType.TW_Zaehler, Res__Preview_Bitmaps.TWR_Zaehler, 0, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Zaehler, Res__Preview_Bitmaps.TWO_Zaehler, 1, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Zaehler, Res__Preview_Bitmaps.TWL_Zaehler, 2, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Zaehler, Res__Preview_Bitmaps.TWU_Zaehler, 3, ResString.X_Zaehler);
			// The meter section keeps its own four pictures but reuses the meter caption, so both
			// subtypes display the same name.
			CreatePreviewImageText(ImageSubType.TW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWR_Wasserzaehlerstrecke, 0, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWO_Wasserzaehlerstrecke, 1, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWL_Wasserzaehlerstrecke, 2, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWU_Wasserzaehlerstrecke, 3, ResString.X_Zaehler);
			CreatePreviewImage(ImageSubType.TW_RohrUnterbrecher, Res__Preview_Bitmaps.TW_RohrUnterbrecher, ResString.X_RohrUnterbrecher);
			CreatePreviewImage(ImageSubType.TW_Rueckflussverh, Res__Preview_Bitmaps.TW_Rueckflussverh, ResString.X_Rueckflussverh);
			CreatePreviewImage(ImageSubType.TW_Unterbrechung, Res__Preview_Bitmaps.TW_Unterbrechung, ResString.X_Unterbrechung);
			// The filter is set up the same way: four hand-drawn orientations, with the R resource
			// in slot 0.
			CreatePreviewImageText(ImageSubType.TW_Filter, Res__Preview_Bitmaps.TWR_Filter, 0, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TW_Filter, Res__Preview_Bitmaps.TWO_Filter, 1, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TW_Filter, Res__Preview_Bitmaps.TWL_Filter, 2, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TW_Filter, Res__Preview_Bitmaps.TWU_Filter, 3, ResString.X_Filter);
			// Three different subtypes share the X_Entleerung caption. Captions and pictures are
			// set independently, so each of these previews still has its own bitmaps.
			CreatePreviewImage(ImageSubType.TW_RingLeitungsUnterbrechung, Res__Preview_Bitmaps.TW_RingLeitungsUnterbrechung, ResString.X_Entleerung);
			CreatePreviewImage(ImageSubType.TW_Entleerung, Res__Preview_Bitmaps.TW_Entleerung, ResString.X_Entleerung);
			CreatePreviewImage(ImageSubType.TW_Endstueck, Res__Preview_Bitmaps.TW_Endstueck, ResString.X_Entleerung);
			// Each forced-branch variant fills the four slots of its own subtype. A further call
			// with a rotation index already used for that subtype would overwrite that slot
			// without any warning.
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig, Res__Preview_Bitmaps.TWR_ZwangsAbzweig, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig, Res__Preview_Bitmaps.TWO_ZwangsAbzweig, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig, Res__Preview_Bitmaps.TWL_ZwangsAbzweig, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig, Res__Preview_Bitmaps.TWU_ZwangsAbzweig, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWR_ZwangsAbzweig2, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWO_ZwangsAbzweig2, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWL_ZwangsAbzweig2, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWU_ZwangsAbzweig2, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWR_ZwangsAbzweig3, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWO_ZwangsAbzweig3, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWL_ZwangsAbzweig3, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWU_ZwangsAbzweig3, 3, ResString.X_ZwangsAbzweig);
			// The dynamic variants follow in the order dyn3, dyn2, dyn. The order of calls is
			// irrelevant, because each subtype's preview is created on its first call and only
			// completed by the later ones.
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWR_ZwangsAbzweig_dyn3, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWO_ZwangsAbzweig_dyn3, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWL_ZwangsAbzweig_dyn3, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWU_ZwangsAbzweig_dyn3, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWR_ZwangsAbzweig_dyn2, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWO_ZwangsAbzweig_dyn2, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWL_ZwangsAbzweig_dyn2, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWU_ZwangsAbzweig_dyn2, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWR_ZwangsAbzweig_dyn, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWO_ZwangsAbzweig_dyn, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWL_ZwangsAbzweig_dyn, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWU_ZwangsAbzweig_dyn, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImage(ImageSubType.TW_SpuelAbzweigVentil, Res__Preview_Bitmaps.TW_SpuelAbzweigVentil, ResString.X_SpuelAbzweigVentil);
			CreatePreviewImage(ImageSubType.TW_SpuelVentil, Res__Preview_Bitmaps.TW_SpuelVentil, ResString.X_SpuelVentil);
			// TW_SpuelEinheitStrang reuses the bitmap of TW_SpuelVentilmitBegrStrang, and these
			// flushing subtypes all share the X_SpuelVentil caption.
			CreatePreviewImage(ImageSubType.TW_SpuelVentilmitBegr, Res__Preview_Bitmaps.TW_SpuelVentilmitBegr, ResString.X_SpuelVentil);
			CreatePreviewImage(ImageSubType.TW_SpuelVentilmitBegrStrang, Res__Preview_Bitmaps.TW_SpuelVentilmitBegrStrang, ResString.X_SpuelVentil);
			CreatePreviewImage(ImageSubType.TW_SpuelEinheitStrang, Res__Preview_Bitmaps.TW_SpuelVentilmitBegrStrang, ResString.X_SpuelVentil);
			CreatePreviewImage(ImageSubType.TW_Volumenstrommesser, Res__Preview_Bitmaps.TW_Volumenstrommesser, ResString.X_Volumenstrommesser);
			CreatePreviewImage(ImageSubType.TW_Thermometer, Res__Preview_Bitmaps.TW_Thermometer, ResString.X_Thermometer);
			CreatePreviewImage(ImageSubType.TW_SpuelAusblasVentil, Res__Preview_Bitmaps.TW_SpuelAusblasVentil, ResString.X_SpuelAusblasVentil);
			// The drinking-water heater is another four-slot preview, using the same R/O/L/U to
			// 0/1/2/3 assignment as the meter.
			CreatePreviewImageText(ImageSubType.TW_TrinkWErwaermer, Res__Preview_Bitmaps.TWR_TrinkWErwaermer, 0, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TW_TrinkWErwaermer, Res__Preview_Bitmaps.TWO_TrinkWErwaermer, 1, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TW_TrinkWErwaermer, Res__Preview_Bitmaps.TWL_TrinkWErwaermer, 2, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TW_TrinkWErwaermer, Res__Preview_Bitmaps.TWU_TrinkWErwaermer, 3, ResString.X_TrinkWErwaermer);
			CreatePreviewImage(ImageSubType.TW_Brandschutzmanschette, Res__Preview_Bitmaps.TW_Brandschutzmanschette, ResString.X_Brandschutzmanschette);
			CreatePreviewImage(ImageSubType.TW_DruckminderVentil, Res__Preview_Bitmaps.TW_DruckminderVentil, ResString.X_DruckminderVentil);

			// Wasser-Warm
			CreatePreviewImage(ImageSubType.TWW_BEGIN, Res__Preview_Bitmaps.TWW_WasWarDasNoch, ResString.X_BEGIN);
			// The warm-water block repeats the cold-water layout with TWW resources. Its subtypes
			// have their own indices, so the two blocks do not overwrite each other as long as the
			// ImageSubType values differ.
			CreatePreviewImage(ImageSubType.TWW_ObjektAnschluss, Res__Preview_Bitmaps.TWW_ObjektAnschluss, ResString.X_ObjektAnschluss);
			CreatePreviewImage(ImageSubType.TWW_Anschlussteil, Res__Preview_Bitmaps.TWW_Anschlussteil, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.TWW_Sicherheitsventil, Res__Preview_Bitmaps.TWW_Sicherheitsventil, ResString.X_Sicherheitsventil);
			CreatePreviewImage(ImageSubType.TWW_RohrTrenner, Res__Preview_Bitmaps.TWW_Rohrtrenner, ResString.X_RohrTrenner);
			CreatePreviewImage(ImageSubType.TWW_Rohr, Res__Preview_Bitmaps.TWW_Rohr, ResString.X_Rohr);
			CreatePreviewImage(ImageSubType.TWW_Winkel, Res__Preview_Bitmaps.TWW_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.TWW_Kreuz, Res__Preview_Bitmaps.TWW_Kreuz, ResString.X_Kreuz);
			CreatePreviewImage(ImageSubType.TWW_Abzweig, Res__Preview_Bitmaps.TWW_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.TWW_Ventil, Res__Preview_Bitmaps.TWW_Ventil, ResString.X_Ventil);
			CreatePreviewImage(ImageSubType.TWW_Ventil_Entleerung, Res__Preview_Bitmaps.TWW_Ventil_Entleerung, ResString.X_Ventil_Entleerung);
			CreatePreviewImage(ImageSubType.TWW_VENTIL_PROBENAHME, Res__Preview_Bitmaps.TWW_Ventil, ResString.X_Ventil_Probeentnahme);
			CreatePreviewImage(ImageSubType.TWW_EckVentil, Res__Preview_Bitmaps.TWW_Eckventil, ResString.X_EckVentil);
			CreatePreviewImage(ImageSubType.TWW_Schieber, Res__Preview_Bitmaps.TWW_Schieber, ResString.X_Schieber);
			CreatePreviewImage(ImageSubType.TWW_KFRVentil, Res__Preview_Bitmaps.TWW_KFRVentil, ResString.X_KFRVentil);
			CreatePreviewImage(ImageSubType.TWW_KugelAbsperrVentil, Res__Preview_Bitmaps.TWW_KugelAbsperrVentil, ResString.X_KugelAbsperrVentil);
			CreatePreviewImage(ImageSubType.TWW_UPAbsperrarmatur, Res__Preview_Bitmaps.TWW_UPAbsperrarmatur, ResString.X_UPAbsperrarmatur);
			CreatePreviewImage(ImageSubType.TWW_KugelAbsperrHahn, Res__Preview_Bitmaps.TWW_KugelAbsperrHahn, ResString.X_KugelAbsperrHahn);
			CreatePreviewImage(ImageSubType.TWW_DoppelDose, Res__Preview_Bitmaps.TWW_DoppelDose, ResString.X_DoppelDose);
			// The left and right double sockets are separate subtypes, and each is rotated
			// automatically from its own bitmap.
			CreatePreviewImage(ImageSubType.TWW_DoppelDose_Links, Res__Preview_Bitmaps.TWW_Doppeldose_Links, ResString.X_DoppelDose);
			CreatePreviewImage(ImageSubType.TWW_DoppelDose_Rechts, Res__Preview_Bitmaps.TWW_Doppeldose_Rechts, ResString.X_DoppelDose);
			CreatePreviewImage(ImageSubType.TWW_SpuelAbzweig, Res__Preview_Bitmaps.TWW_SpuelAbzweig, ResString.X_SpuelAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_Zaehler, Res__Preview_Bitmaps.TWWR_Zaehler, 0, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Zaehler, Res__Preview_Bitmaps.TWWO_Zaehler, 1, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Zaehler, Res__Preview_Bitmaps.TWWL_Zaehler, 2, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Zaehler, Res__Preview_Bitmaps.TWWU_Zaehler, 3, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWWR_Wasserzaehlerstrecke, 0, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWWO_Wasserzaehlerstrecke, 1, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWWL_Wasserzaehlerstrecke, 2, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWW_Wasserzaehlerstrecke, Res__Preview_Bitmaps.TWWU_Wasserzaehlerstrecke, 3, ResString.X_Zaehler);
			CreatePreviewImage(ImageSubType.TWW_RohrUnterbrecher, Res__Preview_Bitmaps.TWW_RohrUnterbrecher, ResString.X_RohrUnterbrecher);
			CreatePreviewImage(ImageSubType.TWW_Rueckflussverh, Res__Preview_Bitmaps.TWW_Rueckflussverh, ResString.X_Rueckflussverh);
			CreatePreviewImage(ImageSubType.TWW_Unterbrechung, Res__Preview_Bitmaps.TWW_Unterbrechung, ResString.X_Unterbrechung);
			CreatePreviewImageText(ImageSubType.TWW_Filter, Res__Preview_Bitmaps.TWWR_Filter, 0, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWW_Filter, Res__Preview_Bitmaps.TWWO_Filter, 1, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWW_Filter, Res__Preview_Bitmaps.TWWL_Filter, 2, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWW_Filter, Res__Preview_Bitmaps.TWWU_Filter, 3, ResString.X_Filter);
			CreatePreviewImage(ImageSubType.TWW_Entleerung, Res__Preview_Bitmaps.TWW_Entleerung, ResString.X_Entleerung);
			CreatePreviewImage(ImageSubType.TWW_Endstueck, Res__Preview_Bitmaps.TWW_Endstueck, ResString.X_Endstueck);
			// The circulation end splitter shares the X_Endstueck caption with the end piece just
			// above it.
			CreatePreviewImage(ImageSubType.TWW_ZirkEndeTeiler, Res__Preview_Bitmaps.TWW_ZirkEndeTeiler, ResString.X_Endstueck);
			CreatePreviewImage(ImageSubType.TWW_SpuelAbzweigVentil, Res__Preview_Bitmaps.TWW_SpuelAbzweigVentil, ResString.X_SpuelAbzweigVentil);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig2, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig2, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig2, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig2, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig2, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig3, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig3, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig3, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig3, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig3, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig_dyn2, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig_dyn2, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig_dyn2, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn2, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig_dyn2, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig_dyn3, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig_dyn3, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig_dyn3, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn3, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig_dyn3, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWWR_ZwangsAbzweig_dyn, 0, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWWO_ZwangsAbzweig_dyn, 1, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWWL_ZwangsAbzweig_dyn, 2, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_ZwangsAbzweig_dyn, Res__Preview_Bitmaps.TWWU_ZwangsAbzweig_dyn, 3, ResString.X_ZwangsAbzweig);
			CreatePreviewImageText(ImageSubType.TWW_TrinkWErwaermer, Res__Preview_Bitmaps.TWWR_TrinkWErwaermer, 0, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWW_TrinkWErwaermer, Res__Preview_Bitmaps.TWWO_TrinkWErwaermer, 1, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWW_TrinkWErwaermer, Res__Preview_Bitmaps.TWWL_TrinkWErwaermer, 2, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWW_TrinkWErwaermer, Res__Preview_Bitmaps.TWWU_TrinkWErwaermer, 3, ResString.X_TrinkWErwaermer);
			CreatePreviewImage(ImageSubType.TWW_Brandschutzmanschette, Res__Preview_Bitmaps.TWW_Brandschutzmanschette, ResString.X_Brandschutzmanschette);
			// For the circulation link, the L resource fills slot 0 and R fills slot 1, unlike the
			// meter and filter blocks. Which picture appears for a given Angle therefore depends
			// on the index in each call, not on the letter in the resource name.
			CreatePreviewImageText(ImageSubType.TWW_AnbindungZirkulation, Res__Preview_Bitmaps.TWWL_AnbindungZirkulation, 0, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWW_AnbindungZirkulation, Res__Preview_Bitmaps.TWWR_AnbindungZirkulation, 1, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWW_AnbindungZirkulation, Res__Preview_Bitmaps.TWWO_AnbindungZirkulation, 2, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWW_AnbindungZirkulation, Res__Preview_Bitmaps.TWWU_AnbindungZirkulation, 3, ResString.X_AnbindungZirkulation);
			// The L and R forms also exist as separate subtypes, each rotated automatically from a
			// single bitmap, alongside the four-slot subtype above.
			CreatePreviewImage(ImageSubType.TWW_AnbindungZirkulationL, Res__Preview_Bitmaps.TWW_AnbindungZirkulationL, ResString.X_AnbindungZirkulation);
			CreatePreviewImage(ImageSubType.TWW_AnbindungZirkulationR, Res__Preview_Bitmaps.TWW_AnbindungZirkulationR, ResString.X_AnbindungZirkulation);
			// The inliner start uses the same assignment as the circulation link: L in slot 0, R
			// in 1, O in 2, U in 3.
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWWL_ZirkInlinerAnfang, 0, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWWR_ZirkInlinerAnfang, 1, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWWO_ZirkInlinerAnfang, 2, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWWU_ZirkInlinerAnfang, 3, ResString.X_ZirkInlinerAnfang);
			// The inliner end previews show their own pictures but use the X_ZirkInlinerKopf
			// caption, as do the two single-bitmap inliner ends further down.
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWWL_ZirkInlinerEndeDG, 0, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWWR_ZirkInlinerEndeDG, 1, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWWO_ZirkInlinerEndeDG, 2, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWW_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWWU_ZirkInlinerEndeDG, 3, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWW_DruckminderVentil, Res__Preview_Bitmaps.TWW_DruckminderVentil, ResString.X_DruckminderVentil);
			CreatePreviewImage(ImageSubType.TWW_ZirkInlinerEnde, Res__Preview_Bitmaps.TWW_ZirkInlinerEnde, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWW_ZirkInlinerEnde2, Res__Preview_Bitmaps.TWW_ZirkInlinerEnde2, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWW_ZirkBypass, Res__Preview_Bitmaps.TWW_ZirkBypass, ResString.X_ZirkBypass);

			// Wasser-Zirkulation
			CreatePreviewImage(ImageSubType.TWZ_BEGIN, Res__Preview_Bitmaps.TWZ_WasWarDasNoch, ResString.X_BEGIN);
			// The circulation block starts at the pipe. Its four-slot subtypes follow the
			// warm-water assignment: R first for meter, filter and heater, L first for link and
			// inliner.
			CreatePreviewImage(ImageSubType.TWZ_Rohr, Res__Preview_Bitmaps.TWZ_Rohr, ResString.X_Rohr);
			CreatePreviewImage(ImageSubType.TWZ_Winkel, Res__Preview_Bitmaps.TWZ_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.TWZ_Kreuz, Res__Preview_Bitmaps.TWZ_Kreuz, ResString.X_Kreuz);
			CreatePreviewImage(ImageSubType.TWZ_Abzweig, Res__Preview_Bitmaps.TWZ_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.TWZ_Ventil, Res__Preview_Bitmaps.TWZ_Ventil, ResString.X_Ventil);
			CreatePreviewImage(ImageSubType.TWZ_VENTIL_PROBENAHME, Res__Preview_Bitmaps.TWZ_Ventil, ResString.X_Ventil_Probeentnahme);
			CreatePreviewImage(ImageSubType.TWZ_Ventil_Entleerung, Res__Preview_Bitmaps.TWZ_Ventil_Entleerung, ResString.X_Ventil_Entleerung);
			CreatePreviewImage(ImageSubType.TWZ_EckVentil, Res__Preview_Bitmaps.TWZ_Eckventil, ResString.X_EckVentil);
			CreatePreviewImage(ImageSubType.TWZ_Schieber, Res__Preview_Bitmaps.TWZ_Schieber, ResString.X_Schieber);
			CreatePreviewImage(ImageSubType.TWZ_KFRVentil, Res__Preview_Bitmaps.TWZ_KFRVentil, ResString.X_KFRVentil);
			CreatePreviewImage(ImageSubType.TWZ_KugelAbsperrVentil, Res__Preview_Bitmaps.TWZ_KugelAbsperrVentil, ResString.X_KugelAbsperrVentil);
			CreatePreviewImage(ImageSubType.TWZ_UPAbsperrarmatur, Res__Preview_Bitmaps.TWZ_UPAbsperrarmatur, ResString.X_UPAbsperrarmatur);
			CreatePreviewImage(ImageSubType.TWZ_KugelAbsperrHahn, Res__Preview_Bitmaps.TWZ_KugelAbsperrHahn, ResString.X_KugelAbsperrHahn);
			// Circulation meter: R goes to slot 0 and U to slot 3.
			CreatePreviewImageText(ImageSubType.TWZ_Zaehler, Res__Preview_Bitmaps.TWZR_Zaehler, 0, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWZ_Zaehler, Res__Preview_Bitmaps.TWZO_Zaehler, 1, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWZ_Zaehler, Res__Preview_Bitmaps.TWZL_Zaehler, 2, ResString.X_Zaehler);
			CreatePreviewImageText(ImageSubType.TWZ_Zaehler, Res__Preview_Bitmaps.TWZU_Zaehler, 3, ResString.X_Zaehler);
			CreatePreviewImage(ImageSubType.TWZ_RohrUnterbrecher, Res__Preview_Bitmaps.TWZ_RohrUnterbrecher, ResString.X_RohrUnterbrecher);
			CreatePreviewImage(ImageSubType.TWZ_Rueckflussverh, Res__Preview_Bitmaps.TWZ_Rueckflussverh, ResString.X_Rueckflussverh);
			CreatePreviewImage(ImageSubType.TWZ_Unterbrechung, Res__Preview_Bitmaps.TWZ_Unterbrechung, ResString.X_Unterbrechung);
			CreatePreviewImageText(ImageSubType.TWZ_Filter, Res__Preview_Bitmaps.TWZR_Filter, 0, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWZ_Filter, Res__Preview_Bitmaps.TWZO_Filter, 1, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWZ_Filter, Res__Preview_Bitmaps.TWZL_Filter, 2, ResString.X_Filter);
			CreatePreviewImageText(ImageSubType.TWZ_Filter, Res__Preview_Bitmaps.TWZU_Filter, 3, ResString.X_Filter);
			// Circulation link: L goes to slot 0, matching the warm-water link.
			CreatePreviewImageText(ImageSubType.TWZ_AnbindungZirkulation, Res__Preview_Bitmaps.TWZL_AnbindungZirkulation, 0, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWZ_AnbindungZirkulation, Res__Preview_Bitmaps.TWZR_AnbindungZirkulation, 1, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWZ_AnbindungZirkulation, Res__Preview_Bitmaps.TWZO_AnbindungZirkulation, 2, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWZ_AnbindungZirkulation, Res__Preview_Bitmaps.TWZU_AnbindungZirkulation, 3, ResString.X_AnbindungZirkulation);
			CreatePreviewImage(ImageSubType.TWZ_AnbindungZirkulationL, Res__Preview_Bitmaps.TWZ_AnbindungZirkulationL, ResString.X_AnbindungZirkulation);
			CreatePreviewImage(ImageSubType.TWZ_AnbindungZirkulationR, Res__Preview_Bitmaps.TWZ_AnbindungZirkulationR, ResString.X_AnbindungZirkulation);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWZL_ZirkInlinerAnfang, 0, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWZR_ZirkInlinerAnfang, 1, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWZO_ZirkInlinerAnfang, 2, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerAnfang, Res__Preview_Bitmaps.TWZU_ZirkInlinerAnfang, 3, ResString.X_ZirkInlinerAnfang);
			CreatePreviewImage(ImageSubType.TWZ_Entleerung, Res__Preview_Bitmaps.TWZ_Entleerung, ResString.X_Entleerung);
			CreatePreviewImageText(ImageSubType.TWZ_TrinkWErwaermer, Res__Preview_Bitmaps.TWZR_TrinkWErwaermer, 0, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWZ_TrinkWErwaermer, Res__Preview_Bitmaps.TWZO_TrinkWErwaermer, 1, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWZ_TrinkWErwaermer, Res__Preview_Bitmaps.TWZL_TrinkWErwaermer, 2, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWZ_TrinkWErwaermer, Res__Preview_Bitmaps.TWZU_TrinkWErwaermer, 3, ResString.X_TrinkWErwaermer);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWZL_ZirkInlinerEndeDG, 0, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWZR_ZirkInlinerEndeDG, 1, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWZO_ZirkInlinerEndeDG, 2, ResString.X_ZirkInlinerKopf);
			CreatePreviewImageText(ImageSubType.TWZ_ZirkInlinerEndeDG, Res__Preview_Bitmaps.TWZU_ZirkInlinerEndeDG, 3, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWZ_ZirkEndeTeiler, Res__Preview_Bitmaps.TWZ_ZirkEndeTeiler, ResString.X_Endstueck);
			// The three regulating valves use captions under KEM-prefixed keys, with each picture
			// still coming from its own bitmap.
			CreatePreviewImage(ImageSubType.TWZ_StrangRegulationsVentil, Res__Preview_Bitmaps.TWZ_StrangRegulationsVentil, ResString.X_KEM_StrangRegulationsVentil);
			CreatePreviewImage(ImageSubType.TWZ_StrangRegAutoVentil, Res__Preview_Bitmaps.TWZ_StrangRegAutoVentil, ResString.X_KEM_StrangRegAutoVentil);
			CreatePreviewImage(ImageSubType.TWZ_StrangStockwerksVentil, Res__Preview_Bitmaps.TWZ_StrangStockwerksVentil, ResString.X_KEM_StrangStockwerksVentil);
			CreatePreviewImage(ImageSubType.TWZ_ZirkInlinerEnde, Res__Preview_Bitmaps.TWZ_ZirkInlinerEnde, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWZ_ZirkInlinerEnde2, Res__Preview_Bitmaps.TWZ_ZirkInlinerEnde2, ResString.X_ZirkInlinerKopf);
			CreatePreviewImage(ImageSubType.TWZ_ZirkBypass, Res__Preview_Bitmaps.TWZ_ZirkBypass, ResString.X_ZirkBypass);
			CreatePreviewImage(ImageSubType.TWZ_Pumpe, Res__Preview_Bitmaps.TWZ_Pumpe, ResString.X_Pumpe);
			CreatePreviewImage(ImageSubType.TWZ_Brandschutzmanschette, Res__Preview_Bitmaps.TWZ_Brandschutzmanschette, ResString.X_Brandschutzmanschette);

			// Abwasser
			CreatePreviewImage(ImageSubType.AW_BEGIN, Res__Preview_Bitmaps.AW_WasWarDasNoch, ResString.X_BEGIN);
			// Waste-water previews. AW_Rohr uses the X_Rohrgerade caption rather than X_Rohr, as
			// do the rain-water and mixed-water pipes below.
			CreatePreviewImage(ImageSubType.AW_AnbindungKanal, Res__Preview_Bitmaps.AW_Anbindungskanal, ResString.X_AnbindungKanal);
			CreatePreviewImage(ImageSubType.AW_ObjektAnschluss, Res__Preview_Bitmaps.AW_ObjektAnschluss, ResString.X_ObjektAnschluss);
			CreatePreviewImage(ImageSubType.AW_Anschlussteil, Res__Preview_Bitmaps.AW_Anschlussteil, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.AW_Rohr, Res__Preview_Bitmaps.AW_Rohr, ResString.X_Rohrgerade);
			CreatePreviewImage(ImageSubType.AW_Rohrerdverlegt, Res__Preview_Bitmaps.AW_Rohrerdverlegt, ResString.X_Rohrerdverlegt);
			CreatePreviewImage(ImageSubType.AW_RohrFL, Res__Preview_Bitmaps.AW_RohrFL, ResString.X_RohrFL);
			CreatePreviewImage(ImageSubType.AW_Brandschutzmanschette, Res__Preview_Bitmaps.AW_Brandschutzmanschette, ResString.X_Brandschutzmanschette);
			CreatePreviewImage(ImageSubType.AW_Kupplung, Res__Preview_Bitmaps.AW_Kupplung, ResString.X_Kupplung);
			CreatePreviewImage(ImageSubType.AW_Uebergang_innen_aussen, Res__Preview_Bitmaps.AW_Uebergang_innen_aussen, ResString.X_Uebergang_innen_aussen);
			CreatePreviewImage(ImageSubType.AW_Schacht, Res__Preview_Bitmaps.AW_Schacht, ResString.X_Schacht);
			CreatePreviewImage(ImageSubType.AW_Winkel2x45, Res__Preview_Bitmaps.AW_Winkel2x45, ResString.X_Winkel2x45);
			CreatePreviewImage(ImageSubType.AW_Bogen, Res__Preview_Bitmaps.AW_Bogen, ResString.X_Bogen);
			// AW_Winkel shows its own bitmap but uses the X_Bogen caption, which it shares with
			// AW_Bogen.
			CreatePreviewImage(ImageSubType.AW_Winkel, Res__Preview_Bitmaps.AW_Winkel, ResString.X_Bogen);
			CreatePreviewImage(ImageSubType.AW_Winkel45, Res__Preview_Bitmaps.AW_Winkel45, ResString.X_Winkel45);
			// The 45-degree branch is a four-slot preview with R in slot 0.
			CreatePreviewImageText(ImageSubType.AW_Abzweig45, Res__Preview_Bitmaps.AWR_Abzweig45, 0, ResString.X_Abzweig45);
			CreatePreviewImageText(ImageSubType.AW_Abzweig45, Res__Preview_Bitmaps.AWO_Abzweig45, 1, ResString.X_Abzweig45);
			CreatePreviewImageText(ImageSubType.AW_Abzweig45, Res__Preview_Bitmaps.AWL_Abzweig45, 2, ResString.X_Abzweig45);
			CreatePreviewImageText(ImageSubType.AW_Abzweig45, Res__Preview_Bitmaps.AWU_Abzweig45, 3, ResString.X_Abzweig45);
			// AW_AbzweigBogen is built from the AWO_Abzweig45 bitmap, which also fills slot 1 of
			// AW_Abzweig45. Here that picture is rotated automatically, so slot 0 of this subtype
			// shows the O picture unrotated.
			CreatePreviewImage(ImageSubType.AW_AbzweigBogen, Res__Preview_Bitmaps.AWO_Abzweig45, ResString.X_AbzweigBogen);
			CreatePreviewImage(ImageSubType.AW_Abzweig, Res__Preview_Bitmaps.AW_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.AW_DoppelDose, Res__Preview_Bitmaps.AW_DoppelDose, ResString.X_DoppelDose);
			CreatePreviewImage(ImageSubType.AW_Kreuz, Res__Preview_Bitmaps.AW_Kreuz, ResString.X_Kreuz);
			CreatePreviewImage(ImageSubType.AW_Hosenrohr, Res__Preview_Bitmaps.AW_Hosenrohr, ResString.X_Hosenrohr);
			CreatePreviewImage(ImageSubType.AW_KreuzFL, Res__Preview_Bitmaps.AW_KreuzFL, ResString.X_KreuzFL);
			CreatePreviewImage(ImageSubType.AW_Unterbrechung, Res__Preview_Bitmaps.AW_Unterbrechung, ResString.X_Unterbrechung);
			CreatePreviewImage(ImageSubType.AW_Reinigungsoeffnung_rund, Res__Preview_Bitmaps.AW_Reinigungsoeffnung_rund, ResString.X_Reinigungsoeffnung_rund);
			CreatePreviewImage(ImageSubType.AW_Reinigungsoeffnung_eckig, Res__Preview_Bitmaps.AW_Reinigungsoeffnung_eckig, ResString.X_Reinigungsoeffnung_eckig);
			// Both two-way vent links are four-slot previews, while the three-way forms below are
			// rotated from single bitmaps.
			CreatePreviewImageText(ImageSubType.AW_AnbindungLueftung2, Res__Preview_Bitmaps.AWR_AnbindungLueftung2, 0, ResString.X_AnbindungLueftung2);
			CreatePreviewImageText(ImageSubType.AW_AnbindungLueftung2, Res__Preview_Bitmaps.AWO_AnbindungLueftung2, 1, ResString.X_AnbindungLueftung2);
			CreatePreviewImageText(ImageSubType.AW_AnbindungLueftung2, Res__Preview_Bitmaps.AWL_AnbindungLueftung2, 2, ResString.X_AnbindungLueftung2);
			CreatePreviewImageText(ImageSubType.AW_AnbindungLueftung2, Res__Preview_Bitmaps.AWU_AnbindungLueftung2, 3, ResString.X_AnbindungLueftung2);
			CreatePreviewImageText(ImageSubType.AW_Anbindung90Lueftung2, Res__Preview_Bitmaps.AWR_Anbindung90Lueftung2, 0, ResString.X_Anbindung90Lueftung2);
			CreatePreviewImageText(ImageSubType.AW_Anbindung90Lueftung2, Res__Preview_Bitmaps.AWO_Anbindung90Lueftung2, 1, ResString.X_Anbindung90Lueftung2);
			CreatePreviewImageText(ImageSubType.AW_Anbindung90Lueftung2, Res__Preview_Bitmaps.AWL_Anbindung90Lueftung2, 2, ResString.X_Anbindung90Lueftung2);
			CreatePreviewImageText(ImageSubType.AW_Anbindung90Lueftung2, Res__Preview_Bitmaps.AWU_Anbindung90Lueftung2, 3, ResString.X_Anbindung90Lueftung2);
			CreatePreviewImage(ImageSubType.AW_AnbindungLueftung3, Res__Preview_Bitmaps.AW_AnbindungLueftung3, ResString.X_AnbindungLueftung3);
			CreatePreviewImage(ImageSubType.AW_Anbindung90Lueftung3, Res__Preview_Bitmaps.AW_Anbindung90Lueftung3, ResString.X_Anbindung90Lueftung3);
			
			// Lüftung
			CreatePreviewImage(ImageSubType.L_BEGIN, Res__Preview_Bitmaps.L_WasWarDasNoch, ResString.X_BEGIN);
			// Ventilation previews are all rotated automatically, including the two-way links that
			// have four hand-drawn slots in the waste-water block.
			CreatePreviewImage(ImageSubType.L_Rohr, Res__Preview_Bitmaps.L_Rohr, ResString.X_Rohr);
			CreatePreviewImage(ImageSubType.L_HauptLueftung, Res__Preview_Bitmaps.L_HauptLueftung, ResString.X_HauptLueftung);
			CreatePreviewImage(ImageSubType.L_Brandschutzmanschette, Res__Preview_Bitmaps.L_Brandschutzmanschette, ResString.X_Brandschutzmanschette);
			CreatePreviewImage(ImageSubType.L_Kupplung, Res__Preview_Bitmaps.L_Kupplung, ResString.X_Kupplung);
			CreatePreviewImage(ImageSubType.L_Reinigungsoeffnung_rund, Res__Preview_Bitmaps.L_Reinigungsoeffnung_rund, ResString.X_Reinigungsoeffnung_rund);
			CreatePreviewImage(ImageSubType.L_Reinigungsoeffnung_eckig, Res__Preview_Bitmaps.L_Reinigungsoeffnung_eckig, ResString.X_Reinigungsoeffnung_eckig);
			CreatePreviewImage(ImageSubType.L_AnbindungLueftung2, Res__Preview_Bitmaps.L_AnbindungLueftung2, ResString.X_AnbindungLueftung2);
			CreatePreviewImage(ImageSubType.L_Anbindung90Lueftung2, Res__Preview_Bitmaps.L_Anbindung90Lueftung2, ResString.X_Anbindung90Lueftung2);
			CreatePreviewImage(ImageSubType.L_AnbindungLueftung3, Res__Preview_Bitmaps.L_AnbindungLueftung3, ResString.X_AnbindungLueftung3);
			CreatePreviewImage(ImageSubType.L_Anbindung90Lueftung3, Res__Preview_Bitmaps.L_Anbindung90Lueftung3, ResString.X_Anbindung90Lueftung3);

			// Regenwasser
			CreatePreviewImage(ImageSubType.RW_BEGIN, Res__Preview_Bitmaps.RW_Rohr, ResString.X_BEGIN);
			// RW_BEGIN, created just above, uses the same RW_Rohr bitmap, so the begin and pipe
			// previews look identical and differ only in caption.
			CreatePreviewImage(ImageSubType.RW_Rohr, Res__Preview_Bitmaps.RW_Rohr, ResString.X_Rohrgerade);
			CreatePreviewImage(ImageSubType.RW_Rohrerdverlegt, Res__Preview_Bitmaps.RW_Rohrerdverlegt, ResString.X_Rohrerdverlegt);
			CreatePreviewImage(ImageSubType.RW_RohrFL, Res__Preview_Bitmaps.RW_RohrFL, ResString.X_RohrFL);

			// Mischwasser
			CreatePreviewImage(ImageSubType.MW_BEGIN, Res__Preview_Bitmaps.MW_Rohr, ResString.X_BEGIN);
			// The mixed-water block does the same: MW_BEGIN and MW_Rohr share one bitmap.
			CreatePreviewImage(ImageSubType.MW_Rohr, Res__Preview_Bitmaps.MW_Rohr, ResString.X_Rohrgerade);
			CreatePreviewImage(ImageSubType.MW_Rohrerdverlegt, Res__Preview_Bitmaps.MW_Rohrerdverlegt, ResString.X_Rohrerdverlegt);
			CreatePreviewImage(ImageSubType.MW_RohrFL, Res__Preview_Bitmaps.MW_RohrFL, ResString.X_RohrFL);

			// Versorgungsleitung
			CreatePreviewImage(ImageSubType.VL_BEGIN, Res__Preview_Bitmaps.VL_WasWarDasNoch, ResString.X_BEGIN);
			// The supply-line object connection and subproject previews both use the
			// X_Anschlussteil caption.
			CreatePreviewImage(ImageSubType.VL_ObjektAnschluss, Res__Preview_Bitmaps.VL_ObjektAnschluss, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.VL_Teilprojekt, Res__Preview_Bitmaps.VL_Teilprojekt, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.VL_Rohr_Verbraucherkreis, Res__Preview_Bitmaps.VL_Rohr_Verbraucherkreis, ResString.X_Rohr_Verbraucherkreis);
			CreatePreviewImage(ImageSubType.VL_Rohr_Erzeuger_Verteilerkreis, Res__Preview_Bitmaps.VL_Rohr_Erzeuger_Verteilerkreis, ResString.X_Rohr_Erzeuger_Verteilerkreis);
			CreatePreviewImage(ImageSubType.VL_Rohr_Kesselkreis, Res__Preview_Bitmaps.VL_Rohr_Kesselkreis, ResString.X_Rohr_Kesselkreis);
			CreatePreviewImage(ImageSubType.VL_Rohr_Unterbrechung, Res__Preview_Bitmaps.VL_Rohr_Unterbrechung, ResString.X_Rohr_Unterbrechung);
			CreatePreviewImage(ImageSubType.VL_Winkel, Res__Preview_Bitmaps.VL_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.VL_Abzweig, Res__Preview_Bitmaps.VL_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.VL_Kreuzstueck, Res__Preview_Bitmaps.VL_Kreuzstueck, ResString.X_Kreuzstueck);
			CreatePreviewImage(ImageSubType.VL_Ruecklaufverschraubung_statisch, Res__Preview_Bitmaps.VL_Ruecklaufverschraubung_statisch, ResString.X_Ruecklaufverschraubung_statisch);
			CreatePreviewImage(ImageSubType.VL_Thermostatventil, Res__Preview_Bitmaps.VL_Thermostatventil, ResString.X_Thermostatventil);
			// The VV thermostatic valve reuses the plain thermostatic valve bitmap and differs
			// only in caption.
			CreatePreviewImage(ImageSubType.VL_VVThermostatventil, Res__Preview_Bitmaps.VL_Thermostatventil, ResString.X_VVThermostatventil);
			CreatePreviewImage(ImageSubType.VL_Absperrung, Res__Preview_Bitmaps.VL_Absperrung, ResString.X_Absperrung);
			CreatePreviewImage(ImageSubType.VL_3_Wege_Mischer, Res__Preview_Bitmaps.VL_3_Wege_Mischer, ResString.X_3_Wege_Mischer);
			CreatePreviewImage(ImageSubType.VL_AbsperrungTrennend, Res__Preview_Bitmaps.VL_AbsperrungTrennend, ResString.X_AbsperrungTrennend);
			CreatePreviewImage(ImageSubType.VL_Strangregulierventil, Res__Preview_Bitmaps.VL_Strangregulierventil, ResString.X_StrangRegulationsVentil);
			CreatePreviewImage(ImageSubType.VL_Kessel, Res__Preview_Bitmaps.VL_Kessel, ResString.X_Kessel);
			// The heating safety-valve subtype uses the VL_Sicherheitsventil bitmap and the shared
			// X_Sicherheitsventil caption.
			CreatePreviewImage(ImageSubType.VL_SicherheitsventilHZ, Res__Preview_Bitmaps.VL_Sicherheitsventil, ResString.X_Sicherheitsventil);
			CreatePreviewImage(ImageSubType.VL_Manometer, Res__Preview_Bitmaps.VL_Manometer, ResString.X_Manometer);
			CreatePreviewImage(ImageSubType.VL_Entleerung, Res__Preview_Bitmaps.VL_Entleerung, ResString.X_Entleerung);
			CreatePreviewImage(ImageSubType.VL_Ausdehnungsgefaess_geschlossen, Res__Preview_Bitmaps.VL_Ausdehnungsgefaess_geschlossen, ResString.X_Ausdehnungsgefaess_geschlossen);
			CreatePreviewImage(ImageSubType.VL_Pumpe, Res__Preview_Bitmaps.VL_Pumpe, ResString.X_Pumpe);
			CreatePreviewImage(ImageSubType.VL_Rueckschlagklappe_Schwerkraftbremse, Res__Preview_Bitmaps.VL_Rueckschlagklappe_Schwerkraftbremse, ResString.X_Rueckschlagklappe_Schwerkraftbremse);
			CreatePreviewImage(ImageSubType.VL_Volumenstromregler, Res__Preview_Bitmaps.VL_Volumenstromregler, ResString.X_Volumenstromregler);

			// Rücklaufleitung
			CreatePreviewImage(ImageSubType.RL_BEGIN, Res__Preview_Bitmaps.RL_WasWarDasNoch, ResString.X_BEGIN);
			// The return-line block mirrors the supply line. It adds Kappenventil and
			// Differenzdruckventil, has no Volumenstromregler entry, and has its own VV
			// thermostatic valve bitmap.
			CreatePreviewImage(ImageSubType.RL_ObjektAnschluss, Res__Preview_Bitmaps.RL_ObjektAnschluss, ResString.X_ObjektAnschluss);
			CreatePreviewImage(ImageSubType.RL_Teilprojekt, Res__Preview_Bitmaps.RL_Teilprojekt, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.RL_Rohr_Verbraucherkreis, Res__Preview_Bitmaps.RL_Rohr_Verbraucherkreis, ResString.X_Rohr_Verbraucherkreis);
			CreatePreviewImage(ImageSubType.RL_Rohr_Erzeuger_Verteilerkreis, Res__Preview_Bitmaps.RL_Rohr_Erzeuger_Verteilerkreis, ResString.X_Rohr_Erzeuger_Verteilerkreis);
			CreatePreviewImage(ImageSubType.RL_Rohr_Kesselkreis, Res__Preview_Bitmaps.RL_Rohr_Kesselkreis, ResString.X_Rohr_Kesselkreis);
			CreatePreviewImage(ImageSubType.RL_Rohr_Unterbrechung, Res__Preview_Bitmaps.RL_Rohr_Unterbrechung, ResString.X_Rohr_Unterbrechung);
			CreatePreviewImage(ImageSubType.RL_Winkel, Res__Preview_Bitmaps.RL_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.RL_Abzweig, Res__Preview_Bitmaps.RL_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.RL_Kreuzstueck, Res__Preview_Bitmaps.RL_Kreuzstueck, ResString.X_Kreuzstueck);
			CreatePreviewImage(ImageSubType.RL_Ruecklaufverschraubung_statisch, Res__Preview_Bitmaps.RL_Ruecklaufverschraubung_statisch, ResString.X_Ruecklaufverschraubung_statisch);
			CreatePreviewImage(ImageSubType.RL_Thermostatventil, Res__Preview_Bitmaps.RL_Thermostatventil, ResString.X_Thermostatventil);
			CreatePreviewImage(ImageSubType.RL_VVThermostatventil, Res__Preview_Bitmaps.RL_VVThermostatventil, ResString.X_VVThermostatventil);
			CreatePreviewImage(ImageSubType.RL_Absperrung, Res__Preview_Bitmaps.RL_Absperrung, ResString.X_Absperrung);
			CreatePreviewImage(ImageSubType.RL_Kappenventil, Res__Preview_Bitmaps.RL_Kappenventil, ResString.X_Kappenventil);
			CreatePreviewImage(ImageSubType.RL_AbsperrungTrennend, Res__Preview_Bitmaps.RL_AbsperrungTrennend, ResString.X_AbsperrungTrennend);
			CreatePreviewImage(ImageSubType.RL_3_Wege_Mischer, Res__Preview_Bitmaps.RL_3_Wege_Mischer, ResString.X_3_Wege_Mischer);
			CreatePreviewImage(ImageSubType.RL_Strangregulierventil, Res__Preview_Bitmaps.RL_Strangregulierventil, ResString.X_StrangRegulationsVentil);
			CreatePreviewImage(ImageSubType.RL_Differenzdruckventil, Res__Preview_Bitmaps.RL_Differenzdruckventil, ResString.X_Differenzdruckventil);
			CreatePreviewImage(ImageSubType.RL_Kessel, Res__Preview_Bitmaps.RL_Kessel, ResString.X_Kessel);
			CreatePreviewImage(ImageSubType.RL_SicherheitsventilHZ, Res__Preview_Bitmaps.RL_Sicherheitsventil, ResString.X_Sicherheitsventil);
			CreatePreviewImage(ImageSubType.RL_Manometer, Res__Preview_Bitmaps.RL_Manometer, ResString.X_Manometer);
			CreatePreviewImage(ImageSubType.RL_Entleerung, Res__Preview_Bitmaps.RL_Entleerung, ResString.X_Entleerung);
			CreatePreviewImage(ImageSubType.RL_Ausdehnungsgefaess_geschlossen, Res__Preview_Bitmaps.RL_Ausdehnungsgefaess_geschlossen, ResString.X_Ausdehnungsgefaess_geschlossen);
			CreatePreviewImage(ImageSubType.RL_Pumpe, Res__Preview_Bitmaps.RL_Pumpe, ResString.X_Pumpe);
			CreatePreviewImage(ImageSubType.RL_Rueckschlagklappe_Schwerkraftbremse, Res__Preview_Bitmaps.RL_Rueckschlagklappe_Schwerkraftbremse, ResString.X_Rueckschlagklappe_Schwerkraftbremse);

			// Naturgas
			CreatePreviewImage(ImageSubType.NG_BEGIN, Res__Preview_Bitmaps.NG_WasWarDasNoch, ResString.X_BEGIN);
			// Natural gas previews, each rotated automatically from a single bitmap.
			CreatePreviewImage(ImageSubType.NG_ObjektAnschluss, Res__Preview_Bitmaps.NG_ObjektAnschluss, ResString.X_ObjektAnschluss);
			CreatePreviewImage(ImageSubType.NG_Anschlussteil, Res__Preview_Bitmaps.NG_Anschlussteil, ResString.X_Anschlussteil);
			CreatePreviewImage(ImageSubType.NG_Rohr, Res__Preview_Bitmaps.NG_Rohr, ResString.X_Rohrgerade);
			CreatePreviewImage(ImageSubType.NG_Hauseinfuehrung, Res__Preview_Bitmaps.NG_Hauseinfuehrung, ResString.X_Hauseinfuehrung);
			CreatePreviewImage(ImageSubType.NG_Unterbrechung, Res__Preview_Bitmaps.NG_Unterbrechung, ResString.X_Unterbrechung);
			CreatePreviewImage(ImageSubType.NG_Winkel, Res__Preview_Bitmaps.NG_Winkel, ResString.X_Winkel);
			CreatePreviewImage(ImageSubType.NG_Abzweig, Res__Preview_Bitmaps.NG_Abzweig, ResString.X_Abzweig);
			CreatePreviewImage(ImageSubType.NG_Kreuz, Res__Preview_Bitmaps.NG_Kreuz, ResString.X_Kreuz);
			CreatePreviewImage(ImageSubType.NG_KugelAbsperrHahn, Res__Preview_Bitmaps.NG_KugelAbsperrHahn, ResString.X_KugelAbsperrHahn);
			CreatePreviewImage(ImageSubType.NG_KegelAbsperrHahnEck, Res__Preview_Bitmaps.NG_KegelAbsperrHahnEck, ResString.X_KegelAbsperrHahnEck);
			CreatePreviewImage(ImageSubType.NG_Gasmangelsicherung, Res__Preview_Bitmaps.NG_Gasmangelsicherung, ResString.X_Gasmangelsicherung);
			CreatePreviewImage(ImageSubType.NG_Zaehler, Res__Preview_Bitmaps.NG_Zaehler, ResString.X_Zaehler);

			// Gebäude-Rohbau
			CreatePreviewImage(ImageSubType.G_BEGIN, Res__Preview_Bitmaps.G_WasWarDasNoch, ResString.X_BEGIN);
			// The building-shell previews have their own subtypes, including an empty element
			// captioned X_Leer.
			CreatePreviewImage(ImageSubType.G_Leer, Res__Preview_Bitmaps.G_Leer, ResString.X_Leer);
			CreatePreviewImage(ImageSubType.G_GeschossLinie, Res__Preview_Bitmaps.G_GeschossLinie, ResString.X_Geschosslinie);
			CreatePreviewImage(ImageSubType.G_Rohdecke_Linie, Res__Preview_Bitmaps.G_Rohdecke_Linie, ResString.X_Rohdecke_Linie);
			CreatePreviewImage(ImageSubType.G_Rohdecke, Res__Preview_Bitmaps.G_Rohdecke, ResString.X_Rohdecke);

			// Strahler
			CreatePreviewImage(ImageSubType.HIGHLIGHT, Res__Preview_Bitmaps.Z_HIGHLIGHT, "");
			// The highlight and interface markers get an empty caption, but they are still rotated
			// into four copies like any other preview.
			CreatePreviewImage(ImageSubType.INTERFACE, Res__Preview_Bitmaps.Z_INTERFACE, "");
			CreatePreviewImage(ImageSubType.INTERFACE_IN, Res__Preview_Bitmaps.Z_INTERFACE_IN, "");
			CreatePreviewImage(ImageSubType.INTERFACE_OUT, Res__Preview_Bitmaps.Z_INTERFACE_OUT, "");

			// Objektname;Platz links;Platz rechts;Anschlussmedium;Anschlussposition;Anschlusshöhe;Anschlussrichtung;T-Stück-Icon
			CreateSymbolData(ImageType.TW01_Waschtisch, ImageType.AW01_Waschtisch, ResString.TW01_Waschtisch + ";3;2;K;0;3;V;0" + ";W;-1;3;V;0");
			CreateSymbolData(ImageType.TW02_WaschtischWand, ImageType.AW02_WaschtischWand, ResString.TW02_WaschtischWand + ";3;2;K;0;5;V;0" + ";W;-1;5;V;0");
			// The WC entries carry a single connection, so their string splits into 8 fields: the
			// caption, two spacing values and one five-field group.
			CreateSymbolData(ImageType.TW03a_WCNeben, ImageType.AW03a_WCNeben, ResString.TW03a_WCNeben + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW03_WCOben, ImageType.AW03_WCOben, ResString.TW03_WCOben + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW04_StandWCSpuelkasten, ImageType.AW04_StandWCSpuelkasten, ResString.TW04_StandWCSpuelkasten + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW05_StandWCDruckSpueler, ImageType.AW05_StandWCDruckSpueler, ResString.TW05_StandWCDruckSpueler + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW06_DruckWC, ImageType.AW06_DruckWC, ResString.TW06_DruckWC + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW07_SpuelWC, ImageType.AW07_SpuelWC, ResString.TW07_SpuelWC + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW08_Dusche, ImageType.AW08_Dusche, ResString.TW08_Dusche + ";5;2;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW09_UPDusche, ImageType.AW09_UPDusche, ResString.TW09_UPDusche + ";5;2;K;0;5;V;0" + ";W;-1;5;V;0");
			// The bath shower has left space 3 and right space 7, with both connections at height
			// 4.
			CreateSymbolData(ImageType.TW10_BadBrause, ImageType.AW10_BadBrause, ResString.TW10_BadBrause + ";3;7;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW11_UPBadBrause, ImageType.AW11_UPBadBrause, ResString.TW11_UPBadBrause + ";3;7;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW12_UPReihenDusche, ImageType.AW12_UPReihenDusche, ResString.TW12_UPReihenDusche + ";3;3;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW13_SpueleX, ImageType.AW13_SpueleX, ResString.TW13_Spuele + ";3;2;K;0;3;V;0" + ";W;-1;3;V;0");
			CreateSymbolData(ImageType.TW14_Spuele_mit_Wandarmatur, ImageType.AW14_Spuele_mit_Wandarmatur, ResString.TW14_Spuele_mit_Wandarmatur + ";4;2;K;0;6;V;0" + ";W;-1;6;V;0");
			CreateSymbolData(ImageType.TW15_KombiSpueleX, ImageType.AW15_KombiSpueleX, ResString.TW15_KombiSpuele + ";5;3;K;0;3;V;0" + ";W;-1;3;V;0");
			CreateSymbolData(ImageType.TW17_Reihenwaschanlage, ImageType.AW17_Reihenwaschanlage, ResString.TW17_Reihenwaschanlage + ";3;2;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW18_Spuelmaschine, ImageType.AW18_Spuelmaschine, ResString.TW18_Spuelmaschine + ";2;2;K;0;4;V;0");
			CreateSymbolData(ImageType.TW19_Waschmaschine, ImageType.AW19_Waschmaschine, ResString.TW19_Waschmaschine + ";2;2;K;0;4;V;0");
			CreateSymbolData(ImageType.TW20_KochendWassergeraet, ImageType.AW20_KochendWassergeraet, ResString.TW20_KochendWassergeraet + ";1;1;K;0;2;V;0");
			CreateSymbolData(ImageType.TW21_Urinal_mit_Radar, ImageType.AW21_Urinal_mit_Radar, ResString.TW21_Urinal_mit_Radar + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW22_Urinal_mit_Druckspueler, ImageType.AW22_Urinal_mit_Druckspueler, ResString.TW22_Urinal_mit_Druckspuele + ";2;2;K;0;5;V;0");
			CreateSymbolData(ImageType.TW23_Bidet, ImageType.AW23_Bidet, ResString.TW23_Bidet + ";2;1;K;0;2;V;0" + ";W;-1;2;V;0");
			// Only the caption and two spacing values. With three fields the connection loop is
			// skipped, so the floor drain gets no connections in its TW entry.
			CreateSymbolData(ImageType.TW24_BodenAblauf_durchflossen, ImageType.AW24_BodenAblauf_durchflossen, ResString.TW24_BodenAblauf_durchflossen + ";1;1");
			// The final field stores a connection flag of 2 rather than 0. CreateSymbolData passes
			// it through unchanged into m_ConFlag.
			CreateSymbolData(ImageType.TW25_VerbraucherBelueftet, ImageType.AW25_VerbraucherBelueftet, ResString.TW25_VerbraucherBelueftet + ";1;1;K;0;4;V;2");
			CreateSymbolData(ImageType.TW26_Auslaufventil, ImageType.AW26_Auslaufventil, ResString.TW26_Auslaufventil + ";1;1;K;0;4;V;0");
			CreateSymbolData(ImageType.TW28_EinzelArmatur, ImageType.AW28_EinzelArmatur, ResString.TW28_EinzelArmatur + ";1;1;K;0;4;V;2");
			CreateSymbolData(ImageType.TW29_MischArmatur, ImageType.AW29_MischArmatur, ResString.TW29_MischArmatur + ";2;1;K;0;4;V;2" + ";W;-1;4;V;2");
			CreateSymbolData(ImageType.TW30_Ausgussbecken, ImageType.AW30_Ausgussbecken, ResString.TW30_Ausgussbecken + ";2;1;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW31_MReihenDusche, ImageType.AW31_MReihenDusche, ResString.TW31_MReihenDusche + ";3;3;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW32_NotDusche, ImageType.AW32_NotDusche, ResString.TW32_NotDusche + ";5;2;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW33_Fusswaschbecken, ImageType.AW33_Fusswaschbecken, ResString.TW33_Fusswaschbecken + ";3;2;K;0;2;V;0" + ";W;-1;2;V;0");
			CreateSymbolData(ImageType.TW34_Pflegekombi_Rein_DesinX, ImageType.AW34_Pflegekombi_Rein_DesinX, ResString.TW34_Pflegekombi_Rein_Desin + ";3;5;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW35_Pflegekombi_WaschmaschineX, ImageType.AW35_Pflegekombi_WaschmaschineX, ResString.TW35_Pflegekombi_Waschmaschine + ";3;5;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW36_InstrumentenspueltischX, ImageType.AW36_InstrumentenspueltischX, ResString.TW36_Instrumentenspueltisch + ";3;2;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW37_Armbadeplatz, ImageType.AW37_Armbadeplatz, ResString.TW37_Armbadeplatz + ";3;2;K;0;4;V;0" + ";W;-1;4;V;0");
			// The spacing values are parsed as integers with no range check, so two-digit values
			// such as the 10 on the medical bath parse as well.
			CreateSymbolData(ImageType.TW38_Hubbadewanne, ImageType.AW38_Hubbadewanne, ResString.TW38_Hubbadewanne + ";9;1;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW39_Sitzbadewanne, ImageType.AW39_Sitzbadewanne, ResString.TW39_Sitzbadewanne + ";3;3;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW40_Medizinische_Badewanne, ImageType.AW40_Medizinische_Badewanne, ResString.TW40_Medizinische_Badewanne + ";10;2;K;0;4;V;0" + ";W;-1;4;V;0");
			CreateSymbolData(ImageType.TW41_Dusche_gefliest, ImageType.AW41_Dusche_gefliest, ResString.TW41_Dusche_gefliest + ";4;3;K;0;5;V;0" + ";W;-1;5;V;0");
			CreateSymbolData(ImageType.TW42_Gipsbeckenanlage, ImageType.AW42_Gipsbeckenanlage, ResString.TW42_Gipsbeckenanlage + ";5;2;K;0;2;V;0" + ";W;-1;2;V;0");
			
			// The flushing types name themselves as transfer partner instead of an AW counterpart.
			// TW46 reuses the TW44 caption key, so both get the same name.
			CreateSymbolData(ImageType.TW44_SpuelVentilmitBegr, ImageType.TW44_SpuelVentilmitBegr, ResString.TW44_SpuelVentilmitBegr + ";1;1;K;0;4;V;0");
			CreateSymbolData(ImageType.TW45_SpuelEinheit, ImageType.TW45_SpuelEinheit, ResString.TW45_SpuelEinheit + ";1;1;K;0;4;V;0");
			CreateSymbolData(ImageType.TW46_SpuelVentilmitBegrStrang, ImageType.TW46_SpuelVentilmitBegrStrang, ResString.TW44_SpuelVentilmitBegr + ";1;1;K;0;4;V;0");

			// The angle, knot, empty and strand markers get only a name and a partner. Their names
			// are literal German strings, except for the empty marker, which comes from a resource
			// key.
			CreateSimpleSymbolData(ImageType.TW_GO_ANGLE_USER_LEFT, ImageType.AW_GO_ANGLE_USER_LEFT, "Winkel Rechts");
			CreateSimpleSymbolData(ImageType.TW_GO_ANGLE_USER_RIGHT, ImageType.AW_GO_ANGLE_USER_RIGHT, "Winkel Links");
			CreateSimpleSymbolData(ImageType.TW_GO_KNOT_USER, ImageType.AW_GO_KNOT_USER, "T-Stück");
			CreateSimpleSymbolData(ImageType.TW_GO_EMPTY, ImageType.AW_GO_EMPTY, ResString.ZMB_Empty);
			CreateSimpleSymbolData(ImageType.TW_GO_STRAND_FILL, ImageType.AW_GO_STRAND_FILL, "Strang");
			CreateSimpleSymbolData(ImageType.TW_GO_STRAND_MID, ImageType.AW_GO_STRAND_MID, "Strang");

			// AW entries use medium S with one connection each. Their partners point back to the
			// TW fixtures, so each TW/AW pair refers to the other.
			CreateSymbolData(ImageType.AW01_Waschtisch, ImageType.TW01_Waschtisch, ResString.AW01_Waschtisch + ";2;2;S;0;3;V;0");
			CreateSymbolData(ImageType.AW02_WaschtischWand, ImageType.TW02_WaschtischWand, ResString.AW02_WaschtischWand + ";2;2;S;0;3;V;0");
			CreateSymbolData(ImageType.AW03a_WCNeben, ImageType.TW03a_WCNeben, ResString.AW03a_WCNeben + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW03_WCOben, ImageType.TW03_WCOben, ResString.AW03_WCOben + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW04_StandWCSpuelkasten, ImageType.TW04_StandWCSpuelkasten, ResString.AW04_StandWCSpuelkasten + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW05_StandWCDruckSpueler, ImageType.TW05_StandWCDruckSpueler, ResString.AW05_StandWCDruckSpueler + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW06_DruckWC, ImageType.TW06_DruckWC, ResString.AW06_DruckWC + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW07_SpuelWC, ImageType.TW07_SpuelWC, ResString.AW07_SpuelWC + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW08_Dusche, ImageType.TW08_Dusche, ResString.AW08_Dusche + ";3;3;S;0;1;V;0");
			CreateSymbolData(ImageType.AW09_UPDusche, ImageType.TW09_UPDusche, ResString.AW09_UPDusche + ";3;3;S;0;1;V;0");
			// The AW bath shower has right space 9, wider than its TW counterpart's 7, because
			// each side's spacing is stored independently.
			CreateSymbolData(ImageType.AW10_BadBrause, ImageType.TW10_BadBrause, ResString.AW10_BadBrause + ";2;9;S;0;1;V;0");
			CreateSymbolData(ImageType.AW11_UPBadBrause, ImageType.TW11_UPBadBrause, ResString.AW11_UPBadBrause + ";2;9;S;0;1;V;0");
			CreateSymbolData(ImageType.AW12_UPReihenDusche, ImageType.TW12_UPReihenDusche, ResString.AW12_UPReihenDusche + ";3;3;S;0;1;V;0");
			CreateSymbolData(ImageType.AW13_SpueleX, ImageType.TW13_SpueleX, ResString.AW13_Spuele + ";3;5;S;0;2;V;0");
			CreateSymbolData(ImageType.AW14_Spuele_mit_Wandarmatur, ImageType.TW14_Spuele_mit_Wandarmatur, ResString.AW14_Spuele_mit_Wandarmatur + ";3;3;S;0;2;V;0");
			CreateSymbolData(ImageType.AW15_KombiSpueleX, ImageType.TW15_KombiSpueleX, ResString.AW15_KombiSpuele + ";5;6;S;0;2;V;0");
			CreateSymbolData(ImageType.AW17_Reihenwaschanlage, ImageType.TW17_Reihenwaschanlage, ResString.AW17_Reihenwaschanlage + ";3;3;S;0;2;V;0");
			CreateSymbolData(ImageType.AW18_Spuelmaschine, ImageType.TW18_Spuelmaschine, ResString.AW18_Spuelmaschine + ";2;2;S;0;4;V;0");
			CreateSymbolData(ImageType.AW19_Waschmaschine, ImageType.TW19_Waschmaschine, ResString.AW19_Waschmaschine + ";2;2;S;0;4;V;0");
			// Only spacing and no connection groups for the AW boiling-water unit, the reverse of
			// the TW floor-drain case.
			CreateSymbolData(ImageType.AW20_KochendWassergeraet, ImageType.TW20_KochendWassergeraet, ResString.AW20_KochendWassergeraet + ";1;1");
			CreateSymbolData(ImageType.AW21_Urinal_mit_Radar, ImageType.TW21_Urinal_mit_Radar, ResString.AW21_Urinal_mit_Radar + ";2;2;S;0;2;V;0");
			CreateSymbolData(ImageType.AW22_Urinal_mit_Druckspueler, ImageType.TW22_Urinal_mit_Druckspueler, ResString.AW22_Urinal_mit_Druckspueler + ";2;2;S;0;2;V;0");
			CreateSymbolData(ImageType.AW23_Bidet, ImageType.TW23_Bidet, ResString.AW23_Bidet + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW24_BodenAblauf_durchflossen, ImageType.TW24_BodenAblauf_durchflossen, ResString.AW24_BodenAblauf_durchflossen + ";1;1;S;0;1;V;0");
			CreateSymbolData(ImageType.AW25_VerbraucherBelueftet, ImageType.TW25_VerbraucherBelueftet, ResString.AW25_VerbraucherBelueftet + ";1;1");
			CreateSymbolData(ImageType.AW26_Auslaufventil, ImageType.TW26_Auslaufventil, ResString.AW26_Auslaufventil + ";1;1;S;0;4;V;0");
			CreateSymbolData(ImageType.AW28_EinzelArmatur, ImageType.TW28_EinzelArmatur, ResString.AW28_EinzelArmatur + ";1;1;S;0;4;V;0");
			CreateSymbolData(ImageType.AW29_MischArmatur, ImageType.TW29_MischArmatur, ResString.AW29_MischArmatur + ";1;1;S;0;4;V;0");
			CreateSymbolData(ImageType.AW30_Ausgussbecken, ImageType.TW30_Ausgussbecken, ResString.AW30_Ausgussbecken + ";2;2;S;0;2;V;0");
			CreateSymbolData(ImageType.AW31_MReihenDusche, ImageType.TW31_MReihenDusche, ResString.AW31_MReihenDusche + ";1;5;S;0;1;V;0");
			CreateSymbolData(ImageType.AW32_NotDusche, ImageType.TW32_NotDusche, ResString.AW32_NotDusche + ";3;4;S;0;1;V;0");
			CreateSymbolData(ImageType.AW33_Fusswaschbecken, ImageType.TW33_Fusswaschbecken, ResString.AW33_Fusswaschbecken + ";2;2;S;0;1;V;0");
			CreateSymbolData(ImageType.AW34_Pflegekombi_Rein_DesinX, ImageType.TW34_Pflegekombi_Rein_DesinX, ResString.AW34_Pflegekombi_Rein_Desin + ";3;6;S;0;2;V;0");
			CreateSymbolData(ImageType.AW35_Pflegekombi_WaschmaschineX, ImageType.TW35_Pflegekombi_WaschmaschineX, ResString.AW35_Pflegekombi_Waschmaschine + ";3;6;S;0;2;V;0");
			CreateSymbolData(ImageType.AW36_InstrumentenspueltischX, ImageType.TW36_InstrumentenspueltischX, ResString.AW36_Instrumentenspueltisch + ";3;3;S;0;2;V;0");
			CreateSymbolData(ImageType.AW37_Armbadeplatz, ImageType.TW37_Armbadeplatz, ResString.AW37_Armbadeplatz + ";3;3;S;0;4;V;0");
			CreateSymbolData(ImageType.AW38_Hubbadewanne, ImageType.TW38_Hubbadewanne, ResString.AW38_Hubbadewanne + ";7;3;S;0;2;V;0");
			CreateSymbolData(ImageType.AW39_Sitzbadewanne, ImageType.TW39_Sitzbadewanne, ResString.AW39_Sitzbadewanne + ";2;3;S;0;1;V;0");
			CreateSymbolData(ImageType.AW40_Medizinische_Badewanne, ImageType.TW40_Medizinische_Badewanne, ResString.AW40_Medizinische_Badewanne + ";10;2;S;0;2;V;0");
			CreateSymbolData(ImageType.AW41_Dusche_gefliest, ImageType.TW41_Dusche_gefliest, ResString.AW41_Dusche_gefliest + ";3;4;S;0;1;V;0");
			CreateSymbolData(ImageType.AW42_Gipsbeckenanlage, ImageType.TW42_Gipsbeckenanlage, ResString.AW42_Gipsbeckenanlage + ";6;2;S;0;2;V;0");
			// AW44 and AW45 are their own partners and have no connections.
			CreateSymbolData(ImageType.AW44_SpuelVentil, ImageType.AW44_SpuelVentil, ResString.AW44_SpuelVentil + ";1;1");
			CreateSymbolData(ImageType.AW45_SpuelVentilmitBegr, ImageType.AW45_SpuelVentilmitBegr, ResString.AW45_SpuelVentilmitBegr + ";1;1");

			// The AW simple markers mirror the TW ones with partners swapped. The two sets write
			// different indices, so neither overwrites the other.
			CreateSimpleSymbolData(ImageType.AW_GO_ANGLE_USER_LEFT, ImageType.TW_GO_ANGLE_USER_LEFT, "Winkel Rechts");
			CreateSimpleSymbolData(ImageType.AW_GO_ANGLE_USER_RIGHT, ImageType.TW_GO_ANGLE_USER_RIGHT, "Winkel Links");
			CreateSimpleSymbolData(ImageType.AW_GO_KNOT_USER, ImageType.TW_GO_KNOT_USER, "T-Stück");
			CreateSimpleSymbolData(ImageType.AW_GO_EMPTY, ImageType.TW_GO_EMPTY, ResString.ZMB_Empty);
			CreateSimpleSymbolData(ImageType.AW_GO_STRAND_FILL, ImageType.TW_GO_STRAND_FILL, "Strang");
			CreateSimpleSymbolData(ImageType.AW_GO_STRAND_MID, ImageType.TW_GO_STRAND_MID, "Strang");

			// Heating entries carry two groups, V and R. Here V sits at position 0 with height 4
			// and R at position 0 with height 2, both with direction R and flag 1. The split array
			// has 13 fields: 1 + 2 + 2 × 5.
			CreateSymbolData(ImageType.HZ01_Plattenheizkoerper, ImageType.HZ01_Plattenheizkoerper, ResString.HZ01_Plattenheizkoerper + ";6;4;V;0;4;R;1" + ";R;0;2;R;1");
			// The left variant swaps the spacing (4 and 6 instead of 6 and 4) and changes both
			// direction letters from R to L.
			CreateSymbolData(ImageType.HZ26_Plattenheizkoerper_links, ImageType.HZ26_Plattenheizkoerper_links, ResString.HZ26_Plattenheizkoerper_links + ";4;6;V;0;4;L;1" + ";R;0;2;L;1");
			
			// The R group sits at position 5 with direction L, opposite to the V group's R. The
			// left variant below swaps those directions.
			CreateSymbolData(ImageType.HZ02_Plattenheizkoerper_RT_OU, ImageType.HZ02_Plattenheizkoerper_RT_OU, ResString.HZ02_Plattenheizkoerper_RT_OU + ";8;3;V;0;4;R;1" + ";R;5;2;L;1");
			CreateSymbolData(ImageType.HZ27_Plattenheizkoerper_RT_OU_links, ImageType.HZ27_Plattenheizkoerper_RT_OU_links, ResString.HZ27_Plattenheizkoerper_RT_OU_links + ";3;8;V;0;4;L;1" + ";R;5;2;R;1");
			
			CreateSymbolData(ImageType.HZ03_Plattenheizkoerper_RT_UU, ImageType.HZ03_Plattenheizkoerper_RT_UU, ResString.HZ03_Plattenheizkoerper_RT_UU + ";8;3;V;0;2;R;1" + ";R;5;2;L;1");
			CreateSymbolData(ImageType.HZ28_Plattenheizkoerper_RT_UU_links, ImageType.HZ28_Plattenheizkoerper_RT_UU_links, ResString.HZ28_Plattenheizkoerper_RT_UU_links + ";3;8;V;0;2;L;1" + ";R;5;2;R;1");
			
			CreateSymbolData(ImageType.HZ20_RADIATOR_EINSEITIG_RECHTS, ImageType.HZ20_RADIATOR_EINSEITIG_RECHTS, ResString.HZ20_RADIATOR_EINSEITIG_RECHTS + ";6;4;V;0;4;R;1" + ";R;0;2;R;1");
			CreateSymbolData(ImageType.HZ21_RADIATOR_EINSEITIG_LINKS, ImageType.HZ21_RADIATOR_EINSEITIG_LINKS, ResString.HZ21_RADIATOR_EINSEITIG_LINKS + ";4;6;V;0;4;L;1" + ";R;0;2;L;1");
			CreateSymbolData(ImageType.HZ25_RADIATOR_WECHSELSEITIG_RECHTS, ImageType.HZ25_RADIATOR_WECHSELSEITIG_RECHTS, ResString.HZ25_RADIATOR_WECHSELSEITIG_RECHTS + ";8;3;V;0;4;R;1" + ";R;5;2;L;1");
			CreateSymbolData(ImageType.HZ24_RADIATOR_WECHSELSEITIG_LINKS, ImageType.HZ24_RADIATOR_WECHSELSEITIG_LINKS, ResString.HZ24_RADIATOR_WECHSELSEITIG_LINKS + ";3;8;V;0;4;L;1" + ";R;5;2;R;1");
			CreateSymbolData(ImageType.HZ23_RADIATOR_REITEND_RECHTS, ImageType.HZ23_RADIATOR_REITEND_RECHTS, ResString.HZ23_RADIATOR_REITEND_RECHTS + ";8;3;V;0;2;R;1" + ";R;5;2;L;1");
			CreateSymbolData(ImageType.HZ22_RADIATOR_REITEND_LINKS, ImageType.HZ22_RADIATOR_REITEND_LINKS, ResString.HZ22_RADIATOR_REITEND_LINKS + ";3;8;V;0;2;L;1" + ";R;5;2;R;1");

			// A negative position such as -5 goes through int.Parse like any other value. For the
			// left convector, the negative position moves to the V group.
			CreateSymbolData(ImageType.HZ05_Konvektor, ImageType.HZ05_Konvektor, ResString.HZ05_Konvektor + ";8;3;V;0;2;R;1" + ";R;-5;2;L;1");
			CreateSymbolData(ImageType.HZ17_Konvektor_links, ImageType.HZ17_Konvektor_links, ResString.HZ17_Konvektor_links + ";8;3;V;-5;2;L;1" + ";R;0;2;R;1");
			
			CreateSymbolData(ImageType.HZ06_Ventilheizkoerper, ImageType.HZ06_Ventilheizkoerper, ResString.HZ06_Ventilheizkoerper + ";4;2;V;0;2;U;0" + ";R;1;2;U;0");
			// A left space of -1 parses without error, since nothing here rejects negative
			// spacing.
			CreateSymbolData(ImageType.HZ19_VENTILHEIZKOERPER2, ImageType.HZ19_VENTILHEIZKOERPER2, ResString.HZ19_VENTILHEIZKOERPER2 + ";-1;5;V;1;2;U;0" + ";R;0;2;U;0");
			CreateSymbolData(ImageType.HZ07_T6Heizkoerper, ImageType.HZ07_T6Heizkoerper, ResString.HZ07_T6Heizkoerper + ";2;4;V;0;2;U;0" + ";R;1;2;U;0");
			CreateSymbolData(ImageType.HZ18_T6HEIZKOERPER1, ImageType.HZ18_T6HEIZKOERPER1, ResString.HZ18_T6HEIZKOERPER1 + ";2;4;V;0;2;U;0" + ";R;1;2;U;0");

			// The bathroom radiator uses direction U with flag 1, and its left variant moves the
			// -2 position from the R group to the V group.
			CreateSymbolData(ImageType.HZ08_Badheizkoerper, ImageType.HZ08_Badheizkoerper, ResString.HZ08_Badheizkoerper + ";3;1;V;0;3;U;1" + ";R;-2;3;U;1");
			CreateSymbolData(ImageType.HZ29_Badheizkoerper_links, ImageType.HZ29_Badheizkoerper_links, ResString.HZ29_Badheizkoerper_links + ";3;1;V;-2;3;U;1" + ";R;0;3;U;1");
			
			// The floor-heating and general heating entries all use spacing 1 and 1, direction R
			// and flag 0, with V at height 3 and R at height 2.
			CreateSymbolData(ImageType.HZ09_Fussboden_meander, ImageType.HZ09_Fussboden_meander, ResString.HZ09_Fussboden_meander + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ10_Fussboden_bifilar, ImageType.HZ10_Fussboden_bifilar, ResString.HZ10_Fussboden_bifilar + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ11_Fussboden_Meander_mit_rand, ImageType.HZ11_Fussboden_Meander_mit_rand, ResString.HZ11_Fussboden_Meander_mit_rand + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ12_Fussboden_bifilar_mit_rand, ImageType.HZ12_Fussboden_bifilar_mit_rand, ResString.HZ12_Fussboden_bifilar_mit_rand + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ13_VERBRAUCHER_ALLGEMEIN, ImageType.HZ13_VERBRAUCHER_ALLGEMEIN, ResString.HZ13_VERBRAUCHER_ALLGEMEIN + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ15_WARMETAUSCHER_ALLGEMEIN, ImageType.HZ15_WARMETAUSCHER_ALLGEMEIN, ResString.HZ15_WARMETAUSCHER_ALLGEMEIN + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");
			CreateSymbolData(ImageType.HZ16_WAERMETAUSCHER_KLIMAGERÄT, ImageType.HZ16_WAERMETAUSCHER_KLIMAGERÄT, ResString.HZ16_WAERMETAUSCHER_KLIMAGERÄT + ";1;1;V;0;3;R;0" + ";R;0;2;R;0");

			// The HZ simple markers are their own partners, unlike the TW/AW cross-pairing.
			CreateSimpleSymbolData(ImageType.HZ_GO_ANGLE_USER_LEFT, ImageType.HZ_GO_ANGLE_USER_LEFT, "Winkel Rechts");
			CreateSimpleSymbolData(ImageType.HZ_GO_ANGLE_USER_RIGHT, ImageType.HZ_GO_ANGLE_USER_RIGHT, "Winkel Links");
			CreateSimpleSymbolData(ImageType.HZ_GO_KNOT_USER, ImageType.HZ_GO_KNOT_USER, "T-Stück");
			CreateSimpleSymbolData(ImageType.HZ_GO_EMPTY, ImageType.HZ_GO_EMPTY, ResString.ZMB_Empty);
			CreateSimpleSymbolData(ImageType.HZ_GO_STRAND_FILL, ImageType.HZ_GO_STRAND_FILL, "Strang");
			CreateSimpleSymbolData(ImageType.HZ_GO_STRAND_MID, ImageType.HZ_GO_STRAND_MID, "Strang");

			// Gas appliances have a single connection with medium G and are their own partners, as
			// in the heating set.
			CreateSymbolData(ImageType.NG02_GasHerdH, ImageType.NG02_GasHerdH, ResString.NG02_GasHerdH + ";2;2;G;0;3;V;0");
			CreateSymbolData(ImageType.NG03_GasHeizHerdHH, ImageType.NG03_GasHeizHerdHH, ResString.NG03_GasHeizHerdHH + ";2;2;G;0;3;V;0");
			CreateSymbolData(ImageType.NG04_GasKuehlSchrank, ImageType.NG04_GasKuehlSchrank, ResString.NG04_GasKuehlSchrank + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG05_GasSteckdose, ImageType.NG05_GasSteckdose, ResString.NG05_GasSteckdose + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG06_DurchlaufWasserheizer, ImageType.NG06_DurchlaufWasserheizer, ResString.NG06_DurchlaufWasserheizer + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG07_UmlaufWasserheizerUWH, ImageType.NG07_UmlaufWasserheizerUWH, ResString.NG07_UmlaufWasserheizerUWH + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG08_VorratsWasserheizerVWH, ImageType.NG08_VorratsWasserheizerVWH, ResString.NG08_VorratsWasserheizerVWH + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG09_KombiWasserheizer, ImageType.NG09_KombiWasserheizer, ResString.NG09_KombiWasserheizer + ";1;1;G;0;3;V;0");
			CreateSymbolData(ImageType.NG10_GasRaumheizerRH, ImageType.NG10_GasRaumheizerRH, ResString.NG10_GasRaumheizerRH + ";2;2;G;0;2;V;0");
			CreateSymbolData(ImageType.NG11_AussenwandGasRaumheizer, ImageType.NG11_AussenwandGasRaumheizer, ResString.NG11_AussenwandGasRaumheizer + ";2;2;G;0;3;V;0");
			CreateSymbolData(ImageType.NG12_Heizkessel, ImageType.NG12_Heizkessel, ResString.NG12_Heizkessel + ";2;2;G;0;3;V;0");
			CreateSymbolData(ImageType.NG13_GasTherme, ImageType.NG13_GasTherme, ResString.NG13_GasTherme + ";2;2;G;0;3;V;0");
			// The NG simple markers follow the HZ pattern, with each type as its own partner.
			CreateSimpleSymbolData(ImageType.NG_GO_ANGLE_USER_LEFT, ImageType.NG_GO_ANGLE_USER_LEFT, "Winkel Rechts");
			CreateSimpleSymbolData(ImageType.NG_GO_ANGLE_USER_RIGHT, ImageType.NG_GO_ANGLE_USER_RIGHT, "Winkel Links");
			CreateSimpleSymbolData(ImageType.NG_GO_KNOT_USER, ImageType.NG_GO_KNOT_USER, "T-Stück");
			CreateSimpleSymbolData(ImageType.NG_GO_EMPTY, ImageType.NG_GO_EMPTY, ResString.ZMB_Empty);
			CreateSimpleSymbolData(ImageType.NG_GO_STRAND_FILL, ImageType.NG_GO_STRAND_FILL, "Strang");
			CreateSimpleSymbolData(ImageType.NG_GO_STRAND_MID, ImageType.NG_GO_STRAND_MID, "Strang");
		}

		/// <summary>
		/// Wraps the auto-rotating PreviewImage constructor. The subtype's integer value serves as
		/// both the array index and the stored index. Any preview already at that index is
		/// replaced, including one built piece by piece through CreatePreviewImageText.
		/// </summary>
		private void CreatePreviewImage(ImageSubType imgIndex, Bitmap bmpResource, String strRealName)
		{
			g_PreviewImage[(int)imgIndex] = new PreviewImage((int)imgIndex, bmpResource, strRealName);
		}

		/// <summary>
		/// Builds a preview one orientation at a time. The first call for a subtype creates an
		/// empty PreviewImage with the given caption, and later calls only fill further slots.
		/// Captions passed on later calls are ignored because the existing object is kept. Four
		/// calls with indices 0 to 3 complete the preview; fewer leave null slots.
		/// </summary>
		private void CreatePreviewImageText(ImageSubType imgIndex, Bitmap bmpResource, int nRotIndex, String strRealName)
		{
			// The null check lets the four calls for one subtype accumulate into a single object
			// instead of each call replacing the previous one.
			if (g_PreviewImage[(int)imgIndex] == null)
			{
				g_PreviewImage[(int)imgIndex] = new PreviewImage((int)imgIndex, strRealName);
			}
			g_PreviewImage[(int)imgIndex].setRotation(nRotIndex, bmpResource);
		}

		// R1.0 Code Anfang
		private void CreateImage(ImageType imgType,	Bitmap bitmap, byte nBackGroundType, Boolean bCreateSelectedImage, Boolean bCreateModifiedImage)
		{
			// Renders one icon into up to four slots. Each slot gets a new bitmap of the icon's
			// size, painted with a solid background first and then the icon drawn at 0,0, so
			// transparent icon pixels show the background. For index 5 with both flags true, the
			// slots are 5 (normal), 207 (selected, cyan), 409 (modified, light pink) and 611
			// (selected and modified, cyan).
			int nIndex = (int)imgType;

			Color cBackground;
			// Background codes: 0 is the system control colour, 1 is white, 2 is cyan and anything
			// else is black. The constructor only passes 0 and 1.
			switch (nBackGroundType)
			{
				default: cBackground = Color.Black; break;
				case 0: cBackground = SystemColors.Control; break;
				case 1: cBackground = Color.White; break;
				case 2: cBackground = Color.Cyan; break;
			}

			// normale Grafik
			g_Bitmap[nIndex] = new Bitmap(bitmap.Width, bitmap.Height);
			// The Graphics object is disposed right after drawing, while the bitmap stays
			// referenced in g_Bitmap. A bitmap created with only width and height uses 32-bit
			// ARGB, and Clear with an opaque colour leaves the whole background opaque.
			Graphics graphics2 = Graphics.FromImage(g_Bitmap[nIndex]);
			graphics2.Clear(cBackground);
			graphics2.DrawImage(bitmap, 0, 0);
			graphics2.Dispose();

			// GO-Library selektiert (zyklisch bewegt)
			if (bCreateSelectedImage)
			{
				// The selected variant always uses cyan whatever the background code, so selection
				// looks the same for fixtures and pipe elements.
				int nIndex2 = nIndex + m_nSelectedOffSet;
				g_Bitmap[nIndex2] = new Bitmap(bitmap.Width, bitmap.Height);
				Graphics graphics4 = Graphics.FromImage(g_Bitmap[nIndex2]);
				graphics4.Clear(Color.Cyan);
				graphics4.DrawImage(bitmap, 0, 0);
				graphics4.Dispose();
			}

			// When false, the modified slot is left for CreateModifiedImage to fill with a
			// separate icon. If neither method writes it, the slot stays null.
			if (bCreateModifiedImage)
			{
				// The modified variant always uses light pink whatever the background code.
				int nIndex2 = nIndex + m_nModifiedOffSet;
				g_Bitmap[nIndex2] = new Bitmap(bitmap.Width, bitmap.Height);
				Graphics graphics3 = Graphics.FromImage(g_Bitmap[nIndex2]);
				graphics3.Clear(Color.LightPink);
				graphics3.DrawImage(bitmap, 0, 0);
				graphics3.Dispose();
			}

			// GO-Library selektiert (zyklisch bewegt)
			if (bCreateSelectedImage)
			{
				// The fourth band is at 5 + 202 + 404 = 611 for index 5. It is painted the same
				// cyan as the selected variant and is written whenever the selected flag is set,
				// regardless of bCreateModifiedImage.
				int nIndex2 = nIndex + m_nSelectedOffSet + m_nModifiedOffSet;
				g_Bitmap[nIndex2] = new Bitmap(bitmap.Width, bitmap.Height);
				Graphics graphics4 = Graphics.FromImage(g_Bitmap[nIndex2]);
				graphics4.Clear(Color.Cyan);
				graphics4.DrawImage(bitmap, 0, 0);
				graphics4.Dispose();
			}
		}

		/// <summary>
		/// Writes only the modified band for one type, using the background code the caller passes,
		/// and leaves the other three bands untouched. The constructor always passes 0, so these
		/// icons sit on the system control colour rather than the light pink of CreateImage's own
		/// modified variants.
		/// </summary>
		private void CreateModifiedImage(ImageType imgType, Bitmap bitmap, byte nBackGroundType)
		{
			Color cBackground;

			int nIndex = (int)imgType;
			switch (nBackGroundType)
			{
				default: cBackground = Color.Black; break;
				case 0: cBackground = SystemColors.Control; break;
				case 1: cBackground = Color.White; break;
				case 2: cBackground = Color.Cyan; break;
			}

			// This is the same slot as m_nModifiedOffSet, so index 5 gives 5 + 404 = 409. A later
			// CreateImage call for the same type with the modified flag set would overwrite this
			// bitmap.
			int nIndex2 = nIndex + 2 * m_nImageCount;
			g_Bitmap[nIndex2] = new Bitmap(bitmap.Width, bitmap.Height);
			Graphics graphics3 = Graphics.FromImage(g_Bitmap[nIndex2]);
			graphics3.Clear(cBackground);
			graphics3.DrawImage(bitmap, 0, 0);
			graphics3.Dispose();
		} // R1.0 Code Ende

		/// <summary>
		/// Creates a fresh SymbolData holding only a name and a partner type. This method sets no
		/// spacing or connections, and it replaces any existing entry at that index.
		/// </summary>
		private void CreateSimpleSymbolData(ImageType ImageType, ImageType TransferedImageType, String strSymbolName)
		{
			int nIndex = (int)ImageType;

			g_SymbolData[nIndex] = new SymbolData();
			g_SymbolData[nIndex].m_strObjName = strSymbolName;
			g_SymbolData[nIndex].m_TransferedImage = TransferedImageType;
		}

		/// <summary>
		/// Parses a semicolon-separated description into a new SymbolData at the type's index.
		/// Field 0 is the name and fields 1 and 2 are the integer spacing. Then come repeating
		/// groups of five: medium (first character), position, height, direction (first character)
		/// and flag. Beyond the first three fields there must be a multiple of five, otherwise the
		/// loop reads past the array and throws IndexOutOfRangeException. Exactly two fields also
		/// throws, when the right space is read.
		/// </summary>
		private void CreateSymbolData(ImageType ImageType, ImageType TransferedImageType, String strParseText)
		{
			SymbolData.SymbolConnection Con;

			// Split keeps empty fields, so a caption that contains a semicolon, or a doubled
			// separator, shifts every later field and makes int.Parse throw FormatException.
			String[] strArray = strParseText.Split(';');

			int nIndex = (int)ImageType;

			g_SymbolData[nIndex] = new SymbolData();

			int nTextIndex = 0;
			// The post-increment reads field 0 and leaves the cursor at 1.
			g_SymbolData[nIndex].m_strObjName = strArray[nTextIndex++];
			g_SymbolData[nIndex].m_TransferedImage = TransferedImageType;
			// A caption with no separators gives a single field and stops here, so this method
			// sets neither spacing nor connections.
			if (strArray.GetLength(0) > 1)
			{
				g_SymbolData[nIndex].m_nSpaceLeft = int.Parse(strArray[nTextIndex++]);
				g_SymbolData[nIndex].m_nSpaceRight = int.Parse(strArray[nTextIndex++]);

				// Three fields mean spacing without connections. Four or more enter the loop,
				// which then needs complete five-field groups.
				if (strArray.GetLength(0) > 3)
				{
					// Each pass consumes exactly five fields. For the washbasin string the cursor
					// runs 3, 8, 13 and stops at the array length of 13.
					while (nTextIndex < strArray.GetLength(0))
					{
						// Each group starts from a newly constructed SymbolConnection, so values
						// from one group never carry over into the next.
						Con = new SymbolData.SymbolConnection();
						// Only the first character of the field is used, and an empty field throws
						// IndexOutOfRangeException.
						Con.setMedium(strArray[nTextIndex++][0]);
						// int.Parse accepts a leading minus sign, as in the -1, -2 and -5
						// positions in the tables, and throws FormatException on non-numeric text.
						Con.setPosition(int.Parse(strArray[nTextIndex++]));
						Con.m_Height = int.Parse(strArray[nTextIndex++]);
						// As with the medium, only the first character is kept, so a longer
						// direction field is cut to its first letter without error.
						Con.m_Dir = strArray[nTextIndex++][0];
						Con.m_ConFlag = int.Parse(strArray[nTextIndex++]);

						// Passed by ref; the next pass builds a new SymbolConnection rather than
						// reusing this one.
						g_SymbolData[nIndex].AddSymbolConnection(ref Con);
					}
				}
			}
		}
	} // class
}					// ns Schemagenerator
