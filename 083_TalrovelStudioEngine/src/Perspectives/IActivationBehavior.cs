namespace Talrovel.Studio.Engine.Perspectives
{
    /// <summary>
    /// Schnittstelle für den Wechsel einer <see cref="Perspective"/>
    /// </summary>
    public interface IActivationBehavior
    {
        /// <summary>
        /// Receives the perspective that was active before.
        /// </summary>
        void Activate(Perspective altePerspektive);

        /// <summary>
        /// Receives the perspective that will be active next.
        /// </summary>
        void Deactivate(Perspective neuePerspektive);
    }
}
