namespace Talrovel.KTS.Services.Visualization.Baugruppe
{
    using System;
    using System.Drawing;

    /// <summary>
    /// <para>Liefert die Möglichkeit mehrere GDI+ Bitmaps horizontal oder vertikal zu kombinieren.</para>
    /// <para>Das resultierende Bitmap kann über die Public-Property ResultingBitmap erreicht werden.</para>
    /// </summary>
    public class ArrangeBitmapService
    {
        public Bitmap ResultingBitmap { get; private set; }

        /// <summary>
        /// Fügt ein Bitmap horizontal zu einem bestehenden Bitmap hinzu.
        /// Der Service prüft automatisch, ob die Höhe der beiden Bitmaps identisch ist.
        /// </summary>
        public void AddHorizontalBitmap(Bitmap bitmapToAdd)
        {
            ValidateHeight(bitmapToAdd);
            CombineBitmapsHorizontal(bitmapToAdd);
        }

        /// <summary>
        /// Fügt ein Bitmap vertikal zu einem bestehenden Bitmap hinzu.
        /// Der Service prüft automatisch, ob die Breite der beiden Bitmaps identisch ist.
        /// </summary>
        public void AddVerticalBitmap(Bitmap bitmapToAdd)
        {
            ValidateWidth(bitmapToAdd);
            CombineBitmapsVertical(bitmapToAdd);
        }

        /// <summary>
        /// Kernelement des Services. Kombiniert die hinzugefügten Bitmaps zum resultierenden Bitmap.
        /// </summary>
        private void CombineBitmapsHorizontal(Bitmap bitmapToAdd)
        {
            if (ResultingBitmap == null)
            {
                ResultingBitmap = bitmapToAdd;
                return;
            }

            var width = ResultingBitmap.Width + bitmapToAdd.Width;
            var height = ResultingBitmap.Height;
            var combinedBitmap = new Bitmap(width, height);
            combinedBitmap.SetResolution(ResultingBitmap.HorizontalResolution, ResultingBitmap.VerticalResolution);

            using (var grpx = Graphics.FromImage(combinedBitmap))
            {
                grpx.DrawImage(ResultingBitmap, 0, 0);
                grpx.DrawImage(bitmapToAdd, ResultingBitmap.Width, 0);
            }

            ResultingBitmap = combinedBitmap;
        }

        /// <summary>
        /// Kernelement des Services. Kombiniert die hinzugefügten Bitmaps zum resultierenden Bitmap.
        /// </summary>
        private void CombineBitmapsVertical(Bitmap bitmapToAdd)
        {
            if (ResultingBitmap == null)
            {
                ResultingBitmap = bitmapToAdd;
                return;
            }

            var width = ResultingBitmap.Width;
            var height = ResultingBitmap.Height + bitmapToAdd.Height;
            var combinedBitmap = new Bitmap(width, height);
            combinedBitmap.SetResolution(ResultingBitmap.HorizontalResolution, ResultingBitmap.VerticalResolution);

            using (var grpx = Graphics.FromImage(combinedBitmap))
            {
                grpx.DrawImage(ResultingBitmap, 0, 0);
                grpx.DrawImage(bitmapToAdd, 0, ResultingBitmap.Height);
            }

            ResultingBitmap = combinedBitmap;
        }

        /// <summary>
        /// <para>Prüft die vertikale Umfangsgröße des einzufügenden Bitmaps, ob es in die resultierende Screenshot Gesamtübersicht passt.</para>
        /// <para>Wenn das Bitmap nicht existiert, ist die Prüfung nicht nötig.</para>
        /// </summary>
        private void ValidateHeight(Bitmap bitmapToAdd)
        {
            if (ResultingBitmap == null)
            {
                return;
            }

            if (bitmapToAdd.Height != ResultingBitmap.Height)
            {
                throw new ArgumentException("Das horizontal einzufügende Bitmap muss die gleiche Höhe haben wie das zuvor resultierende Bitmap");
            }
        }

        /// <summary>
        /// <para>Prüft die horizontale Umfangsgröße des einzufügenden Bitmaps, ob es in die resultierende Screenshot Gesamtübersicht passt.</para>
        /// <para>Wenn das Bitmap nicht existiert, ist die Prüfung nicht nötig.</para>
        /// </summary>
        private void ValidateWidth(Bitmap bitmapToAdd)
        {
            if (ResultingBitmap == null)
            {
                return;
            }

            if (bitmapToAdd.Width != ResultingBitmap.Width)
            {
                throw new ArgumentException("Das vertikal einzufügende Bitmap muss die gleiche Breite haben wie das zuvor resultierende Bitmap");
            }
        }
    }
}
