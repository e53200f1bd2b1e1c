// Stands in for CWinceSpecial.CTalkBar, the Windows CE task bar, which is outside code and not
// here. Only what the program calls: a new one and Hide(); there is no task bar to hide.
namespace CWinceSpecial
{
    public class CTalkBar
    {
        public void Hide()
        {
        }
    }
}
