using System.Collections.Generic;

namespace Selsaro_Aplicacion.Modelos_Excel
{
    /// <summary>Hoja de un documento Excel: nombre, cabecera y filas.</summary>
    public class INTERNO_ExportarExcel_Hoja_Modelo
    {
        public string Hoja_Descripcion { get; set; }
        public List<INTERNO_ExportarExcel_Cabecera_Modelo> Cabecera { get; set; }
        public List<INTERNO_ExportarExcel_Filas_Modelo> Filas { get; set; }
    }
}
