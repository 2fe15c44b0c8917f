namespace Talrovel.KTS.Kennlinien
{
    using Talrovel.DomainTypes;

    public class Betriebspunkt
    {
        public Volumenstrom Volumenstrom { get; set; }
        public Druck Druck { get; set; }

        public Betriebspunkt(double volumenstromInM3ProSekunde, double druckInPascal)
        {
            this.Volumenstrom = new Volumenstrom(volumenstromInM3ProSekunde);
            this.Druck = new Druck(druckInPascal);
        }

        public Betriebspunkt(Volumenstrom volumenstrom, Druck druck)
        {
            this.Volumenstrom = volumenstrom;
            this.Druck = druck;
        }
    }
}
