// A stand-in for the licence data of the program's other version (the licence file its vendor
// issues). No licence can be had here, so Read finds none: there is no key, no key parameter, and
// no licence is ever granted.
namespace AbLiteRegistration
{
    public static class FinanceLink2
    {
        public static LicenseDat LicDat;
    }

    public class LicenseDat
    {
        /// <summary>The parameter carried by the licence key; null while no licence is read.</summary>
        public string KeyParam { get; private set; }

        public void Read()
        {
            KeyParam = null;
        }
    }
}
