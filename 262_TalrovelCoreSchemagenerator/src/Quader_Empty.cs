namespace Talrovel.Core.Schemagenerator
{
    /// <summary>
    /// Ein leeres Quaderobj (muß nicht aktzeptiert werden)
    /// </summary>
    class Quader_Empty : Quader_Base
    {
        //--------------------------
        //Globale Variable
        //--------------------------
        /// <summary>
        /// Das Modul, zu dem das leere Objekt gehört
        /// </summary>
        private Modul m_modul;

        /// <summary>
        ///Konstruktor
        /// </summary>
        /// <param name="modul">Das Modul, zu dem das leere Objekt gehört</param>
        public Quader_Empty(Modul modul): base(null, false)
        {
            //-----------------
            // Lokale Variable
            //-----------------
            m_modul = modul;

        }
        /// <summary>
        /// An empty block reserves the same minimum widths (3, 3, 2) as a pipe block, so an empty
        /// floor segment keeps the grid aligned with the blocks around it.
        /// </summary>
        public override bool Assemble()
        {
            //------------------------
            // Mindestbreite setzen
            //------------------------
            setQuderMinWidths(3, 3, 2);
            //------------------------
            // Es soll nur die Breite 
            // ermittelt werden
            //------------------------
            if (m_bOnlyInitQuaderWidthMinWhileAssemble) return true;

            //------------------------
            // Rasterbreite
            //------------------------
            m_rc = new Q_RasterContainer(m_nQuaderHeight, m_nWidthL, m_nWidthR);
            // Heating modules (Modul.HZ) get the plain G_Rohdecke floor symbol; all other modules
            // get the G_Rohdecke_Linie variant.
            ImageSubType subType;
            if (m_modul == Modul.HZ) subType = ImageSubType.G_Rohdecke;
            else subType = ImageSubType.G_Rohdecke_Linie;
            m_rc.setRaster_Back_FullHorz(subType, Medium.GESCHOSS, 0, Angle.RECHTS, PosY.posBottom, 0, this);
            // Unlike the other blocks, this returns true in both the width-only pass and the full
            // pass, since there is no property data to check.
            return true;
        }
        public override void SetPropData (DlgWizard_Prop_Data_Base data)
        {
        }
        public override char getType()
        {
            // '.' is the type character for an empty block; Quader_Object uses 'O'.
            return '.';
        }
    }
}
