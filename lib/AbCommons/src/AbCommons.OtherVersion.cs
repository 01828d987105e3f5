using System.Reflection;

namespace AbCommons
{
    /// <summary>The running program's identity, as the other version's splash shows it.</summary>
    public static class ApplicationInfo
    {
        public static string Signature
        {
            get { return Assembly.GetEntryAssembly().GetName().Name; }
        }

        public static string ProgVersion
        {
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }
    }

    /// <summary>Which offer picture a splash shows; None shows none.</summary>
    public enum PictureOffer
    {
        None
    }
}
