using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Selsaro_Aplicacion.General;
using Selsaro_EntityFramework;

namespace Selsaro_General
{
    /// <summary>
    /// Datos generales del programa, leídos del fichero Datos_Generales.txt de la carpeta del
    /// programa: detalle de cada opción (librería y descripción), permisos por opción y tipo, y
    /// ejercicios con sus fechas.
    /// </summary>
    public static class Datos_Generales
    {
        public enum TIPOS_PERMISOS
        {
            VER = 1,
            ALTA = 2,
            MODIFICAR = 3,
            BORRAR = 4,
            _P = 5
        }

        public static string G_STR_FICHERO_DATOSGENERALES = "Datos_Generales.txt";

        private static List<string[]> g_lst_Lineas;

        /// <summary>Las líneas de un tipo del fichero, que se lee una sola vez.</summary>
        private static List<string[]> Leer(string _str_Tipo)
        {
            if (g_lst_Lineas == null)
            {
                g_lst_Lineas = File.ReadAllLines(Path.Combine(Variables.G_STR_LIBRERIA_RUTAINICIAL, G_STR_FICHERO_DATOSGENERALES))
                    .Where(l => !l.StartsWith("#") && l.Trim().Length > 0)
                    .Select(l => l.Split('\t'))
                    .ToList();
            }
            return g_lst_Lineas.Where(c => c[0] == _str_Tipo).ToList();
        }

        /// <summary>Detalle de la opción, o null si la opción no existe.</summary>
        public static INTERNO_OpcionesDetalle_Modelo PRV_Opciones_Buscar_Detalles(string _str_Opcion)
        {
            return Leer("OPCION").Where(c => c[1] == _str_Opcion)
                .Select(c => new PRV_OpcionesDetalle { opcion = c[1], nombreLibreria = c[2], descripcion_Singular = c[3] })
                .FirstOrDefault();
        }

        public static List<INTERNO_Permisos_Modelo> Permisos_Buscar(string _str_Opcion)
        {
            return Leer("PERMISO").Where(c => c[1] == _str_Opcion)
                .Select(c => new INTERNO_Permisos_Modelo { opcion = c[1], tipoPermiso = int.Parse(c[2]) })
                .ToList();
        }

        /// <summary>Si los permisos dan el tipo pedido; si no, y se pide, muestra el mensaje de permiso denegado.</summary>
        public static bool Permisos_Comprobar(string _str_Opcion, List<INTERNO_Permisos_Modelo> _lst_Permisos, int _int_TipoPermiso, bool _bol_MostrarMensaje)
        {
            if (_lst_Permisos != null && _lst_Permisos.Exists(m => m.opcion == _str_Opcion && m.tipoPermiso == _int_TipoPermiso))
            {
                return true;
            }
            if (_bol_MostrarMensaje)
            {
                Mensajes.MostrarMensaje(Mensajes.G_STR_GENERAL_PERMISOS_DENEGADO(_str_Opcion));
            }
            return false;
        }

        public static GEN_EjerciciosActivos_Empresa GEN_EjerciciosActivos_Empresa_Buscar(long _lng_idEjercicio)
        {
            return Leer("EJERCICIO").Where(c => long.Parse(c[1]) == _lng_idEjercicio)
                .Select(c => new GEN_EjerciciosActivos_Empresa
                {
                    id = long.Parse(c[1]),
                    anioControl = c[2],
                    temporadaFechaInicio = DateTime.ParseExact(c[3], "dd/MM/yyyy", CultureInfo.InvariantCulture),
                    temporadaFechaFin = DateTime.ParseExact(c[4], "dd/MM/yyyy", CultureInfo.InvariantCulture)
                })
                .FirstOrDefault();
        }

        /// <summary>Un registro dado de baja en el ejercicio indicado lo está en la fecha si ésta no es anterior al inicio de ese ejercicio.</summary>
        public static bool GEN_EjerciciosActivos_Empresa_Registro_DadoDeBaja_Por_EjercicioFecha(long _lng_idEjercicio, DateTime _dtt_Fecha)
        {
            GEN_EjerciciosActivos_Empresa l_mdl_Ejercicio = GEN_EjerciciosActivos_Empresa_Buscar(_lng_idEjercicio);
            return l_mdl_Ejercicio != null && _dtt_Fecha.Date >= l_mdl_Ejercicio.temporadaFechaInicio.Date;
        }
    }
}
