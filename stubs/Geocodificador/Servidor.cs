// Stand-in for the geocoding web service that CTU_Mapa calls: an HTTP server on 127.0.0.1 that
// answers GET ...?address=<text>&key=<key> with the JSON of the places of Lugares.txt whose name
// contains the text ({"results":[{"formatted_address":..,"geometry":{"location":{"lat":..,"lng":..}}}],"status":..}).
// Start: Geocodificador.exe [port] (8765 by default); tests start and stop it with Iniciar/Parar.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;

namespace Geocodificador
{
    public class Servidor
    {
        private readonly HttpListener g_hlt_Servidor = new HttpListener();
        private readonly string[][] g_arr_Lugares;

        public Servidor(int _int_Puerto)
        {
            string l_str_Fichero = Path.Combine(Path.GetDirectoryName(typeof(Servidor).Assembly.Location), "Lugares.txt");
            g_arr_Lugares = File.ReadAllLines(l_str_Fichero).Where(l => l.Length > 0 && !l.StartsWith("#")).Select(l => l.Split('\t')).ToArray();
            g_hlt_Servidor.Prefixes.Add("http://127.0.0.1:" + _int_Puerto + "/");
        }

        public void Iniciar()
        {
            g_hlt_Servidor.Start();
            new Thread(Atender) { IsBackground = true }.Start();
        }

        public void Parar()
        {
            g_hlt_Servidor.Close();
        }

        private void Atender()
        {
            while (g_hlt_Servidor.IsListening)
            {
                HttpListenerContext l_ctx;
                try { l_ctx = g_hlt_Servidor.GetContext(); }
                catch (Exception) { return; }
                string l_str_Direccion = (l_ctx.Request.QueryString["address"] ?? "").Trim();
                string[] l_arr_Resultados = g_arr_Lugares
                    .Where(p => l_str_Direccion.Length > 0 && p[0].IndexOf(l_str_Direccion, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    .Select(p => "{\"formatted_address\":\"" + p[0] + "\",\"geometry\":{\"location\":{\"lat\":" + p[1] + ",\"lng\":" + p[2] + "}}}")
                    .ToArray();
                string l_str_Json = "{\"results\":[" + string.Join(",", l_arr_Resultados) + "],\"status\":\"" + (l_arr_Resultados.Length > 0 ? "OK" : "ZERO_RESULTS") + "\"}";
                byte[] l_arr_Bytes = Encoding.UTF8.GetBytes(l_str_Json);
                l_ctx.Response.ContentType = "application/json; charset=utf-8";
                l_ctx.Response.OutputStream.Write(l_arr_Bytes, 0, l_arr_Bytes.Length);
                l_ctx.Response.Close();
            }
        }

        public static void Main(string[] _arr_Argumentos)
        {
            int l_int_Puerto = _arr_Argumentos.Length > 0 ? int.Parse(_arr_Argumentos[0], CultureInfo.InvariantCulture) : 8765;
            Servidor l_srv = new Servidor(l_int_Puerto);
            l_srv.Iniciar();
            Console.WriteLine("Geocodificador en http://127.0.0.1:" + l_int_Puerto + "/");
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
