// Stand-in for the program's string table. The real table is hidden and is not decoded: every id
// gives its own decimal text, so each id stays a distinct, stable string.
internal static class StringTable
{
  public static string GetString( int id )
  {
    return id.ToString( System.Globalization.CultureInfo.InvariantCulture );
  }
}
