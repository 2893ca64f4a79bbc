/*
 * Describes one listing column: the internal name serves as its dictionary key and as the property
 * name that filters read. It also holds a title, a data type and display settings. New instances
 * start 100 wide and shown by default, and ABS_Listado.Columna leaves both defaults as they are.
 */
using Selsaro_Aplicacion.Modelos_Listado_Filtros;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Columna de un listado: nombre interno, título, tipo de dato y cómo se muestra.</summary>
    public class INTERNO_ABS_Listado_ColumnasDatos_Modelo
    {
        public string Descripcion_Interna { get; set; }
        public string Descripcion_AMostrar { get; set; }
        public Enumerados.G_ENUM_TIPOSDATOS TipoDato { get; set; }
        public int Ancho { get; set; } = 100;
        public bool Oculto { get; set; }
        public bool NoOcultable { get; set; }
        public bool Mostrado_PorDefecto { get; set; } = true;
        public bool BuscarSiempreBDAlCambiar { get; set; }
        public INTERNO_Filtro_Relacionadas_Modelo g_mdl_INTERNO_Filtro_Relacionadas_Modelo { get; set; }
    }
}
