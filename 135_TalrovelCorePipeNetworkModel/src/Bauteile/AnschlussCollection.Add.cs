namespace Talrovel.Core.PipeNetwork.Model.Bauteile
{
    public partial class AnschlussCollection
    {
        /// <summary>
        /// Lets a component list its connections in a collection initializer (heating generators, 241).
        /// </summary>
        public void Add(Anschluss anschluss)
        {
            this._anschlüsse.Add(anschluss);
        }
    }
}
