// A stand-in for the maker's mailing service, which can't be had: it takes the address and answers.
namespace AbNewsletterAbo
{
    internal static class MailingService
    {
        public static string Subscribe(string email)
        {
            return "The address " + email + " has been subscribed to the newsletter.";
        }
    }
}
