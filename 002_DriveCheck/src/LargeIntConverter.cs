/// <summary>
/// Converts between 64-bit values and the two 32-bit halves of LargeInt. ToLong masks the low half
/// as unsigned, so High 0 and Low -1 give 4294967295 rather than -1. SwapParts exchanges the two
/// halves in place.
/// </summary>
public sealed class LargeIntConverter
{
  private LargeIntConverter()
  {
  }

  internal static DiskInterop.LargeInt FromLong( long value )
  {
    return new DiskInterop.LargeInt() { Low = GetLowPart( value ), High = GetHighPart( value ) };
  }

  internal static long ToLong( DiskInterop.LargeInt value )
  {
    return ((long)value.High << 32) | (uint)value.Low;
  }

  internal static int GetLowPart( long value )
  {
    return (int)(value & 0xFFFFFFFFL);
  }

  internal static int GetHighPart( long value )
  {
    return (int)(value >> 32 & 0xFFFFFFFFL);
  }

  internal static void SwapParts( ref DiskInterop.LargeInt value )
  {
    int low = value.Low;
    value.Low = value.High;
    value.High = low;
  }
}
