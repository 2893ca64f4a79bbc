// Shared part of the stand-ins for the program's purchases, sales and payroll module libraries
// (compiled into each of them): the portfolio of a document or a third party, computed from the
// library's own data file, and a plain screen showing a document for "Ver".
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;

namespace Selsaro_Cartera_Comun
{
    public class Documento
    {
        public string Tipo;
        public long Id;
        public long IdCabecera;
        public long IdTercero;
        public long IdEmpresa;
        public long Numero;
        public DateTime Fecha;
        public decimal Importe;
        public string Estado;
        public long? Remesa;
        public string Delegacion;
    }

    public static class Cartera
    {
        /// <summary>Documentos del fichero de datos de la librería que se ejecuta.</summary>
        public static List<Documento> Documentos(Assembly _asm_Libreria)
        {
            string l_str_Fichero = Path.Combine(Path.GetDirectoryName(_asm_Libreria.Location), _asm_Libreria.GetName().Name + ".txt");
            return File.ReadAllLines(l_str_Fichero).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).Select(c => new Documento
            {
                Tipo = c[0],
                Id = long.Parse(c[1]),
                IdCabecera = long.Parse(c[2]),
                IdTercero = long.Parse(c[3]),
                IdEmpresa = long.Parse(c[4]),
                Numero = long.Parse(c[5]),
                Fecha = DateTime.ParseExact(c[6], "dd/MM/yyyy", CultureInfo.InvariantCulture),
                Importe = decimal.Parse(c[7], CultureInfo.InvariantCulture),
                Estado = c[8],
                Remesa = c[9].Length > 0 ? long.Parse(c[9]) : (long?)null,
                Delegacion = c[10]
            }).ToList();
        }

        /// <summary>
        /// Cartera de los documentos de cabecera elegidos: cada cabecera seguida de sus documentos
        /// por fecha. El importe de cada tipo va a su columna, y el saldo se acumula por cabecera
        /// con el signo de su tipo (+1 suma la deuda, -1 la salda, 0 no la cambia).
        /// </summary>
        public static List<T> Listado<T>(List<Documento> _lst_Documentos, Func<Documento, bool> _fnc_Cabeceras, Dictionary<string, Tuple<string, string, int>> _dct_Tipos, string _str_CampoNumeroCabecera) where T : new()
        {
            List<T> l_lst = new List<T>();
            long l_lng_Orden = 0;
            foreach (Documento l_doc_Cabecera in _lst_Documentos.Where(d => _dct_Tipos[d.Tipo].Item3 == 1 && d.IdCabecera == d.Id).Where(_fnc_Cabeceras).OrderBy(d => d.Fecha))
            {
                decimal l_dec_Saldo = 0;
                foreach (Documento l_doc in _lst_Documentos.Where(d => d.IdCabecera == l_doc_Cabecera.Id).OrderBy(d => d.Id != l_doc_Cabecera.Id).ThenBy(d => d.Fecha))
                {
                    Tuple<string, string, int> l_tpl_Tipo = _dct_Tipos[l_doc.Tipo];
                    l_dec_Saldo += l_tpl_Tipo.Item3 * l_doc.Importe;
                    l_lng_Orden++;
                    T l_mdl = new T();
                    Asignar(l_mdl, "NumeroOrden_Ordenar", l_lng_Orden);
                    Asignar(l_mdl, "NumeroOrden_Mostrar", l_lng_Orden.ToString());
                    Asignar(l_mdl, "Delegacion", l_doc.Delegacion);
                    Asignar(l_mdl, "Ejercicio", l_doc.Fecha.Year.ToString());
                    Asignar(l_mdl, "Documento_Id", l_doc.Id);
                    Asignar(l_mdl, "Documento_Tipo", l_doc.Tipo);
                    Asignar(l_mdl, "Documento_Tipo_Texto", l_tpl_Tipo.Item1);
                    Asignar(l_mdl, "Documento_Estado", l_doc.Estado);
                    Asignar(l_mdl, "Documento_Numero", l_doc.Numero);
                    Asignar(l_mdl, "Documento_Fecha", l_doc.Fecha);
                    Asignar(l_mdl, "Remesa_Codigo", l_doc.Remesa);
                    Asignar(l_mdl, _str_CampoNumeroCabecera, l_doc_Cabecera.Numero);
                    Asignar(l_mdl, l_tpl_Tipo.Item2, l_doc.Importe);
                    if (l_doc.Remesa.HasValue)
                    {
                        Asignar(l_mdl, "Remesa_Importe", l_doc.Importe);
                    }
                    Asignar(l_mdl, "Saldo", l_dec_Saldo);
                    l_lst.Add(l_mdl);
                }
            }
            return l_lst;
        }

        private static void Asignar(object _obj, string _str_Propiedad, object _obj_Valor)
        {
            PropertyInfo l_prp = _obj.GetType().GetProperty(_str_Propiedad);
            if (l_prp != null)
            {
                l_prp.SetValue(_obj, _obj_Valor, null);
            }
        }
    }

    /// <summary>Ficha de un documento, abierta por MOSTRAR_EN_MANTENIMIENTO.</summary>
    public class FRM_Documento : Form
    {
        public string g_str_Opcion;
        public Documento g_doc_Documento;

        public FRM_Documento(string _str_Opcion, Documento _doc_Documento)
        {
            g_str_Opcion = _str_Opcion;
            g_doc_Documento = _doc_Documento;
            Size = new Size(300, 120);
            Text = _str_Opcion;
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = _doc_Documento == null ? "" : _doc_Documento.Tipo + " " + _doc_Documento.Numero + " " + _doc_Documento.Fecha.ToString("dd/MM/yyyy") + " " + _doc_Documento.Importe });
        }
    }

    public class Opciones_Cartera
    {
        protected void MOSTRAR_EN_MANTENIMIENTO(string _str_Opcion, P_Base _frm_P_Base, object _obj_Control, INTERNO_ValoresGenerales_Modelo _mdl_Valores, DateTime _dtt_FechaTrabajo, INTERNO_OpcionesDetalle_Modelo _mdl_Opcion, object _obj_Id, string _str_Codigo, string _str_Descripcion, object _obj_Auxiliar, List<INTERNO_CampoValor_Modelo> _lst_Campos)
        {
            long l_lng_Id = Convert.ToInt64(_obj_Id);
            new FRM_Documento(_str_Opcion, Cartera.Documentos(GetType().Assembly).FirstOrDefault(d => d.Id == l_lng_Id)).Show();
        }
    }
}
