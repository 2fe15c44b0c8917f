/*
 * Converts colour, line weight and line type values between Teigha database types and the
 * CadFormat types, in both directions. Colours map either by RGB or by colour index. Line weights
 * map case by case between enum members and numeric values, and unknown values fall back to the
 * document default. Line types are resolved through the database's linetype table inside a
 * transaction the caller supplies. Toward CadFormat a missing entry becomes Continuous; toward the
 * database a missing entry is loaded from default.lin.
 */
using Talrovel.Core.CadApi.CadFormat;
using Teigha.Colors;
using Teigha.DatabaseServices;

namespace Talrovel.Core.CadApi.BricsCad.ExtensionMethods
{
    public static class BricsCadExtensionsForTalrovel
    {
        /// <summary>
        /// Converts Teigha.Colors.Color to Talrovel.Core.CadApi.CadFormat.CadColor
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static CadColor AsCadColor(this Color color)
        {
            // True RGB colours become media colours. Any other colour method goes through the
            // colour index.
            return color.IsByColor
                ? new CadColor(System.Windows.Media.Color.FromRgb(color.Red, color.Green, color.Blue))
                : CadColors.FromColorMapIndex(color.ColorIndex);
        }

        public static CadLineWeight AsCadLineWeight(this LineWeight lineWeight)
        {
            // https://www.autodesk.com/techpubs/autocad/acad2000/dxf/lineweight_values_jj15.htm

            switch (lineWeight)
            {
                case LineWeight.ByLayer: return CadLineWeights.ByLayer;
                case LineWeight.ByBlock: return CadLineWeights.ByBlock;
                case LineWeight.ByLineWeightDefault: return CadLineWeights.DOCUMENTDEFAULT;
                case LineWeight.LineWeight000: return CadLineWeights.LW_0;
                case LineWeight.LineWeight005: return CadLineWeights.LW_5;
                case LineWeight.LineWeight009: return CadLineWeights.LW_9;
                case LineWeight.LineWeight013: return CadLineWeights.LW_13;
                case LineWeight.LineWeight015: return CadLineWeights.LW_15;
                case LineWeight.LineWeight018: return CadLineWeights.LW_18;
                case LineWeight.LineWeight020: return CadLineWeights.LW_20;
                case LineWeight.LineWeight025: return CadLineWeights.LW_25;
                case LineWeight.LineWeight030: return CadLineWeights.LW_30;
                case LineWeight.LineWeight035: return CadLineWeights.LW_35;
                case LineWeight.LineWeight040: return CadLineWeights.LW_40;
                case LineWeight.LineWeight050: return CadLineWeights.LW_50;
                case LineWeight.LineWeight053: return CadLineWeights.LW_53;
                case LineWeight.LineWeight060: return CadLineWeights.LW_60;
                case LineWeight.LineWeight070: return CadLineWeights.LW_70;
                case LineWeight.LineWeight080: return CadLineWeights.LW_80;
                case LineWeight.LineWeight090: return CadLineWeights.LW_90;
                case LineWeight.LineWeight100: return CadLineWeights.LW_100;
                case LineWeight.LineWeight106: return CadLineWeights.LW_106;
                case LineWeight.LineWeight120: return CadLineWeights.LW_120;
                case LineWeight.LineWeight140: return CadLineWeights.LW_140;
                case LineWeight.LineWeight158: return CadLineWeights.LW_158;
                case LineWeight.LineWeight200: return CadLineWeights.LW_200;
                case LineWeight.LineWeight211: return CadLineWeights.LW_211;
                // Any member without a case maps to the document default.
                default: return CadLineWeights.DOCUMENTDEFAULT;
            }
        }

        public static CadLineType AsCadLineType(this ObjectId linetypeObjectId, Transaction transaction, Database database)
        {
            // The table is used only for the existence check and is disposed before the record
            // itself is opened.
            using(var lineTypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable)
                if(lineTypeTable == null || !lineTypeTable.Has(linetypeObjectId))
                {
                    // An id that is not in the table falls back to Continuous instead of throwing.
                    return CadLineTypes.Continuous;
                }

            using(var linetypeRecord = transaction.GetObject(linetypeObjectId, OpenMode.ForRead) as LinetypeTableRecord)
            {
                if(linetypeRecord == null)
                {
                    return CadLineTypes.Continuous;
                }

                // The record's name is resolved on the CadFormat side; for example, a record named
                // "DASHED" is looked up by that name.
                return CadLineTypes.FromLineTypeName(linetypeRecord.Name);
            }
        }

        /// <summary>
        /// Converts Talrovel.Core.CadApi.CadFormat.CadColor to Teigha.Colors.Color 
        /// </summary>
        /// <param name="color"></param>
        /// <returns></returns>
        public static Color AsBricsCadColor(this CadColor color)
        {
            // Non-RGB colours are rebuilt by index, with the index narrowed to short, as
            // FromColorIndex requires.
            return color.IsMediaColor
                ? Color.FromRgb(color.MediaColor.R, color.MediaColor.G, color.MediaColor.B)
                : Color.FromColorIndex(ColorMethod.ByAci, (short) (color.ColorMapIndex));
        }

        public static LineWeight AsBricsCadLineWeight(this CadLineWeight lineWeight)
        {
            // Each numeric value equals the digits in the enum member name, for example 25 →
            // LineWeight025. The values −1, −2 and −3 are ByLayer, ByBlock and the document
            // default.
            switch (lineWeight.Value)
            {
                case -3: return LineWeight.ByLineWeightDefault;
                case -2: return LineWeight.ByBlock;
                case -1: return LineWeight.ByLayer;
                case 0: return LineWeight.LineWeight000;
                case 5: return LineWeight.LineWeight005;
                case 9: return LineWeight.LineWeight009;
                case 13: return LineWeight.LineWeight013;
                case 15: return LineWeight.LineWeight015;
                case 18: return LineWeight.LineWeight018;
                case 20: return LineWeight.LineWeight020;
                case 25: return LineWeight.LineWeight025;
                case 30: return LineWeight.LineWeight030;
                case 35: return LineWeight.LineWeight035;
                case 40: return LineWeight.LineWeight040;
                case 50: return LineWeight.LineWeight050;
                case 53: return LineWeight.LineWeight053;
                case 60: return LineWeight.LineWeight060;
                case 70: return LineWeight.LineWeight070;
                case 80: return LineWeight.LineWeight080;
                case 90: return LineWeight.LineWeight090;
                case 100: return LineWeight.LineWeight100;
                case 106: return LineWeight.LineWeight106;
                case 120: return LineWeight.LineWeight120;
                case 140: return LineWeight.LineWeight140;
                case 158: return LineWeight.LineWeight158;
                case 200: return LineWeight.LineWeight200;
                case 211: return LineWeight.LineWeight211;
                // Values with no case, such as 12, fall back to the document default.
                default: return LineWeight.ByLineWeightDefault;
            }
        }

        public static ObjectId AsBricsCadLineTypeObjectId(this CadLineType lineType, Transaction transaction, Database database)
        {
            // Used as a name: it is checked against the table, loaded by name and then looked up
            // by name.
            var linetypeID = lineType.linetypeID;

            using(var linetypeTable = transaction.GetObject(database.LinetypeTableId, OpenMode.ForRead) as LinetypeTable)
                if(linetypeTable != null)
                {
                    if(!linetypeTable.Has(linetypeID))
                    {
                        // A linetype not yet in the drawing is loaded from default.lin before the
                        // lookup below.
                        database.LoadLineTypeFile(linetypeID, @"default.lin");
                    }

                    return linetypeTable[linetypeID];
                }

            // Reached only when the linetype table cannot be opened.
            throw new Exceptions.BricsCadCreateEntityException("Linetype: " + linetypeID);
        }
    }
}
