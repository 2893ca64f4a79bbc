/*
 * Combo item holding an identifier, a text and an optional removal date; the two-argument
 * constructor leaves the date null.
 */
using System;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Elemento de los combos: identificador, texto y fecha de baja (tachado en la lista).</summary>
    public class INTERNO_ComboBox_Modelo
    {
        public string Identificador { get; set; }
        public string Descripcion { get; set; }
        public DateTime? FechaBorrado { get; set; }

        public INTERNO_ComboBox_Modelo(string _str_Identificador, string _str_Descripcion) : this(_str_Identificador, _str_Descripcion, null)
        {
        }

        public INTERNO_ComboBox_Modelo(string _str_Identificador, string _str_Descripcion, DateTime? _dtt_FechaBorrado)
        {
            Identificador = _str_Identificador;
            Descripcion = _str_Descripcion;
            FechaBorrado = _dtt_FechaBorrado;
        }

        /// <summary>
        /// Returns the identifier rather than the description, so a list that shows items through
        /// ToString, with no display member set, shows ids.
        /// </summary>
        public override string ToString()
        {
            return Identificador;
        }
    }
}
