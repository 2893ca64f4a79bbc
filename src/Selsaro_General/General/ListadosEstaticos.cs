/*
 * Returns the fixed options for an address's numbering type as combo-box models of code and text:
 * NUM, KM and S/N.
 */
using System.Collections.Generic;
using Selsaro_Aplicacion.General;

namespace Selsaro_General.General
{
    /// <summary>Listados fijos del programa.</summary>
    public static class ListadosEstaticos
    {
        /// <summary>Tipos de numeración de una dirección.</summary>
        public static List<INTERNO_ComboBox_Modelo> Listado_Tipo_Numeracion()
        {
            // Builds a new list on each call, so a caller may change its copy without affecting
            // other callers.
            return new List<INTERNO_ComboBox_Modelo>
            {
                new INTERNO_ComboBox_Modelo("NUM", "Número"),
                new INTERNO_ComboBox_Modelo("KM", "Kilómetro"),
                new INTERNO_ComboBox_Modelo("S/N", "Sin número")
            };
        }
    }
}
