/*
 * One export row; Celdas stays null until a caller assigns it.
 */
using System.Collections.Generic;

namespace Selsaro_Aplicacion.Modelos_Excel
{
    public class INTERNO_ExportarExcel_Filas_Modelo
    {
        public List<INTERNO_ExportarExcel_Celdas_Modelo> Celdas { get; set; }
    }
}
