/*
 * Declares an empty internal helper class with no members.
 */
namespace DriveCheck.Helper
{
    internal class EnvironmentHelper
    {
    }
}
