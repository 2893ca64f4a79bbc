/*
 * Writes listing exports to an .xlsx file with ClosedXML. Each sheet model becomes a worksheet
 * named by Hoja_Descripcion. Its header titles go in row 1, bold with their own colours, and the
 * data rows follow from row 2 down. The workbook is built in memory first; only then is the target
 * folder created and the file saved, inside the using block that disposes the workbook.
 */
using System;
using System.Collections.Generic;
using System.IO;
using ClosedXML.Excel;
using Selsaro_Aplicacion.Modelos_Excel;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Documentos Excel de los listados.</summary>
    public static class Funciones_FicherosExcel
    {
        /// <summary>Escribe un libro con una hoja por modelo: cabecera en la fila 1 y las filas debajo.</summary>
        public static void Generar_DocumentoListado_Excel(List<INTERNO_ExportarExcel_Hoja_Modelo> _lst_Hojas, string _str_Ruta)
        {
            using (XLWorkbook l_xlw_Libro = new XLWorkbook())
            {
                foreach (INTERNO_ExportarExcel_Hoja_Modelo l_mdl_Hoja in _lst_Hojas)
                {
                    IXLWorksheet l_xls_Hoja = l_xlw_Libro.Worksheets.Add(l_mdl_Hoja.Hoja_Descripcion);
                    for (int c = 0; c < l_mdl_Hoja.Cabecera.Count; c++)
                    {
                        // ClosedXML cells are 1-based, so header index c = 0 lands in column A,
                        // row 1.
                        IXLCell l_xlc_Celda = l_xls_Hoja.Cell(1, c + 1);
                        l_xlc_Celda.Value = l_mdl_Hoja.Cabecera[c].Titulo;
                        l_xlc_Celda.Style.Fill.BackgroundColor = XLColor.FromColor(l_mdl_Hoja.Cabecera[c].ColorFondo);
                        l_xlc_Celda.Style.Font.FontColor = XLColor.FromColor(l_mdl_Hoja.Cabecera[c].ColorLetra);
                        l_xlc_Celda.Style.Font.Bold = true;
                    }
                    for (int f = 0; f < l_mdl_Hoja.Filas.Count; f++)
                    {
                        // Each row may have its own number of cells; row f goes to worksheet row f
                        // + 2, so the first data row is row 2, just under the header.
                        for (int c = 0; c < l_mdl_Hoja.Filas[f].Celdas.Count; c++)
                        {
                            INTERNO_ExportarExcel_Celdas_Modelo l_mdl_Celda = l_mdl_Hoja.Filas[f].Celdas[c];
                            IXLCell l_xlc_Celda = l_xls_Hoja.Cell(f + 2, c + 1);
                            // FromObject keeps the value's type, so a DateTime stays a date and a
                            // number stays numeric, not text.
                            l_xlc_Celda.Value = XLCellValue.FromObject(l_mdl_Celda.Valor);
                            if (l_mdl_Celda.TipoDato == Enumerados.G_ENUM_TIPOSDATOS.FECHA)
                            {
                                // Only date cells get an explicit format; every other type keeps
                                // ClosedXML's default display.
                                l_xlc_Celda.Style.DateFormat.Format = "dd/MM/yyyy";
                            }
                            l_xlc_Celda.Style.Fill.BackgroundColor = XLColor.FromColor(l_mdl_Celda.ColorFondo);
                            l_xlc_Celda.Style.Font.FontColor = XLColor.FromColor(l_mdl_Celda.ColorLetra);
                        }
                    }
                }
                // GetFullPath resolves a bare file name against the current directory, so the
                // folder is never the empty string that CreateDirectory would reject.
                string l_str_Carpeta = Path.GetDirectoryName(Path.GetFullPath(_str_Ruta));
                // Creating a folder that already exists does nothing, so this runs on every save.
                Directory.CreateDirectory(l_str_Carpeta);
                l_xlw_Libro.SaveAs(_str_Ruta);
            }
        }
    }
}
