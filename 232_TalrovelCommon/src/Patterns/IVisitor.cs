namespace Talrovel.Common.Patterns
{
  /// <summary>Visitor pattern: the visitor that an <see cref="IVisitable"/> hands itself (and its children) to.</summary>
  public interface IVisitor
  {
    void Visit(IVisitable visitedObject);
  }

  /// <summary>Visitor pattern: an object that accepts a visitor.</summary>
  public interface IVisitable
  {
    void ReceiveVisitor(IVisitor visitor);
  }
}
