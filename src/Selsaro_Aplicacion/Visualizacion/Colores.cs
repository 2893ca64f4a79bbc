/*
 * Central palette of mutable static Color fields. It holds a blue family for main accents and
 * selection, backgrounds for required, error and button states, and background and text pairs for
 * each document kind in the three portfolios. None of the fields is readonly, so assigning a new
 * Color changes what every later read returns.
 */
using System.Drawing;

namespace Selsaro_Aplicacion.Visualizacion
{
    /// <summary>Colores del programa; los controles los vuelven a leer cada vez que se repintan.</summary>
    public static class Colores
    {
        /// <summary>
        /// OSCURO is BASE scaled by about 0.6 (102 to 61, 153 to 92). TRASLUCIDO repeats BASE's RGB
        /// with alpha 128 of 255, so it blends roughly half with whatever lies beneath.
        /// </summary>
        public static Color G_COLOR_PRINCIPAL_BASE = Color.FromArgb(0, 102, 153);
        public static Color G_COLOR_PRINCIPAL_CLARO = Color.FromArgb(204, 229, 242);
        public static Color G_COLOR_PRINCIPAL_OSCURO = Color.FromArgb(0, 61, 92);
        public static Color G_COLOR_PRINCIPAL_TRASLUCIDO = Color.FromArgb(128, 0, 102, 153);
        public static Color G_COLOR_FONDO_BASE = Color.White;
        public static Color G_COLOR_FONDO_OBLIGATORIO = Color.FromArgb(255, 255, 192);
        public static Color G_COLOR_FONDO_ERROR = Color.FromArgb(255, 192, 192);
        public static Color G_COLOR_FONDO_ETIQUETAS = Color.White;
        public static Color G_COLOR_FONDO_BOTON = Color.FromArgb(240, 240, 240);
        public static Color G_COLOR_FONDO_BOTON_SITUACION = Color.FromArgb(240, 240, 240);
        public static Color G_COLOR_FONDO_BOTON_SITUACION_BLOQUEADO = Color.LightGray;
        /// <summary>
        /// This field and the other fields that match PRINCIPAL_CLARO or PRINCIPAL_BASE are
        /// separate literals with equal values. Color is a struct, so changing a PRINCIPAL field
        /// later does not update them.
        /// </summary>
        public static Color G_COLOR_FONDO_BOTON_SITUACION_SELECCIONADO = Color.FromArgb(204, 229, 242);
        public static Color G_COLOR_BORDE_BOTON_SITUACION = Color.FromArgb(0, 102, 153);
        public static Color G_COLOR_FONDO_RADIOBUTTON = Color.White;
        public static Color G_COLOR_FONDO_SELECCION = Color.FromArgb(0, 102, 153);
        /// <summary>
        /// Hover pairs a light background with black text, while selection pairs the dark base with
        /// white text, keeping contrast in both states.
        /// </summary>
        public static Color G_COLOR_FONDO_SELECCION_PASARPORENCIMA = Color.FromArgb(204, 229, 242);
        public static Color G_COLOR_LETRA_SELECCION = Color.White;
        public static Color G_COLOR_LETRA_SELECCION_PASARPORENCIMA = Color.Black;
        public static Color G_COLOR_TEXTO_ESCRITO = Color.Black;
        public static Color G_COLOR_ATENCION = Color.Red;
        public static Color G_COLOR_DADODEBAJA = Color.Gray;
        public static Color G_COLOR_LISTADO_CABECERA_LETRA = Color.White;
        /// <summary>
        /// Fields come in FONDO/LETRA pairs per document kind. Due rows share (242,242,242) and
        /// payment or collection rows share (226,239,218) across all three portfolios, and returns
        /// share (252,228,214) in purchases and sales.
        /// </summary>
        public static Color G_COLOR_FONDO_CTUCARTERACOMPRAS_FACTURA = Color.White;
        public static Color G_COLOR_FONDO_CTUCARTERACOMPRAS_VENCIMIENTO = Color.FromArgb(242, 242, 242);
        public static Color G_COLOR_FONDO_CTUCARTERACOMPRAS_PAGOS = Color.FromArgb(226, 239, 218);
        public static Color G_COLOR_FONDO_CTUCARTERACOMPRAS_DEVOLUCIONES = Color.FromArgb(252, 228, 214);
        public static Color G_COLOR_LETRA_CTUCARTERACOMPRAS_FACTURA = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERACOMPRAS_VENCIMIENTO = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERACOMPRAS_PAGOS = Color.DarkGreen;
        public static Color G_COLOR_LETRA_CTUCARTERACOMPRAS_DEVOLUCIONES = Color.DarkRed;
        /// <summary>
        /// DOCUMENTOABIERTO is a text colour only, with no matching background field; it is Blue in
        /// every portfolio.
        /// </summary>
        public static Color G_COLOR_LETRA_CTUCARTERACOMPRAS_DOCUMENTOABIERTO = Color.Blue;
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_FACTURA = Color.White;
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_ALBARAN = Color.FromArgb(255, 242, 204);
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_VENCIMIENTO = Color.FromArgb(242, 242, 242);
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_COBROS = Color.FromArgb(226, 239, 218);
        /// <summary>
        /// Collections on delivery notes get a darker background than ordinary collections
        /// (217,234,211 against 226,239,218) but the same DarkGreen text.
        /// </summary>
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_COBROSALBARAN = Color.FromArgb(217, 234, 211);
        public static Color G_COLOR_FONDO_CTUCARTERAVENTAS_DEVOLUCIONES = Color.FromArgb(252, 228, 214);
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_FACTURA = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_ALBARAN = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_VENCIMIENTO = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_COBROS = Color.DarkGreen;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_COBROSALBARAN = Color.DarkGreen;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_DEVOLUCIONES = Color.DarkRed;
        public static Color G_COLOR_LETRA_CTUCARTERAVENTAS_DOCUMENTOABIERTO = Color.Blue;
        /// <summary>
        /// The payroll portfolio has three document kinds and no return colours.
        /// </summary>
        public static Color G_COLOR_FONDO_CTUCARTERAPERSONAL_NOMINA = Color.White;
        public static Color G_COLOR_FONDO_CTUCARTERAPERSONAL_VENCIMIENTO = Color.FromArgb(242, 242, 242);
        public static Color G_COLOR_FONDO_CTUCARTERAPERSONAL_PAGOS = Color.FromArgb(226, 239, 218);
        public static Color G_COLOR_LETRA_CTUCARTERAPERSONAL_NOMINA = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERAPERSONAL_VENCIMIENTO = Color.Black;
        public static Color G_COLOR_LETRA_CTUCARTERAPERSONAL_PAGOS = Color.DarkGreen;
        public static Color G_COLOR_LETRA_CTUCARTERAPERSONAL_DOCUMENTOABIERTO = Color.Blue;
    }
}
