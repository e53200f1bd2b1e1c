// Stand-in for the missing StringResources class, whose strings are hidden from a reader.
// It decodes nothing: ac returns the id's own decimal text, so whatever compares against
// such a string simply won't match.
namespace CMensajesFP
{
    internal static class StringResources
    {
        public static string ac(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
