/*
 * Holds the program's shared fonts as static fields, all Microsoft Sans Serif at 8.25 or 9.75
 * points, in plain, bold, struck-out and bold struck-out styles. The fields are writable, so
 * replacing one changes what every later reader gets.
 */
using System.Drawing;

namespace Selsaro_Aplicacion.Visualizacion
{
    /// <summary>Fuentes del programa.</summary>
    public static class Fuentes
    {
        public static Font G_FONT_TEXTOS = new Font("Microsoft Sans Serif", 8.25F);
        public static Font G_FONT_TEXTOS_GRANDE = new Font("Microsoft Sans Serif", 9.75F);
        public static Font G_FONT_TEXTOS_NEGRITA = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold);
        public static Font G_FONT_TEXTOS_TACHADA = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Strikeout);
        public static Font G_FONT_TEXTOS_NEGRITA_TACHADA = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold | FontStyle.Strikeout);
        public static Font G_FONT_ETIQUETAS = new Font("Microsoft Sans Serif", 8.25F);
    }
}
