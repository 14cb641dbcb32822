/*
 * Contract for types that copy their state from a value-type source.
 */
namespace SmartComModelLibrary {
public interface IFillable <T> where T : struct {

  void FillFrom (T source);

}

}
