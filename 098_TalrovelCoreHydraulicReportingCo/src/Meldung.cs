/*
 * Plain data row for one reported message: its text, number, level, group name and a level icon
 * bitmap.
 */
using System;
using System.Drawing;
using Talrovel.Messages.Contracts;
using Image=System.Drawing.Bitmap;

namespace Talrovel.Core.Hydraulic.Reporting.Common
{
    public class Meldung
    {
        public String Text { get; set; }
        public int Nummer { get; set; }
        public MessageLevel Level { get; set; }
        public String MessageGroup { get; set; }
        public Image MessageLevelBitmap { get; set; }
    }
}
