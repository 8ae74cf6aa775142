/*
 * Declares how a location-span type combines with another span, returning a TSpan.
 */
namespace QUT.Gppg {
  public interface IMerge<TSpan>
  {
    TSpan Merge(TSpan last);
  }
}
