namespace Talrovel.PinkPersistence.Demo.App.Model {

    /// <summary>
    /// A (plane) shape.
    /// </summary>
    public interface IShape {
        Point[] Points { get; }
        string Color { get; }
    }
}
