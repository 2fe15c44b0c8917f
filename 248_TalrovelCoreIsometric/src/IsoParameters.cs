/*
 * Bundles the inputs of one isometric drawing run: the drainage system number, the viewing
 * direction and the section length limits are fixed at construction, while the transition-block
 * flag stays settable afterwards.
 */
namespace Talrovel.Core.Isometric
{
    public class IsoParameters
    {
        public int AbwasserSystemNummer { get; }
        public IsoViewingDirection ViewingDirection { get; }

        public IsoParameters(int abwasserSystemNummer, IsoViewingDirection viewingDirection, IsometrySectionLengths sectionLengths, bool insertÜbergangAufRwCadBlock)
        {
            this.AbwasserSystemNummer = abwasserSystemNummer;
            this.ViewingDirection = viewingDirection;
            this.SectionLengths = sectionLengths;
            this.InsertÜbergangAufRwCadBlock = insertÜbergangAufRwCadBlock;
        }

        public IsometrySectionLengths SectionLengths { get; }

        public bool InsertÜbergangAufRwCadBlock { get; set; }
    }
}
