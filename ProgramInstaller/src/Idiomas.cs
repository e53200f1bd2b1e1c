// The title of the factory menu's value entries, which the program names through CIdiomasSim.
namespace CIdiomasSim
{
    internal static class Idiomas
    {
        public const string TEXT_VALORTIEMPOBULBOSTART = "Ingrese Valor";
    }
}
