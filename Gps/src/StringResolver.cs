// Stand-in for the missing StringResolver class, whose strings are hidden from a reader.
// It decodes nothing: GetString returns the id's own decimal text, so whatever compares
// against such a string simply won't match.
namespace Gps
{
	internal static class StringResolver
	{
		public static string GetString(int id)
		{
			return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
