// Stands in for ResourceStrings, whose strings are hidden and not in this code: GetString
// decodes nothing and returns the id's own decimal text.
namespace ProgramInstaller
{
    internal static class ResourceStrings
    {
        public static string GetString(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
