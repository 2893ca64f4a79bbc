/*
 * Drives the map user control through its mouse handlers, button handlers and public properties,
 * and checks what lands in the underlying map control and in the point list the control hands
 * back. Each test builds a fresh map inside a shown screen with a comma-decimal culture, then
 * fires events by method name through Ayuda. The tests cover placing, dragging and deleting the
 * single point, reloading views from records, switching provider and zoom, and searching by
 * address or coordinates. The address search talks to a local geocoding server, and its URL
 * template is a process-wide static that the test swaps in and then restores.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.WindowsForms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Modelos_Generales;
using WelneVan.ControlesAuxiliares;
using Xunit;

namespace WelneVan.Tests
{
    public class MapaTests
    {
        /// <summary>El mapa en una pantalla, con la cultura del programa (coma decimal).</summary>
        private static CTU_Mapa Nuevo(out GMapControl _gmc)
        {
            // The es-ES culture makes the comma the decimal separator, which the coordinate tests
            // depend on when they type "38,7078" and when the key filter turns '.' into ','.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("es-ES");
            CTU_Mapa l_ctu = new CTU_Mapa();
            // Showing the host screen creates the window handles before the test sends any mouse
            // events to the map.
            Pantalla.Nueva(l_ctu).Show();
            _gmc = l_ctu.DatosMapa_General();
            return l_ctu;
        }

        /// <summary>
        /// Sends a synthetic mouse event to the map control's protected OnMouseXxx method, chosen
        /// by _str_Evento. The click count is always 1, and _int_Rueda is the wheel delta, where
        /// 120 is one notch.
        /// </summary>
        private static void Raton(GMapControl _gmc, string _str_Evento, MouseButtons _mbt, Point _pnt, int _int_Rueda = 0)
        {
            Ayuda.Llamar(_gmc, "OnMouse" + _str_Evento, new MouseEventArgs(_mbt, 1, _pnt.X, _pnt.Y, _int_Rueda));
        }

        [Fact]
        public void Mapa_PonerMoverYBorrarElUnicoPunto() => Ayuda.UI(() =>
        {
            GMapControl l_gmc;
            CTU_Mapa l_ctu = Nuevo(out l_gmc);
            // The returned function is read back as the number of times a message box has
            // appeared. Each box is answered Yes and closed, so a confirmation never blocks the
            // test.
            Func<int> l_fnc_Mensajes = Ayuda.Al_Abrirse("MessageBox", f => { f.DialogResult = DialogResult.Yes; f.Close(); });

            // A right click on empty map places the point at the clicked pixel, so the expected
            // position is the same pixel converted with FromLocalToLatLng.
            Raton(l_gmc, "Click", MouseButtons.Right, new Point(100, 100));
            PointLatLng l_pll = l_gmc.FromLocalToLatLng(100, 100);
            Assert.Equal(l_pll, l_ctu.DatosMapa_Puntos()[0].Posicion_Punto);
            Assert.Equal(Variables.G_INT_MAPAS_BING_NORMAL, l_ctu.DatosMapa_Puntos()[0].TipoProveedor);
            // With a point already on the map, the add button asks through a message box. After
            // the answer the map still holds a single marker.
            Ayuda.Llamar(l_ctu, "btn_Add_Punto_Click", l_ctu, EventArgs.Empty);
            Assert.Equal(1, l_fnc_Mensajes());
            Assert.Single(l_gmc.Overlays[0].Markers);
            // The assertions in these tests imply map zoom = 18 − property value. Here 8 gives 10.
            // In the next test, a scroll value of 5 gives 13, a map zoom of 14 reads back as 4,
            // and 10 gives 8.
            l_ctu.CTU_Mapa_Zoom = 8;
            Assert.Equal(l_gmc.Position, l_ctu.DatosMapa_Puntos()[0].Posicion_Mapa);
            Assert.Equal(10, l_ctu.DatosMapa_Puntos()[0].Zoom);
            // Satellite is stored as provider type 2. Hybrid reads back as 3 in the next test.
            Ayuda.Llamar(l_ctu, "btn_GPS_Satelite_Click", l_ctu, EventArgs.Empty);
            Assert.Equal(2, l_ctu.DatosMapa_Puntos()[0].TipoProveedor);

            Point l_pnt_Punto = l_gmc.FromLatLngToLocal(l_gmc.Overlays[0].Markers[0].Position);
            // The hover point is two pixels above the marker's anchor position.
            l_pnt_Punto.Offset(0, -2);
            // Hovering with no button comes before the press, so the left-button press starts with
            // the pointer already over the marker and the Down/Move/Up sequence drags it.
            Raton(l_gmc, "Move", MouseButtons.None, l_pnt_Punto);
            Raton(l_gmc, "Down", MouseButtons.Left, l_pnt_Punto);
            Raton(l_gmc, "Move", MouseButtons.Left, new Point(150, 120));
            Raton(l_gmc, "Up", MouseButtons.Left, new Point(150, 120));
            Assert.Equal(l_gmc.FromLocalToLatLng(150, 120), l_ctu.DatosMapa_Puntos()[0].Posicion_Punto);

            // A right click two pixels above the moved marker counts as a click on it, so it asks
            // for confirmation and removes the point instead of adding one. The stored position
            // becomes empty rather than the record being dropped.
            Raton(l_gmc, "Click", MouseButtons.Right, new Point(150, 118));
            Assert.Equal(2, l_fnc_Mensajes());
            Assert.Empty(l_gmc.Overlays[0].Markers);
            Assert.True(l_ctu.DatosMapa_Puntos()[0].Posicion_Punto.IsEmpty);
        });

        [Fact]
        public void Mapa_UnPuntoRecuperaSuVistaYVariosSeEncuadran() => Ayuda.UI(() =>
        {
            GMapControl l_gmc;
            CTU_Mapa l_ctu = Nuevo(out l_gmc);
            // El punto que puso el usuario en el registro anterior no sustituye al del nuevo.
            Raton(l_gmc, "Click", MouseButtons.Right, new Point(100, 100));
            // A single record restores its own saved view, meaning marker, centre, zoom, provider
            // and tooltip, replacing the point clicked just before.
            l_ctu.ActualizarMapa(new List<INTERNO_DatosMapa_Modelo>
            {
                new INTERNO_DatosMapa_Modelo { Posicion_Punto = new PointLatLng(41.387, 2.17), Posicion_Mapa = new PointLatLng(41.4, 2.2), Zoom = 12, TipoProveedor = 2, TextoToolTip = "Sede" }
            });
            Assert.Equal(new PointLatLng(41.387, 2.17), l_gmc.Overlays[0].Markers[0].Position);
            Assert.Equal(new PointLatLng(41.4, 2.2), l_gmc.Position);
            Assert.Equal(12, l_gmc.Zoom);
            Assert.Same(Variables.G_GMP_MAPAS_BING_SATELITE, l_gmc.MapProvider);
            Assert.Equal("Sede", l_gmc.Overlays[0].Markers[0].ToolTipText);

            // Each press of the tooltip button toggles between always visible and visible on
            // hover, so two presses return to the start.
            Ayuda.Llamar(l_ctu, "btn_VerToolTip_Click", l_ctu, EventArgs.Empty);
            Assert.Equal(MarkerTooltipMode.Always, l_gmc.Overlays[0].Markers[0].ToolTipMode);
            Ayuda.Llamar(l_ctu, "btn_VerToolTip_Click", l_ctu, EventArgs.Empty);
            Assert.Equal(MarkerTooltipMode.OnMouseOver, l_gmc.Overlays[0].Markers[0].ToolTipMode);

            // Records that carry only a point and no saved view are fitted to the map instead of
            // using a stored position or zoom.
            l_ctu.ActualizarMapa(new List<INTERNO_DatosMapa_Modelo>
            {
                new INTERNO_DatosMapa_Modelo { Posicion_Punto = new PointLatLng(40.0, -4.0) },
                new INTERNO_DatosMapa_Modelo { Posicion_Punto = new PointLatLng(42.0, 2.0) }
            });
            // The centre is the midpoint of the points' bounds: latitude (40 + 42) / 2 = 41 and
            // longitude (−4 + 2) / 2 = −1.
            Assert.Equal(new PointLatLng(41.0, -1.0), l_gmc.Position);
            Assert.Equal(2, l_gmc.Overlays[0].Markers.Count);
            // The expected zoom fits the 6-degree longitude span (2 − (−4)) into the control's
            // width. For example, a width of 600 gives 600·360/6/256 ≈ 140.6, log2 ≈ 7.13, floor
            // 7, minus 1 = 6.
            Assert.Equal(Math.Floor(Math.Log(l_ctu.Width * 360 / 6.0 / 256) / Math.Log(2)) - 1, l_gmc.Zoom);
            // La lista que devuelve el propio mapa se vuelve a cargar con sus puntos.
            l_ctu.ActualizarMapa(l_ctu.DatosMapa_Puntos());
            Assert.Equal(2, l_ctu.DatosMapa_Puntos().Count);
            Assert.Equal(2, l_gmc.Overlays[0].Markers.Count);

            // Varios registros sin punto: el mapa queda en su zoom inicial, sin puntos.
            l_ctu.ActualizarMapa(new List<INTERNO_DatosMapa_Modelo> { new INTERNO_DatosMapa_Modelo(), new INTERNO_DatosMapa_Modelo() });
            // Records with no point clear all markers and put the map back to the initial zoom.
            Assert.Empty(l_gmc.Overlays[0].Markers);
            Assert.Equal(Variables.G_INT_MAPAS_ZOOMINICIAL, l_gmc.Zoom);
        });

        [Fact]
        public void Mapa_ProveedoresYZoomPorBarraRuedaYPropiedad() => Ayuda.UI(() =>
        {
            GMapControl l_gmc;
            CTU_Mapa l_ctu = Nuevo(out l_gmc);
            Ayuda.Llamar(l_ctu, "btn_GPS_Hibrido_Click", l_ctu, EventArgs.Empty);
            Assert.Same(Variables.G_GMP_MAPAS_BING_HIBRIDO, l_gmc.MapProvider);
            Assert.Equal(3, l_ctu.CTU_Mapa_TipoMapa);
            Ayuda.Llamar(l_ctu, "btn_GPS_Normal_Click", l_ctu, EventArgs.Empty);
            Assert.Same(Variables.G_GMP_MAPAS_BING_NORMAL, l_gmc.MapProvider);

            // A scroll-bar position of 5 maps to zoom 13 under the same inverse scale as the
            // CTU_Mapa_Zoom property.
            Ayuda.Llamar(l_ctu, "vssb_GPS_Zoom_Scroll", l_ctu, new ScrollEventArgs(ScrollEventType.ThumbPosition, 5));
            Assert.Equal(13, l_gmc.Zoom);
            // One wheel notch (delta 120) at the centre raises the map zoom by one, and the
            // control's zoom property follows, 14 reading back as 4.
            Raton(l_gmc, "Wheel", MouseButtons.None, new Point(l_gmc.Width / 2, l_gmc.Height / 2), 120);
            Assert.Equal(14, l_gmc.Zoom);
            Assert.Equal(4, l_ctu.CTU_Mapa_Zoom);
            l_ctu.CTU_Mapa_Zoom = 10;
            Assert.Equal(8, l_gmc.Zoom);
        });

        [Fact]
        public void Mapa_BuscaPorDireccionYPorCoordenadas_YFiltraLasTeclas() => Ayuda.UI(() =>
        {
            // Binding to port 0 makes the system pick a free port, which is read back and released
            // so the local geocoding server can take it.
            TcpListener l_tcp = new TcpListener(IPAddress.Loopback, 0);
            l_tcp.Start();
            int l_int_Puerto = ((IPEndPoint)l_tcp.LocalEndpoint).Port;
            l_tcp.Stop();
            Geocodificador.Servidor l_srv = new Geocodificador.Servidor(l_int_Puerto);
            l_srv.Iniciar();
            string l_str_Direccion = Variables.G_STR_MAPAS_DIRECCIONGEOLOCALIZACION;
            // The template keeps the {0} address and {1} key placeholders, so the control builds
            // its request as usual while pointing it at the local server.
            Variables.G_STR_MAPAS_DIRECCIONGEOLOCALIZACION = "http://127.0.0.1:" + l_int_Puerto + "/maps/api/geocode/json?address={0}&key={1}";
            try
            {
                GMapControl l_gmc;
                CTU_Mapa l_ctu = Nuevo(out l_gmc);
                Ayuda.Campo<Selsaro_TextBox>(l_ctu, "txt_GPS_Buscar").Text = "puerta del sol";
                // The description search centres the map on the first result and writes the
                // result's address into the destination label.
                Ayuda.Llamar(l_ctu, "btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion_Click", l_ctu, EventArgs.Empty);
                Assert.Equal(new PointLatLng(40.416775, -3.70379), l_gmc.Position);
                Assert.StartsWith("28013 Madrid", Ayuda.Campo<Label>(l_ctu, "lbl_GPS_DestinoBuscado").Text);

                Selsaro_TextBox l_txt_Latitud = Ayuda.Campo<Selsaro_TextBox>(l_ctu, "txt_GPS_Latitud");
                Selsaro_TextBox l_txt_Longitud = Ayuda.Campo<Selsaro_TextBox>(l_ctu, "txt_GPS_Longitud");
                l_txt_Latitud.Text = "38,7078";
                l_txt_Longitud.Text = "-9,1366";
                // The coordinate search parses the comma-decimal text under es-ES, centres the map
                // there and fills the label from a reverse lookup.
                Ayuda.Llamar(l_ctu, "btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong_Click", l_ctu, EventArgs.Empty);
                Assert.Equal(new PointLatLng(38.7078, -9.1366), l_gmc.Position);
                Assert.Contains("Lisboa", Ayuda.Campo<Label>(l_ctu, "lbl_GPS_DestinoBuscado").Text);

                l_txt_Latitud.Text = "";
                KeyPressEventArgs l_kpe_Coma = new KeyPressEventArgs(',');
                // A comma is refused in an empty coordinate box, while a leading '-' is accepted.
                Ayuda.Llamar(l_ctu, "txt_GPS_LatitudLongitud_KeyPress", l_txt_Latitud, l_kpe_Coma);
                Assert.True(l_kpe_Coma.Handled);
                KeyPressEventArgs l_kpe = new KeyPressEventArgs('-');
                Ayuda.Llamar(l_ctu, "txt_GPS_LatitudLongitud_KeyPress", l_txt_Latitud, l_kpe);
                Assert.False(l_kpe.Handled);
                l_txt_Latitud.Text = "-40";
                // With the caret at the end of "-40", a second '-' and a letter are both refused.
                l_txt_Latitud.Selsaro_TextBox_SelectionStart = 3;
                foreach (char l_chr in new[] { '-', 'a' })
                {
                    l_kpe = new KeyPressEventArgs(l_chr);
                    Ayuda.Llamar(l_ctu, "txt_GPS_LatitudLongitud_KeyPress", l_txt_Latitud, l_kpe);
                    Assert.True(l_kpe.Handled);
                }
                // A '.' is let through but rewritten to ',' in KeyChar, so users can type either
                // separator.
                l_kpe = new KeyPressEventArgs('.');
                Ayuda.Llamar(l_ctu, "txt_GPS_LatitudLongitud_KeyPress", l_txt_Latitud, l_kpe);
                Assert.False(l_kpe.Handled);
                Assert.Equal(',', l_kpe.KeyChar);
                // Once the text already holds a comma, another comma is refused.
                l_txt_Latitud.Text = "-40,4";
                l_kpe = new KeyPressEventArgs(',');
                Ayuda.Llamar(l_ctu, "txt_GPS_LatitudLongitud_KeyPress", l_txt_Latitud, l_kpe);
                Assert.True(l_kpe.Handled);
            }
            finally
            {
                // The global URL is restored and the server stopped in finally, so a failed
                // assertion does not leave later tests pointing at a dead local address.
                Variables.G_STR_MAPAS_DIRECCIONGEOLOCALIZACION = l_str_Direccion;
                l_srv.Parar();
            }
        });
    }
}
