/*
 * Maps color index numbers 0 through 257 to named CadColor entries, each holding a WPF Media
 * Color, and looks them up by name, by index or by Color. All lookups and named properties read
 * one static array, _cadColors, whose position matches each entry's index number. Indexes 0, 256
 * and 257 are the placeholder entries ByBlock, ByLayer and Default, all transparent. Every other
 * entry from 1 to 255 is an opaque color. The From* lookups return the Default entry when nothing
 * matches, and GetMediaColor falls back to the ByLayer entry's Color. Each lookup scans the array
 * in order, so when several entries share a name or a color, the lowest index wins.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;

namespace Talrovel.Studio.CadApi
{
  /// <summary>
  /// Static class with no instance state, so every caller shares the same CadColor objects. The
  /// three placeholder fields and the array are built once, the first time the class is used.
  /// </summary>
  public static class CadColors
  {
    /// <summary>
    /// The fallback entry returned by FromName, FromColorMapIndex and FromSystemColor when nothing
    /// matches, and also returned by the None property. It is stored as the last array element,
    /// position 257. Static initializers run in the order they appear in the file, so this field
    /// and the two below must stay above _cadColors. If they were moved below it, the array would
    /// hold nulls at positions 0, 256 and 257 instead of these objects.
    /// </summary>
    private static readonly CadColor DefaultCadColor = new CadColor(257, Colors.Transparent, "Default");
    /// <summary>
    /// Placeholder at index 0. Its Color is Transparent, the same as ByLayer and Default, so
    /// FromSystemColor(Colors.Transparent) finds this entry first. AllColors filters it out by
    /// comparing against this same instance.
    /// </summary>
    private static readonly CadColor _byBlock = new CadColor(0, Colors.Transparent, "ByBlock");
    /// <summary>
    /// Placeholder at index 256. GetMediaColor reads this entry's Transparent color through
    /// _cadColors[256] when an index is not found, so it must stay at that position.
    /// </summary>
    private static readonly CadColor _byLayer = new CadColor(256, Colors.Transparent, "ByLayer");

    /// <summary>
    /// List based on ACI recommendations
    /// list.autodesk.com/070206/downloads/ACAD_color_index.pdf
    /// </summary>
    private static readonly CadColor[] _cadColors = new[]
    {
      _byBlock, //0
      new CadColor(1, Colors.Red, "Red"), //1
      new CadColor(2, Colors.Yellow, "Yellow2"), //2
      new CadColor(3, Colors.Green, "Green"), //3
      new CadColor(4, Colors.Cyan, "Cyan"), //4
      new CadColor(5, Colors.Blue, "Blue"), //5
      new CadColor(6, Colors.Magenta, "Magenta"), //6
      new CadColor(7,Colors.Black, "WhiteBlack3"), //7
      new CadColor(8,new Color(){A = 255,R = 128,G = 128,B = 128}, "Grey247"), //8
      new CadColor(9,new Color(){A = 255,R = 192,G = 192,B = 192}, "Grey189"), //9
      new CadColor(10,new Color(){A = 255,R = 255,G = 0,B = 0}, "Red"), //10
      new CadColor(11,new Color(){A = 255,R = 255,G = 127,B = 127}, "Red27"), //11
      new CadColor(12,new Color(){A = 255,R = 204,G = 0,B = 0}, "Red27"), //12
      new CadColor(13,new Color(){A = 255,R = 204,G = 102,B = 102}, "LightRedVer8359"), //13
      new CadColor(14,new Color(){A = 255,R = 153,G = 0,B = 0}, "RedVer8459"), //14
      new CadColor(15,new Color(){A = 255,R = 153,G = 76,B = 76}, "DarkRedVer8559"), //15
      new CadColor(16,new Color(){A = 255,R = 127,G = 0,B = 0}, "Red29"), //16
      new CadColor(17,new Color(){A = 255,R = 127,G = 63,B = 63}, "DarkRedVer 8360"), //17
      new CadColor(18,new Color(){A = 255,R = 76,G = 0,B = 0}, "Red30"), //18
      new CadColor(19,new Color(){A = 255,R = 76,G = 38,B = 38}, "DarkRedVer 8361"), //19
      new CadColor(20,new Color(){A = 255,R = 255,G = 63,B = 0}, "Red3"), //20
      new CadColor(21,new Color(){A = 255,R = 255,G = 159,B = 127}, "Orange24Ver8253"), //21
      new CadColor(22,new Color(){A = 255,R = 204,G = 51,B = 0}, "LightRedORed5 2"), //22
      new CadColor(23,new Color(){A = 255,R = 204,G = 127,B = 102}, "Pink"), //23
      new CadColor(24,new Color(){A = 255,R = 153,G = 38,B = 0}, "LightRed5 2"), //24
      new CadColor(25,new Color(){A = 255,R = 153,G = 95,B = 76}, "Pink3"), //25
      new CadColor(26,new Color(){A = 255,R = 127,G = 31,B = 0}, "LightRed33"), //26
      new CadColor(27,new Color(){A = 255,R = 127,G = 79,B = 63}, "LightRed3 3"), //27
      new CadColor(28,new Color(){A = 255,R = 76,G = 19,B = 0}, "LightRed3 4"), //28
      new CadColor(29,new Color(){A = 255,R = 76,G = 47,B = 38}, "DarkRedBrown"), //29
      new CadColor(30,new Color(){A = 255,R = 255,G = 127,B = 0}, "Orange"), //30
      new CadColor(31,new Color(){A = 255,R = 255,G = 191,B = 127}, "Orange31"), //31
      new CadColor(32,new Color(){A = 255,R = 204,G = 102,B = 0}, "OrangeVer8351"), //32
      new CadColor(33,new Color(){A = 255,R = 204,G = 153,B = 102}, "OrangeLight"), //33
      new CadColor(34,new Color(){A = 255,R = 153,G = 76,B = 0}, "OrangeVer8451"), //34
      new CadColor(35,new Color(){A = 255,R = 153,G = 114,B = 76}, "OrangeVer8950"), //35
      new CadColor(36,new Color(){A = 255,R = 127,G = 63,B = 0}, "OrangeBrown26"), //36
      new CadColor(37,new Color(){A = 255,R = 127,G = 95,B = 63}, "OrangeBrown26"), //37
      new CadColor(38,new Color(){A = 255,R = 76,G = 38,B = 0}, "OrangeBrown1"), //38
      new CadColor(39,new Color(){A = 255,R = 76,G = 57,B = 38}, "OrangeBrown1"), //39
      new CadColor(40,new Color(){A = 255,R = 255,G = 191,B = 0}, "Orange31"), //40
      new CadColor(41,new Color(){A = 255,R = 255,G = 223,B = 127}, "Beige"), //41
      new CadColor(42,new Color(){A = 255,R = 204,G = 153,B = 0}, "YellowOrange1"), //42
      new CadColor(43,new Color(){A = 255,R = 204,G = 178,B = 102}, "LYellowOrange8351"), //43
      new CadColor(44,new Color(){A = 255,R = 153,G = 114,B = 0}, "YellowOrange1"), //44
      new CadColor(45,new Color(){A = 255,R = 153,G = 133,B = 76}, "DYellowOrange8 45"), //45
      new CadColor(46,new Color(){A = 255,R = 127,G = 95,B = 0}, "OrangeBrown3"), //46
      new CadColor(47,new Color(){A = 255,R = 127,G = 111,B = 63}, "OrangeBrown3"), //47
      new CadColor(48,new Color(){A = 255,R = 76,G = 57,B = 0}, "Brown25"), //48
      new CadColor(49,new Color(){A = 255,R = 76,G = 66,B = 38}, "DarkOliveBrown"), //49
      new CadColor(50,new Color(){A = 255,R = 255,G = 255,B = 0}, "Yellow"), //50
      new CadColor(51,new Color(){A = 255,R = 255,G = 255,B = 127}, "LightYellowGreen"), //51
      new CadColor(52,new Color(){A = 255,R = 204,G = 204,B = 0}, "YellowOrange2"), //52
      new CadColor(53,new Color(){A = 255,R = 204,G = 204,B = 102}, "LYellowVer8252"), //53
      new CadColor(54,new Color(){A = 255,R = 153,G = 153,B = 0}, "YellowOrange2"), //54
      new CadColor(55,new Color(){A = 255,R = 153,G = 153,B = 76}, "DYellow8453"), //55
      new CadColor(56,new Color(){A = 255,R = 127,G = 127,B = 0}, "OrangeBrown5"), //56
      new CadColor(57,new Color(){A = 255,R = 127,G = 127,B = 63}, "OrangeBrown5"), //57
      new CadColor(58,new Color(){A = 255,R = 76,G = 76,B = 0}, "OrangeBrown6"), //58
      new CadColor(59,new Color(){A = 255,R = 76,G = 76,B = 38}, "DarkOliveBrown"), //59
      new CadColor(60,new Color(){A = 255,R = 191,G = 255,B = 0}, "Yellow11"), //60
      new CadColor(61,new Color(){A = 255,R = 223,G = 255,B = 127}, "Green63"), //61
      new CadColor(62,new Color(){A = 255,R = 153,G = 204,B = 0}, "Green64"), //62
      new CadColor(63,new Color(){A = 255,R = 178,G = 204,B = 102}, "YellowYGreenVer8663"), //63
      new CadColor(64,new Color(){A = 255,R = 114,G = 153,B = 0}, "Green64"), //64
      new CadColor(65,new Color(){A = 255,R = 133,G = 153,B = 76}, "DYellowYGreenVe 8365"), //65
      new CadColor(66,new Color(){A = 255,R = 95,G = 127,B = 0}, "YellowGreen3"), //66
      new CadColor(67,new Color(){A = 255,R = 111,G = 127,B = 63}, "YellowGreen3"), //67
      new CadColor(68,new Color(){A = 255,R = 57,G = 76,B = 0}, "YellowGreen4"), //68
      new CadColor(69,new Color(){A = 255,R = 66,G = 76,B = 38}, "YellowGreen5"), //69
      new CadColor(70,new Color(){A = 255,R = 127,G = 255,B = 0}, "Green66"), //70
      new CadColor(71,new Color(){A = 255,R = 191,G = 255,B = 127}, "GreenGreen"), //71
      new CadColor(72,new Color(){A = 255,R = 102,G = 204,B = 0}, "Greener2"), //72
      new CadColor(73,new Color(){A = 255,R = 153,G = 204,B = 102}, "DGreen11Ver83373"), //73
      new CadColor(74,new Color(){A = 255,R = 76,G = 153,B = 0}, "Greener2"), //74
      new CadColor(75,new Color(){A = 255,R = 114,G = 153,B = 76}, "Greener7"), //75
      new CadColor(76,new Color(){A = 255,R = 63,G = 127,B = 0}, "GreenGreen"), //76
      new CadColor(77,new Color(){A = 255,R = 95,G = 127,B = 63}, "DGreen13"), //77
      new CadColor(78,new Color(){A = 255,R = 38,G = 76,B = 0}, "Green69"), //78
      new CadColor(79,new Color(){A = 255,R = 57,G = 76,B = 38}, "GreenGreen28"), //79
      new CadColor(80,new Color(){A = 255,R = 63,G = 255,B = 0}, "Green67"), //80
      new CadColor(81,new Color(){A = 255,R = 159,G = 255,B = 127}, "Green70"), //81
      new CadColor(82,new Color(){A = 255,R = 51,G = 204,B = 0}, "Green68"), //82
      new CadColor(83,new Color(){A = 255,R = 127,G = 204,B = 102}, "Green68"), //83
      new CadColor(84,new Color(){A = 255,R = 38,G = 153,B = 0}, "Green7"), //84
      new CadColor(85,new Color(){A = 255,R = 95,G = 153,B = 76}, "Green7"), //85
      new CadColor(86,new Color(){A = 255,R = 31,G = 127,B = 0}, "Green7"), //86
      new CadColor(87,new Color(){A = 255,R = 79,G = 127,B = 63}, "DGreen16"), //87
      new CadColor(88,new Color(){A = 255,R = 19,G = 76,B = 0}, "YellowGreen6"), //88
      new CadColor(89,new Color(){A = 255,R = 47,G = 76,B = 38}, "DarkOliveGreen"), //89
      new CadColor(90,new Color(){A = 255,R = 0,G = 255,B = 0}, "Red12"), //90
      new CadColor(91,new Color(){A = 255,R = 127,G = 255,B = 127}, "Green17"), //91
      new CadColor(92,new Color(){A = 255,R = 0,G = 204,B = 0}, "Red93"), //92
      new CadColor(93,new Color(){A = 255,R = 102,G = 204,B = 102}, "GreenMedium"), //93
      new CadColor(94,new Color(){A = 255,R = 0,G = 153,B = 0}, "Red12"), //94
      new CadColor(95,new Color(){A = 255,R = 76,G = 153,B = 76}, "GreenMedium"), //95
      new CadColor(96,new Color(){A = 255,R = 0,G = 127,B = 0}, "Red18"), //96
      new CadColor(97,new Color(){A = 255,R = 63,G = 127,B = 63}, "Slate"), //97
      new CadColor(98,new Color(){A = 255,R = 0,G = 76,B = 0}, "Green8"), //98
      new CadColor(99,new Color(){A = 255,R = 38,G = 76,B = 38}, "Slate1"), //99
      new CadColor(100,new Color(){A = 255,R = 0,G = 255,B = 63}, "Green2"), //100
      new CadColor(101,new Color(){A = 255,R = 127,G = 255,B = 159}, "GreenCyan"), //101
      new CadColor(102,new Color(){A = 255,R = 0,G = 204,B = 51}, "Green19"), //102
      new CadColor(103,new Color(){A = 255,R = 102,G = 204,B = 127}, "GreenCyan"), //103
      new CadColor(104,new Color(){A = 255,R = 0,G = 153,B = 38}, "Green1"), //104
      new CadColor(105,new Color(){A = 255,R = 76,G = 153,B = 95}, "GreenMedium"), //105
      new CadColor(106,new Color(){A = 255,R = 0,G = 127,B = 31}, "Green3"), //106
      new CadColor(107,new Color(){A = 255,R = 63,G = 127,B = 79}, "GreenMedium"), //107
      new CadColor(108,new Color(){A = 255,R = 0,G = 76,B = 19}, "Slate"), //108
      new CadColor(109,new Color(){A = 255,R = 38,G = 76,B = 47}, "Slate1"), //109
      new CadColor(110,new Color(){A = 255,R = 0,G = 255,B = 127}, "Green22"), //110
      new CadColor(111,new Color(){A = 255,R = 127,G = 255,B = 191}, "GreenCyan"), //111
      new CadColor(112,new Color(){A = 255,R = 0,G = 204,B = 102}, "GreenCyan"), //112
      new CadColor(113,new Color(){A = 255,R = 102,G = 204,B = 153}, "GreenCyanMe 8113"), //113
      new CadColor(114,new Color(){A = 255,R = 0,G = 153,B = 76}, "GreenCyan"), //114
      new CadColor(115,new Color(){A = 255,R = 76,G = 153,B = 114}, "GreenCyanDarker"), //115
      new CadColor(116,new Color(){A = 255,R = 0,G = 127,B = 63}, "GreenCyan"), //116
      new CadColor(117,new Color(){A = 255,R = 63,G = 127,B = 95}, "GreenCyanDark"), //117
      new CadColor(118,new Color(){A = 255,R = 0,G = 76,B = 38}, "GreenCyan630"), //118
      new CadColor(119,new Color(){A = 255,R = 38,G = 76,B = 57}, "GreenCyanDark1"), //119
      new CadColor(120,new Color(){A = 255,R = 0,G = 255,B = 191}, "GreenCyan"), //120
      new CadColor(121,new Color(){A = 255,R = 127,G = 255,B = 223}, "GreenCyan"), //121
      new CadColor(122,new Color(){A = 255,R = 0,G = 204,B = 153}, "GreenCyanMediu 8122"), //122
      new CadColor(123,new Color(){A = 255,R = 102,G = 204,B = 178}, "GreenBlue"), //123
      new CadColor(124,new Color(){A = 255,R = 0,G = 153,B = 114}, "MayaGreen"), //124
      new CadColor(125,new Color(){A = 255,R = 76,G = 153,B = 133}, "GreenCyan"), //125
      new CadColor(126,new Color(){A = 255,R = 0,G = 127,B = 95}, "GreenTeal"), //126
      new CadColor(127,new Color(){A = 255,R = 63,G = 127,B = 111}, "GreenCyan"), //127
      new CadColor(128,new Color(){A = 255,R = 0,G = 76,B = 57}, "GreenCyanDark"), //128
      new CadColor(129,new Color(){A = 255,R = 38,G = 76,B = 66}, "GreenCyan"), //129
      new CadColor(130,new Color(){A = 255,R = 0,G = 255,B = 255}, "Green23"), //130
      new CadColor(131,new Color(){A = 255,R = 127,G = 255,B = 255}, "GreenCyan131"), //131
      new CadColor(132,new Color(){A = 255,R = 0,G = 204,B = 204}, "Green24"), //132
      new CadColor(133,new Color(){A = 255,R = 102,G = 204,B = 204}, "GreenCyan8 133"), //133
      new CadColor(134,new Color(){A = 255,R = 0,G = 153,B = 153}, "Cyan1"), //134
      new CadColor(135,new Color(){A = 255,R = 76,G = 153,B = 153}, "GreenCyanVer8 135"), //135
      new CadColor(136,new Color(){A = 255,R = 0,G = 127,B = 127}, "GreenCyan"), //136
      new CadColor(137,new Color(){A = 255,R = 63,G = 127,B = 127}, "SlateD"), //137
      new CadColor(138,new Color(){A = 255,R = 0,G = 76,B = 76}, "GreenCyan"), //138
      new CadColor(139,new Color(){A = 255,R = 38,G = 76,B = 76}, "GreenCyan"), //139
      new CadColor(140,new Color(){A = 255,R = 0,G = 191,B = 255}, "CyanBlue"), //140
      new CadColor(141,new Color(){A = 255,R = 127,G = 223,B = 255}, "BlueCyanVer8 141"), //141
      new CadColor(142,new Color(){A = 255,R = 0,G = 153,B = 204}, "GreenCyanVer8 142"), //142
      new CadColor(143,new Color(){A = 255,R = 102,G = 178,B = 204}, "Blue34"), //143
      new CadColor(144,new Color(){A = 255,R = 0,G = 114,B = 153}, "GreenCyanVer8 144"), //144
      new CadColor(145,new Color(){A = 255,R = 76,G = 133,B = 153}, "DBlue81"), //145
      new CadColor(146,new Color(){A = 255,R = 0,G = 95,B = 127}, "SlateD"), //146
      new CadColor(147,new Color(){A = 255,R = 63,G = 111,B = 127}, "BlueMedium"), //147
      new CadColor(148,new Color(){A = 255,R = 0,G = 57,B = 76}, "GreenCyan"), //148
      new CadColor(149,new Color(){A = 255,R = 38,G = 66,B = 76}, "BlueMedium"), //149
      new CadColor(150,new Color(){A = 255,R = 0,G = 127,B = 255}, "CyanBlue5 2"), //150
      new CadColor(151,new Color(){A = 255,R = 127,G = 191,B = 255}, "CyanBlue52V 8097"), //151
      new CadColor(152,new Color(){A = 255,R = 0,G = 102,B = 204}, "C.Blue"), //152
      new CadColor(153,new Color(){A = 255,R = 102,G = 153,B = 204}, "LBlue116"), //153
      new CadColor(154,new Color(){A = 255,R = 0,G = 76,B = 153}, "BlueVer8 154"), //154
      new CadColor(155,new Color(){A = 255,R = 76,G = 114,B = 153}, "BlueMedium"), //155
      new CadColor(156,new Color(){A = 255,R = 0,G = 63,B = 127}, "C.BlueVer8156"), //156
      new CadColor(157,new Color(){A = 255,R = 63,G = 95,B = 127}, "BlueMedium"), //157
      new CadColor(158,new Color(){A = 255,R = 0,G = 38,B = 76}, "BlackBlue"), //158
      new CadColor(159,new Color(){A = 255,R = 38,G = 57,B = 76}, "BlueMedium160"), //159
      new CadColor(160,new Color(){A = 255,R = 0,G = 63,B = 255}, "Blue150"), //160
      new CadColor(161,new Color(){A = 255,R = 127,G = 159,B = 255}, "BlueLight1"), //161
      new CadColor(162,new Color(){A = 255,R = 0,G = 51,B = 204}, "Blue150"), //162
      new CadColor(163,new Color(){A = 255,R = 102,G = 127,B = 204}, "Blue150"), //163
      new CadColor(164,new Color(){A = 255,R = 0,G = 38,B = 153}, "Blue132"), //164
      new CadColor(165,new Color(){A = 255,R = 76,G = 95,B = 153}, "Slate165"), //165
      new CadColor(166,new Color(){A = 255,R = 0,G = 31,B = 127}, "Blue150"), //166
      new CadColor(167,new Color(){A = 255,R = 63,G = 79,B = 127}, "DBlue149"), //167
      new CadColor(168,new Color(){A = 255,R = 0,G = 19,B = 76}, "Blue148"), //168
      new CadColor(169,new Color(){A = 255,R = 38,G = 47,B = 76}, "DBlue147"), //169
      new CadColor(170,new Color(){A = 255,R = 0,G = 0,B = 255}, "Blue"), //170
      new CadColor(171,new Color(){A = 255,R = 127,G = 127,B = 255}, "BlueMedium17 1"), //171
      new CadColor(172,new Color(){A = 255,R = 0,G = 0,B = 204}, "BlueMedium17 2"), //172
      new CadColor(173,new Color(){A = 255,R = 102,G = 102,B = 204}, "BlueMedium17 3"), //173
      new CadColor(174,new Color(){A = 255,R = 0,G = 0,B = 153}, "BlueMedium17 4"), //174
      new CadColor(175,new Color(){A = 255,R = 76,G = 76,B = 153}, "BlueMedium17 5"), //175
      new CadColor(176,new Color(){A = 255,R = 0,G = 0,B = 127}, "BlueMedium17 6"), //176
      new CadColor(177,new Color(){A = 255,R = 63,G = 63,B = 127}, "SlateBlueVer8 177"), //177
      new CadColor(178,new Color(){A = 255,R = 0,G = 0,B = 76}, "BlueMedium17 8"), //178
      new CadColor(179,new Color(){A = 255,R = 38,G = 38,B = 76}, "BlueMedium17 9"), //179
      new CadColor(180,new Color(){A = 255,R = 63,G = 0,B = 255}, "Blue"), //180
      new CadColor(181,new Color(){A = 255,R = 159,G = 127,B = 255}, "Purple181"), //181
      new CadColor(182,new Color(){A = 255,R = 51,G = 0,B = 204}, "BlueMedium16 2"), //182
      new CadColor(183,new Color(){A = 255,R = 127,G = 102,B = 204}, "Slate"), //183
      new CadColor(184,new Color(){A = 255,R = 38,G = 0,B = 153}, "BlueMedium16 4"), //184
      new CadColor(185,new Color(){A = 255,R = 95,G = 76,B = 153}, "BlueMedium"), //185
      new CadColor(186,new Color(){A = 255,R = 31,G = 0,B = 127}, "BlueMedium16 6"), //186
      new CadColor(187,new Color(){A = 255,R = 79,G = 63,B = 127}, "BlueMedium"), //187
      new CadColor(188,new Color(){A = 255,R = 19,G = 0,B = 76}, "BlueMedium16 8"), //188
      new CadColor(189,new Color(){A = 255,R = 47,G = 38,B = 76}, "Indigo"), //189
      new CadColor(190,new Color(){A = 255,R = 127,G = 0,B = 255}, "Blue172"), //190
      new CadColor(191,new Color(){A = 255,R = 191,G = 127,B = 255}, "Purple191"), //191
      new CadColor(192,new Color(){A = 255,R = 102,G = 0,B = 204}, "Blue172"), //192
      new CadColor(193,new Color(){A = 255,R = 153,G = 102,B = 204}, "Purple193"), //193
      new CadColor(194,new Color(){A = 255,R = 76,G = 0,B = 153}, "Slate58"), //194
      new CadColor(195,new Color(){A = 255,R = 114,G = 76,B = 153}, "Purple195"), //195
      new CadColor(196,new Color(){A = 255,R = 63,G = 0,B = 127}, "Blue175"), //196
      new CadColor(197,new Color(){A = 255,R = 95,G = 63,B = 127}, "Purple195"), //197
      new CadColor(198,new Color(){A = 255,R = 38,G = 0,B = 76}, "Blue176"), //198
      new CadColor(199,new Color(){A = 255,R = 57,G = 38,B = 76}, "BlueMedium"), //199
      new CadColor(200,new Color(){A = 255,R = 191,G = 0,B = 255}, "Magenta"), //200
      new CadColor(201,new Color(){A = 255,R = 223,G = 127,B = 255}, "Purple191"), //201
      new CadColor(202,new Color(){A = 255,R = 153,G = 0,B = 204}, "Purple192"), //202
      new CadColor(203,new Color(){A = 255,R = 178,G = 102,B = 204}, "Purple193"), //203
      new CadColor(204,new Color(){A = 255,R = 114,G = 0,B = 153}, "Purple194"), //204
      new CadColor(205,new Color(){A = 255,R = 133,G = 76,B = 153}, "Purple195"), //205
      new CadColor(206,new Color(){A = 255,R = 95,G = 0,B = 127}, "Purple"), //206
      new CadColor(207,new Color(){A = 255,R = 111,G = 63,B = 127}, "Purple195"), //207
      new CadColor(208,new Color(){A = 255,R = 57,G = 0,B = 76}, "Purple196"), //208
      new CadColor(209,new Color(){A = 255,R = 66,G = 38,B = 76}, "Violet209"), //209
      new CadColor(210,new Color(){A = 255,R = 255,G = 0,B = 255}, "Magenta"), //210
      new CadColor(211,new Color(){A = 255,R = 255,G = 127,B = 255}, "Magenta"), //211
      new CadColor(212,new Color(){A = 255,R = 204,G = 0,B = 204}, "Magenta"), //212
      new CadColor(213,new Color(){A = 255,R = 204,G = 102,B = 204}, "Purple193"), //213
      new CadColor(214,new Color(){A = 255,R = 153,G = 0,B = 153}, "MagentaM8214"), //214
      new CadColor(215,new Color(){A = 255,R = 153,G = 76,B = 153}, "Purple195"), //215
      new CadColor(216,new Color(){A = 255,R = 127,G = 0,B = 127}, "MagentaM8216"), //216
      new CadColor(217,new Color(){A = 255,R = 127,G = 63,B = 127}, "MagentaM8217"), //217
      new CadColor(218,new Color(){A = 255,R = 76,G = 0,B = 76}, "MagentaDarkM8218"), //218
      new CadColor(219,new Color(){A = 255,R = 76,G = 38,B = 76}, "MagentaDarkM8219"), //219
      new CadColor(220,new Color(){A = 255,R = 255,G = 0,B = 191}, "Magenta220"), //220
      new CadColor(221,new Color(){A = 255,R = 255,G = 127,B = 223}, "Magenta"), //221
      new CadColor(222,new Color(){A = 255,R = 204,G = 0,B = 153}, "Magenta222"), //222
      new CadColor(223,new Color(){A = 255,R = 204,G = 102,B = 178}, "MagentaMedium"), //223
      new CadColor(224,new Color(){A = 255,R = 153,G = 0,B = 114}, "Magenta222"), //224
      new CadColor(225,new Color(){A = 255,R = 153,G = 76,B = 133}, "MagentaDark56"), //225
      new CadColor(226,new Color(){A = 255,R = 127,G = 0,B = 95}, "Magenta222"), //226
      new CadColor(227,new Color(){A = 255,R = 127,G = 63,B = 111}, "MagentaDark56"), //227
      new CadColor(228,new Color(){A = 255,R = 76,G = 0,B = 57}, "Magenta222"), //228
      new CadColor(229,new Color(){A = 255,R = 76,G = 38,B = 66}, "MagentaMediumDark"), //229
      new CadColor(230,new Color(){A = 255,R = 255,G = 0,B = 127}, "Magenta22"), //230
      new CadColor(231,new Color(){A = 255,R = 255,G = 127,B = 191}, "Magenta22"), //231
      new CadColor(232,new Color(){A = 255,R = 204,G = 0,B = 102}, "Magenta232"), //232
      new CadColor(233,new Color(){A = 255,R = 204,G = 102,B = 153}, "Magenta232"), //233
      new CadColor(234,new Color(){A = 255,R = 153,G = 0,B = 76}, "Magenta232"), //234
      new CadColor(235,new Color(){A = 255,R = 153,G = 76,B = 114}, "Magenta232"), //235
      new CadColor(236,new Color(){A = 255,R = 127,G = 0,B = 63}, "Magenta232"), //236
      new CadColor(237,new Color(){A = 255,R = 127,G = 63,B = 95}, "Magenta232"), //237
      new CadColor(238,new Color(){A = 255,R = 76,G = 0,B = 38}, "Magenta232"), //238
      new CadColor(239,new Color(){A = 255,R = 76,G = 38,B = 57}, "MagentaMedium"), //239
      new CadColor(240,new Color(){A = 255,R = 255,G = 0,B = 63}, "Pink24"), //240
      new CadColor(241,new Color(){A = 255,R = 255,G = 127,B = 159}, "Pink"), //241
      new CadColor(242,new Color(){A = 255,R = 204,G = 0,B = 51}, "Crimson28"), //242
      new CadColor(243,new Color(){A = 255,R = 204,G = 102,B = 127}, "MagentaMediu 8243"), //243
      new CadColor(244,new Color(){A = 255,R = 153,G = 0,B = 38}, "Crimson28"), //244
      new CadColor(245,new Color(){A = 255,R = 153,G = 76,B = 95}, "Red22"), //245
      new CadColor(246,new Color(){A = 255,R = 127,G = 0,B = 31}, "Crimson28"), //246
      new CadColor(247,new Color(){A = 255,R = 127,G = 63,B = 79}, "Red22M8247"), //247
      new CadColor(248,new Color(){A = 255,R = 76,G = 0,B = 19}, "Crimson28"), //248
      new CadColor(249,new Color(){A = 255,R = 76,G = 38,B = 47}, "Red22"), //249
      new CadColor(250,new Color(){A = 255,R = 51,G = 51,B = 51}, "VeryDarkGrey"), //250
      new CadColor(251,new Color(){A = 255,R = 91,G = 91,B = 91}, "DarkGrey241"), //251
      new CadColor(252,new Color(){A = 255,R = 132,G = 132,B = 132}, "Grey247"), //252
      new CadColor(253,new Color(){A = 255,R = 173,G = 173,B = 173}, "Grey199"), //253
      new CadColor(254,new Color(){A = 255,R = 214,G = 214,B = 214}, "Grey252252 252"), //254
      new CadColor(255,new Color(){A = 255,R = 255,G = 255,B = 255}, "White"), //255
      _byLayer, //256
      DefaultCadColor //257
    };

    /// <summary>
    /// Finds an entry by its display name. Names are not unique in the table, for example "Red",
    /// "Magenta" and "GreenCyan" each appear more than once, so this returns only the entry with
    /// the lowest index. FromName("Red") gives index 1 and never index 10.
    /// </summary>
    public static CadColor FromName(string name)
    {
      // Uses string ==, so the match is case-sensitive and exact; "red" or "Red " finds nothing
      // and returns Default. A null name matches no entry, because every entry in the table has a
      // non-null name, so it also returns Default. Because ?? is used here, FirstOrDefault yields
      // null when there is no match, and that is what triggers the fallback. Each call is a linear
      // scan of up to 258 entries.
      return _cadColors.FirstOrDefault(color => color.Name == name) ?? DefaultCadColor;
    }

    /// <summary>
    /// Finds an entry by its index number. Each number from 0 to 257 appears exactly once, so there
    /// is at most one match. Any other value, for example -1 or 300, returns the Default entry.
    /// Asking for 257 also returns Default, so a caller cannot tell a miss from a real request for
    /// 257.
    /// </summary>
    public static CadColor FromColorMapIndex(int index)
    {
      // A scan comparing ColorMapIndex on each entry, not a direct array access. This still works
      // if the array order and the index numbers ever drift apart, unlike the named properties
      // below.
      return _cadColors.FirstOrDefault(color => color.ColorMapIndex == index) ?? DefaultCadColor;
    }

    /// <summary>
    /// Reverse lookup from a WPF Color to the first entry with an equal Color. Several entries
    /// share the same channels, for example index 2 uses Colors.Yellow and index 50 is 255,255,0.
    /// In that case the lower index wins, so index 50 is never returned.
    /// </summary>
    public static CadColor FromSystemColor(Color color)
    {
      // The match is exact, with no nearest-color search. A color not in the table, such as
      // 128,0,0, returns Default. Any Transparent input matches ByBlock at index 0 first, not
      // ByLayer or Default.
      return _cadColors.FirstOrDefault(c => c.Color == color) ?? DefaultCadColor;
    }

    /// <summary>
    /// Returns a WPF friendly Media Color.
    /// </summary>
    /// <param name="colorMapIndex"></param>
    /// <returns></returns>
    public static Color GetMediaColor(int colorMapIndex)
    {
      // Same search as FromColorMapIndex, but the null check on the next line chooses a different
      // fallback.
      var color = _cadColors.FirstOrDefault(c => c.ColorMapIndex == colorMapIndex);
      // When the index is missing, for example -5, this returns the Color of the entry at array
      // position 256, which is ByLayer's Transparent. It does not use DefaultCadColor. Both are
      // Transparent, so the Color a caller gets is the same either way. Because the method returns
      // a Color value, callers never receive null.
      return color != null ? color.Color : _cadColors[256].Color;
    }

    /// <summary>
    /// Returns all predefined colors, including placeholders like BlockColor and -Layer and -Default.
    /// </summary>
    /// <returns></returns>
    public static CadColor[] AllDefinitions()
    {
      // Returns the backing array itself, not a copy, with all 258 entries in index order,
      // including the three placeholders at 0, 256 and 257.
      return _cadColors;
    }

    /// <summary>
    /// Returns all predefined colors. Excludes placeholders like BlockColor and -Layer and -Default.
    /// </summary>
    /// <returns></returns>
    public static CadColor[] AllColors()
    {
      // Removes the three placeholder objects, ByBlock, ByLayer and Default, from the array by
      // comparing against the shared instances. This leaves the 255 entries numbered 1 to 255,
      // kept in index order. Each call builds a new array.
      return _cadColors.Where(cc => cc != _byBlock && cc != _byLayer && cc != DefaultCadColor).ToArray();
    }

    /// <summary>
    /// Same object as position 0 in the array and as the _byBlock field.
    /// </summary>
    public static CadColor ByBlock { get { return _byBlock; } }
    /// <summary>
    /// This property and the ones below read a fixed array position, not a name lookup. They rely
    /// on position equal to index number. Index 1 is Colors.Red.
    /// </summary>
    public static CadColor Red { get { return _cadColors[1]; } }
    /// <summary>
    /// Index 2, which uses Colors.Yellow. It is not index 50, even though that entry has the same
    /// channel values.
    /// </summary>
    public static CadColor Yellow { get { return _cadColors[2]; } }
    /// <summary>
    /// Index 3, which uses Colors.Green.
    /// </summary>
    public static CadColor Green { get { return _cadColors[3]; } }
    /// <summary>
    /// Index 4, which uses Colors.Cyan.
    /// </summary>
    public static CadColor Cyan { get { return _cadColors[4]; } }
    /// <summary>
    /// Index 5, which uses Colors.Blue.
    /// </summary>
    public static CadColor Blue { get { return _cadColors[5]; } }
    /// <summary>
    /// Index 6, which uses Colors.Magenta.
    /// </summary>
    public static CadColor Magenta { get { return _cadColors[6]; } }
    /// <summary>
    /// Index 7, whose stored Color is Colors.Black.
    /// </summary>
    public static CadColor WhiteBlack { get { return _cadColors[7]; } }
    /// <summary>
    /// Index 17, channels 127,63,63. Its Name is the string at that position in the table, not
    /// "Brown", so FromName("Brown") does not find this entry and returns Default.
    /// </summary>
    public static CadColor Brown { get { return _cadColors[17]; } }
    /// <summary>
    /// Index 94, channels 0,153,0. Its table name differs from the property name, so FromName with
    /// the property name does not return this entry.
    /// </summary>
    public static CadColor ForestGreen { get { return _cadColors[94]; } }
    /// <summary>
    /// Index 30, channels 255,127,0, whose table name is "Orange".
    /// </summary>
    public static CadColor Orange { get { return _cadColors[30]; } }
    /// <summary>
    /// Index 8, channels 128,128,128.
    /// </summary>
    public static CadColor Grey { get { return _cadColors[8]; } }
    /// <summary>
    /// Index 250, channels 51,51,51, the darkest of the grey run from 250 to 255.
    /// </summary>
    public static CadColor DarkGrey { get { return _cadColors[250]; } }
    /// <summary>
    /// Index 31, channels 255,191,127. Its name "Orange31" is also used at index 40, so
    /// FromName("Orange31") returns this entry.
    /// </summary>
    public static CadColor LightOrange { get { return _cadColors[31]; } }
    /// <summary>
    /// Index 151, channels 127,191,255.
    /// </summary>
    public static CadColor LightBlue { get { return _cadColors[151]; } }
    /// <summary>
    /// Index 253, channels 173,173,173.
    /// </summary>
    public static CadColor LightGrey { get { return _cadColors[253]; } }
    /// <summary>
    /// Same object as array position 256, the entry GetMediaColor falls back to.
    /// </summary>
    public static CadColor ByLayer { get { return _byLayer; } }
    /// <summary>
    /// Returns the Default placeholder at index 257, the same object every From* lookup returns
    /// when it finds no match.
    /// </summary>
    public static CadColor None { get { return DefaultCadColor; } }
  }
}
