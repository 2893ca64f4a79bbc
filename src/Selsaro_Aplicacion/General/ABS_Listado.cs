using System.Collections.Generic;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Definición de un listado: sus columnas por nombre interno y la columna de orden por defecto.</summary>
    public abstract class ABS_Listado
    {
        public abstract Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> LISTADO_COLUMNAS();

        public abstract string ORDENACION_NOMBRECOLUMNA_PORDEFECTO();

        protected static void Columna(Dictionary<string, INTERNO_ABS_Listado_ColumnasDatos_Modelo> _dct_Columnas, string _str_Nombre, string _str_Titulo, Enumerados.G_ENUM_TIPOSDATOS _enm_TipoDato, bool _bol_Oculto)
        {
            _dct_Columnas.Add(_str_Nombre, new INTERNO_ABS_Listado_ColumnasDatos_Modelo { Descripcion_Interna = _str_Nombre, Descripcion_AMostrar = _str_Titulo, TipoDato = _enm_TipoDato, Oculto = _bol_Oculto });
        }
    }
}
