using CMensajesFP;

namespace _TeclaConfIbTd
{
    /// <summary>
    /// Tecla de configuración: un título (Title0Text, y Title1Text con Title1Enabled), un valor
    /// (Dato) y su unidad, cada uno con su color, fuente e Y, sobre ImageBack0 o, sin imagen, sobre
    /// BackColor. La tabla de leyendas que eligen Idioma y los ...Num no está en este código: la
    /// tecla muestra sus propios textos.
    /// </summary>
    public class TeclaConfIbTd : TeclaConfIbTdBase
    {
        /// <summary>
        /// Pide un valor en CEnterValue. Si se confirma un número (en la cultura actual), lo pone en
        /// Dato y devuelve true; si se cancela o no es un número, Dato no cambia y devuelve false.
        /// </summary>
        public bool EditNumber(string title, string value)
        {
            using (CEnterValue frm = new CEnterValue(title, value))
            {
                frm.ShowDialog();
                double numero;
                if (!frm.Resu || !double.TryParse(frm.ResuValue, out numero)) return false;
                Dato = frm.ResuValue;
                return true;
            }
        }
    }
}
