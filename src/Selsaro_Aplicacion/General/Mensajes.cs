/*
 * Shows message boxes captioned with the application's product name, and builds the Spanish texts
 * they display. MostrarMensaje shows an information box with a single OK button.
 * MostrarMensaje_Pregunta shows a Yes/No question box and turns the answer into a bool. The text
 * methods either return a fixed sentence or put a field or option name inside one. Their results
 * are plain strings that can be passed to either display method.
 */
using System.Windows.Forms;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Textos de los mensajes del programa y cómo se muestran.</summary>
    public static class Mensajes
    {
        public static void MostrarMensaje(string _str_Mensaje)
        {
            // MessageBox.Show blocks the calling thread until the user closes the box, and the
            // result is ignored here.
            MessageBox.Show(_str_Mensaje, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>Pregunta de sí o no; devuelve true si se contesta que sí.</summary>
        public static bool MostrarMensaje_Pregunta(string _str_Mensaje)
        {
            // Only DialogResult.Yes gives true; answering No gives false.
            return MessageBox.Show(_str_Mensaje, Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Each message is a method returning a literal, so every call builds the text afresh
        /// rather than sharing a field.
        /// </summary>
        public static string G_SELSARO_F3_ERROR_BUSCAR() { return "Se produjo un error al buscar el registro."; }
        public static string G_SELSARO_F3_INCORRECTO_VER() { return "No se puede ver el registro."; }
        public static string G_SELSARO_F3_INCORRECTO_ADD() { return "No se puede añadir el registro."; }
        public static string G_SELSARO_F3_NOPUEDEESTARVACIO_VER() { return "Debe indicar un registro para verlo."; }
        /// <summary>
        /// The name is joined as given: "Nombre" gives "El campo Nombre no puede estar vacío.". A
        /// null name joins as an empty string, leaving a double space.
        /// </summary>
        public static string G_STR_GENERAL_VALIDACIONES_VACIO(string _str_Campo) { return "El campo " + _str_Campo + " no puede estar vacío."; }
        public static string G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(string _str_Campo) { return "El campo " + _str_Campo + " no es correcto."; }
        public static string G_STR_MENSAJES_GENERAL_ERROR_EXPORTAREXCEL() { return "Se produjo un error al exportar a Excel."; }
        /// <summary>
        /// The option text is inserted before the final period: "Ventas" gives "No tiene permiso
        /// para esta acción en Ventas.".
        /// </summary>
        public static string G_STR_GENERAL_PERMISOS_DENEGADO(string _str_Opcion) { return "No tiene permiso para esta acción en " + _str_Opcion + "."; }
        public static string G_STR_MAPA_ERROR_AGREGARPUNTO() { return "No se pudo añadir el punto al mapa."; }
        public static string G_STR_MAPA_ERROR_POSICIONARMAPA() { return "No se pudo situar el mapa."; }
        public static string G_STR_MAPA_MENSAJES_PREGUNTA_BORRAR_MAPAPUNTO() { return "¿Desea borrar el punto del mapa?"; }
        public static string G_STR_MAPA_VALIDACIONES_LATITUDLONGITUDVACIOS() { return "Indique la latitud y la longitud."; }
        public static string G_STR_MAPA_VALIDACIONES_MASDEUNPUNTO() { return "Sólo se permite un punto en el mapa."; }
        public static string G_STR_MAPA_VALIDACIONES_TEXTOABUSCAR() { return "Indique la dirección a buscar."; }
    }
}
