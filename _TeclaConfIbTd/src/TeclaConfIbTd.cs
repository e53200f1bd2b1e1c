using CMensajesFP;

namespace _TeclaConfIbTd
{
    /// <summary>
    /// Tecla de configuración que edita su valor (Dato) como número.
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
