
namespace quaberia {
public class KA : Z {
  /// <summary>
  /// Adds nothing to Z beyond the constructor.
  /// </summary>
  public  KA( R parent) : base( parent) {}
}
}
