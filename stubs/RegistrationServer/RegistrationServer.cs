// A stand-in for the maker's registration server, which can't be had: it refuses every registration.
namespace AbLiteRegistration
{
    internal static class RegistrationServer
    {
        public static bool Register(string productId, string name, string email, string key, out string answer)
        {
            answer = "The registration server refused the registration of product " + productId + ".";
            return false;
        }
    }
}
