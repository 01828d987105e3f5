// A stand-in for the maker's mailing service, which can't be had: it takes the address into its subscriber list
// (the file MailingService/subscribers.txt in the user's local application-data folder) and answers.
using System;
using System.IO;
using System.Linq;

namespace AbNewsletterAbo
{
    internal static class MailingService
    {
        public static string Subscribe(string email)
        {
            string list = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MailingService", "subscribers.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(list));
            if (File.Exists(list) && File.ReadAllLines(list).Contains(email, StringComparer.OrdinalIgnoreCase))
                return "The address " + email + " is already subscribed to the newsletter.";
            File.AppendAllText(list, email + Environment.NewLine);
            return "The address " + email + " has been subscribed to the newsletter.";
        }
    }
}
