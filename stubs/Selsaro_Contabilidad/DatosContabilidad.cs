// Stand-in for the program's accounting module library (class DatosContabilidad): sums the
// journal lines of Selsaro_Contabilidad.txt per month, per predefined entry (opening,
// regularisation, closing) and per account group.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Selsaro_Aplicacion.General;

namespace Selsaro_Contabilidad
{
    public class DatosContabilidad
    {
        private class Linea
        {
            public long IdMayor;
            public string Cuenta;
            public DateTime Fecha;
            public decimal Debe;
            public decimal Haber;
            public long IdPredefinidoFichero;
        }

        private static List<string[]> Leer(string _str_Tipo)
        {
            string l_str_Fichero = Path.Combine(Path.GetDirectoryName(typeof(DatosContabilidad).Assembly.Location), "Selsaro_Contabilidad.txt");
            return File.ReadAllLines(l_str_Fichero).Select(l => l.Split('\t')).Where(c => c[0] == _str_Tipo).ToList();
        }

        private static IEnumerable<Linea> Lineas(DateTime _dtt_Inicio, DateTime _dtt_Fin)
        {
            return Leer("LINEA").Select(c => new Linea
            {
                IdMayor = long.Parse(c[1]),
                Cuenta = c[2],
                Fecha = DateTime.ParseExact(c[3], "dd/MM/yyyy", CultureInfo.InvariantCulture),
                Debe = decimal.Parse(c[4], CultureInfo.InvariantCulture),
                Haber = decimal.Parse(c[5], CultureInfo.InvariantCulture),
                IdPredefinidoFichero = long.Parse(c[6])
            }).Where(l => l.Fecha >= _dtt_Inicio && l.Fecha <= _dtt_Fin);
        }

        /// <summary>Los asientos normales suman por año y mes; los predefinidos, por su fichero (año y mes 0).</summary>
        private static IEnumerable<T> Sumar<T>(IEnumerable<Linea> _lst_Lineas, Func<int, int, decimal, decimal, long, T> _fnc_Modelo)
        {
            return _lst_Lineas.GroupBy(l => l.IdPredefinidoFichero == -1 ? new { l.Fecha.Year, l.Fecha.Month, Id = -1L } : new { Year = 0, Month = 0, Id = l.IdPredefinidoFichero })
                .Select(g => _fnc_Modelo(g.Key.Year, g.Key.Month, g.Sum(l => l.Debe), g.Sum(l => l.Haber), g.Key.Id));
        }

        private List<INTERNO_Contabilidad_Saldo_Modelo> CTADIARIOLINEA_OBTENERLISTADOSALDO(long _lng_idMayor, DateTime _dtt_Inicio, DateTime _dtt_Fin)
        {
            return Sumar(Lineas(_dtt_Inicio, _dtt_Fin).Where(l => l.IdMayor == _lng_idMayor),
                (a, m, d, h, p) => new INTERNO_Contabilidad_Saldo_Modelo { Anyo = a, Mes = m, Debe = d, Haber = h, idPredefinidoFichero = p }).ToList();
        }

        /// <summary>Los grupos del plan contable a los que pertenece la cuenta.</summary>
        private List<INTERNO_Contabilidad_GruposSimple_Modelo> CTAPLANGENERALCONTABLE_OBTENERLISTADOPORGRUPOS_POR_CUENTA(string _str_Cuenta)
        {
            return Leer("GRUPO").Where(c => _str_Cuenta.StartsWith(c[1]))
                .Select(c => new INTERNO_Contabilidad_GruposSimple_Modelo { Grupo_Codigo = c[1], Grupo_Descripcion = c[2] }).ToList();
        }

        /// <summary>Saldos de cada grupo de la cuenta, ordenados por código de grupo.</summary>
        private List<INTERNO_Contabilidad_Grupos_Modelo> CTADIARIOLINEA_OBTENERLISTADOSALDO_POR_GRUPOS(string _str_Cuenta, DateTime _dtt_Inicio, DateTime _dtt_Fin)
        {
            List<Linea> l_lst_Lineas = Lineas(_dtt_Inicio, _dtt_Fin).ToList();
            return CTAPLANGENERALCONTABLE_OBTENERLISTADOPORGRUPOS_POR_CUENTA(_str_Cuenta).OrderBy(g => g.Grupo_Codigo)
                .SelectMany(g => Sumar(l_lst_Lineas.Where(l => l.Cuenta.StartsWith(g.Grupo_Codigo)),
                    (a, m, d, h, p) => new INTERNO_Contabilidad_Grupos_Modelo { Grupo_Codigo = g.Grupo_Codigo, Anyo = a, Mes = m, Debe = d, Haber = h, idPredefinidoFichero = p }))
                .ToList();
        }
    }
}
