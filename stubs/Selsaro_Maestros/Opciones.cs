// Stand-in for the program's module library of master records (class Opciones of the option
// contract): searches, lists and a plain maintenance screen over the records of
// Selsaro_Maestros.txt, kept in memory while the program runs.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;

namespace Selsaro_Maestros
{
    public class Opciones
    {
        public event EventHandler<INTERNO_EventArgs_Listado> REGISTROSELECCIONADO;

        internal static List<Registro> g_lst_Registros;

        internal static List<Registro> Registros()
        {
            if (g_lst_Registros == null)
            {
                string l_str_Fichero = Path.Combine(Path.GetDirectoryName(typeof(Opciones).Assembly.Location), "Selsaro_Maestros.txt");
                g_lst_Registros = File.ReadAllLines(l_str_Fichero).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).Select(c => new Registro
                {
                    Opcion = c[0],
                    Id = long.Parse(c[1]),
                    Codigo = c[2],
                    Descripcion = c[3],
                    FechaBorrado = c[4].Length > 0 ? DateTime.ParseExact(c[4], "dd/MM/yyyy", CultureInfo.InvariantCulture) : (DateTime?)null,
                    IdEjercicioBaja = c[5].Length > 0 ? long.Parse(c[5]) : (long?)null,
                    Dato1 = c[6],
                    OpcionPadre = c[7],
                    IdPadre = c[8].Length > 0 ? long.Parse(c[8]) : (long?)null
                }).ToList();
            }
            return g_lst_Registros;
        }

        internal static IEnumerable<Registro> Filtrar(string _str_Opcion, List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_Filtros)
        {
            return Registros().Where(r => r.Opcion == _str_Opcion
                && (_lst_Filtros == null || _lst_Filtros.All(f => r.OpcionPadre == f.NOMBRE_CAMPO && r.IdPadre == f.VALOR)));
        }

        private static string Valor(Registro _reg, string _str_Campo)
        {
            PropertyInfo l_prp = typeof(Registro).GetProperty(_str_Campo ?? "");
            return l_prp == null ? null : Convert.ToString(l_prp.GetValue(_reg, null));
        }

        private ABS_F3 OBTENCION_ABS_F3(string _str_Opcion)
        {
            return new ABS_F3_Registro();
        }

        private object OBTENER_REGISTRO_F3(string _str_Opcion, string _str_Texto, string _str_Campo, long _lng_idEmpresa, long _lng_idEjercicio, List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_Filtros, object _obj_Auxiliar, object _obj_FiltroAuxiliar)
        {
            return Filtrar(_str_Opcion, _lst_Filtros).FirstOrDefault(r => string.Equals(Valor(r, _str_Campo), (_str_Texto ?? "").Trim(), StringComparison.CurrentCultureIgnoreCase));
        }

        private object OBTENER_REGISTRO_F3_PORID(string _str_Opcion, long _lng_Id, long _lng_idEmpresa, long _lng_idEjercicio, List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_Filtros, object _obj_Auxiliar)
        {
            return Filtrar(_str_Opcion, _lst_Filtros).FirstOrDefault(r => r.Id == _lng_Id);
        }

        /// <summary>Abre el listado de la opción filtrado por el texto; al elegir un registro se lanza REGISTROSELECCIONADO.</summary>
        private void CARGAR_LISTADO(string _str_Opcion, bool _bol_1, int _int_SituacionBotonAdd, P_Base _frm_P_Base, INTERNO_ValoresGenerales_Modelo _mdl_Valores, DateTime _dtt_FechaTrabajo, string _str_Campo, string _str_Texto, bool _bol_2, bool _bol_3, List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_Filtros, int? _int_1, Dictionary<string, object> _dct_Filtros, object _obj_Padre, object _obj_FiltroAuxiliar, ABS_Listado _obj_ABS_Listado)
        {
            List<Registro> l_lst_Registros = Filtrar(_str_Opcion, _lst_Filtros)
                .Where(r => string.IsNullOrWhiteSpace(_str_Texto) || (Valor(r, _str_Campo) ?? "").IndexOf(_str_Texto.Trim(), StringComparison.CurrentCultureIgnoreCase) >= 0)
                .ToList();
            FRM_Listado l_frm_Listado = new FRM_Listado(l_lst_Registros);
            l_frm_Listado.Registro_Seleccionado += (sender, registro) => REGISTROSELECCIONADO?.Invoke(this, new INTERNO_EventArgs_Listado(registro));
            l_frm_Listado.Show();
        }

        /// <summary>Abre la ficha del registro (o una nueva con id -1); al grabar avisa al control con su ..._ActualizarRegistro.</summary>
        private void MOSTRAR_EN_MANTENIMIENTO(string _str_Opcion, P_Base _frm_P_Base, object _obj_Control, INTERNO_ValoresGenerales_Modelo _mdl_Valores, DateTime _dtt_FechaTrabajo, INTERNO_OpcionesDetalle_Modelo _mdl_Opcion, object _obj_Id, string _str_Codigo, string _str_Descripcion, object _obj_Auxiliar, List<INTERNO_CampoValor_Modelo> _lst_Campos)
        {
            long l_lng_Id = Convert.ToInt64(_obj_Id);
            Registro l_reg = Registros().FirstOrDefault(r => r.Opcion == _str_Opcion && r.Id == l_lng_Id)
                ?? new Registro { Opcion = _str_Opcion, Id = -1, Codigo = _str_Codigo, Descripcion = _str_Descripcion };
            FRM_Mantenimiento l_frm_Mantenimiento = new FRM_Mantenimiento(l_reg);
            l_frm_Mantenimiento.Registro_Grabado += (sender, registro) =>
            {
                if (registro.Id == -1)
                {
                    registro.Id = Registros().Max(r => r.Id) + 1;
                    Registros().Add(registro);
                }
                MethodInfo l_mth_Actualizar = _obj_Control?.GetType().GetMethods().FirstOrDefault(m => m.Name.EndsWith("_ActualizarRegistro"));
                l_mth_Actualizar?.Invoke(_obj_Control, new object[] { registro.Id, Enumerados.G_ENUM_TIPOACCION.MODIFICAR });
            };
            l_frm_Mantenimiento.Show();
        }
    }
}
