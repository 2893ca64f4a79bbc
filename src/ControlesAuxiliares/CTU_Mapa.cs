/*
 * Hosts a GMap.NET map inside a WinForms user control to show and edit geographic points kept in a
 * list of INTERNO_DatosMapa_Modelo. The parent screen loads points through ActualizarMapa or
 * ValorDevuelto_ObjetoRelleno, which choose provider, centre and zoom, then draw every located
 * model through AgregarPunto. The user can add a single point by right-click or the add button,
 * drag it with the left button and delete it by right-clicking it, while several flags carry state
 * between the mouse and marker events. Zoom is mirrored in three places: the map's Zoom, an
 * inverted scroll-bar value (CalculoZoom) and a percentage label, and AgregarPunto reads that
 * label back to size its pins. Address search runs a web geocoding request on a BackgroundWorker
 * behind a modal wait form; coordinate search recentres the map and fills a description from
 * reverse geocoding.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Modelos_Generales;
using Selsaro_Formularios;
using GMap.NET;
using GMap.NET.MapProviders;
using GMap.NET.WindowsForms;
using GMap.NET.WindowsForms.Markers;

namespace WelneVan.ControlesAuxiliares
{
    /// <summary>
    /// The model list and the marker overlay are kept in step by hand. Element 0 of the list stands
    /// for the single point the user edits, and markers are matched to models through the long
    /// identifier stored in the marker Tag.
    /// </summary>
    public class CTU_Mapa : UserControl
    {
        /// <summary>
        /// The parent gets this same list object from DatosMapa_Puntos, so changes made here show
        /// up on the parent side. ActualizarMapa swaps in the caller's list.
        /// </summary>
        private List<INTERNO_DatosMapa_Modelo> g_lst_DatosMapa_Modelo = new List<INTERNO_DatosMapa_Modelo>();
        /// <summary>
        /// Counter behind marker identifiers. A successful AgregarPunto stamps the current value
        /// into the marker Tag and into the model's Identificador, then increments it, so MouseUp
        /// can find the model for a dragged marker.
        /// </summary>
        private long g_lng_UltimoNumeroIdentificativo_Punto = 0;
        private string g_str_Titulo_PantallaPadre = "";
        private string g_str_IdentificadorTag_PantallaPadre = "";
        /// <summary>
        /// Map position of the user-placed point when it was first put down. It is reused when that
        /// point is redrawn without having been dragged.
        /// </summary>
        private PointLatLng g_int_Posicion;
        /// <summary>
        /// Last position reached while dragging, written by MouseMove and used by AgregarPunto when
        /// g_bol_MuevoPuntero is set.
        /// </summary>
        private PointLatLng g_int_Posicion_AUX;
        /// <summary>
        /// Marker currently under the pointer, set by OnMarkerEnter. It is kept during a drag so
        /// the drag does not lose its marker when the pointer slips off it, and it is cleared on
        /// MouseUp.
        /// </summary>
        private GMapMarker g_PuntoenMapaSeleccionado = null;
        private GMapOverlay g_CapaSituacionPuntos = new GMapOverlay("CapaSituacionPuntos");
        /// <summary>
        /// True once a user-placed point exists. ActualizarValoresScroll_Zoom then redraws that
        /// point so its pin size follows the new zoom.
        /// </summary>
        private bool g_bol_puntoPuesto = false;
        /// <summary>
        /// Tells AgregarPunto whether a redraw of the user point should use the dragged position
        /// (g_int_Posicion_AUX) or the original one (g_int_Posicion).
        /// </summary>
        private bool g_bol_MuevoPuntero = false;
        /// <summary>
        /// Numeric provider code kept in step with the map by Seleccionar_BotonTipoProveedorMapa,
        /// which also copies it into every model's TipoProveedor.
        /// </summary>
        public int g_int_gps_TipoproveedorSeleccionado = 0;
        /// <summary>
        /// While set, the next right-click on the map or press of the add button only clears it and
        /// adds nothing. OnMarkerClick sets it so the right-click that hit a marker does not also
        /// create a point, and AgregarPunto sets it after drawing a model-backed marker.
        /// </summary>
        private bool g_bol_BorrandoPunto = false;
        private bool g_bol_MoviendoPunto = false;
        /// <summary>
        /// Pixel coordinates of the last right-click that created a point. The zoom refresh passes
        /// them back to AgregarPunto.
        /// </summary>
        private int g_int_Valor_X = 0;
        private int g_int_Valor_Y = 0;
        /// <summary>
        /// Wait form shown modally while the address lookup runs. The completion handler closes it
        /// and clears the field.
        /// </summary>
        private PE_Esperando g_frm_PE_Esperando;

        /// <summary>
        /// The order matters here. InitializeComponent creates the controls, the scroll-bar range
        /// is then set from the shared zoom limits, and only after that does InicializarMapa write
        /// a scroll-bar value derived from the map zoom.
        /// </summary>
        public CTU_Mapa()
        {
            InitializeComponent();

            // A WinForms scroll bar can only be moved by the user up to Maximum - LargeChange + 1.
            // LargeChange is left at its default of 10, so adding 9 makes the top reachable value
            // equal G_INT_MAPAS_ZOOMMAXIMO.
            vssb_GPS_Zoom.Maximum = Variables.G_INT_MAPAS_ZOOMMAXIMO + 9;
            vssb_GPS_Zoom.Minimum = Variables.G_INT_MAPAS_ZOOMMINIMO;

            InicializarMapa();
        }

        /// <summary>
        /// Stores the parent's title and tag identifier passed by the hosting screen.
        /// </summary>
        public void Actualizar_Datos_PantallaPadre(string _str_Titulo_PantallaPadre, string _str_IdentificadorTag_PantallaPadre)
        {
            g_str_Titulo_PantallaPadre = _str_Titulo_PantallaPadre;
            g_str_IdentificadorTag_PantallaPadre = _str_IdentificadorTag_PantallaPadre;
        }

        /// <summary>
        /// Sets the tooltip text of model 0 and, if a marker exists, of the first marker. With an
        /// empty list, the index access throws, and the error is logged and nothing changes.
        /// </summary>
        public void Actualizar_Texto_ToolTip(string _str_Texto_ToolTip)
        {
            try
            {
                g_lst_DatosMapa_Modelo[0].TextoToolTip = _str_Texto_ToolTip;
                if (g_CapaSituacionPuntos.Markers.Count > 0)
                {
                    g_CapaSituacionPuntos.Markers[0].ToolTipText = g_lst_DatosMapa_Modelo[0].TextoToolTip;
                    // Redraws the map so the new tooltip text is shown straight away.
                    gmc_GPS_Situacion.ReloadMap();
                }
            }
            catch (Exception _exc_Error)
            {
                Control_Errores.Errores_Log("", _exc_Error, "CTU_Mapa/Actualizar_Texto_ToolTip");
            }
        }

        #region PROPIEDADES

        /// <summary>
        /// Passes through to the full-screen button's visibility. The designer starts it hidden.
        /// </summary>
        public bool Boton_PantallaCompleta_Visible
        {
            get { return btn_GPS_VerPantallaCompleta.Visible; }
            set { btn_GPS_VerPantallaCompleta.Visible = value; }
        }

        /// <summary>
        /// When true, the click, add, delete and drag-start handlers do nothing. MouseMove has no
        /// check of its own, but it cannot move anything because g_bol_MoviendoPunto is only set in
        /// MouseDown.
        /// </summary>
        public bool SoloLectura { get; set; }

        /// <summary>
        /// Exposes the zoom on the inverted scroll-bar scale, not the map's own Zoom. For example,
        /// with a maximum of 17, a map zoom of 15 reads as 3.
        /// </summary>
        public int CTU_Mapa_Zoom
        {
            get
            {
                // Fallback returned when the zoom label is blank or reading the value fails.
                int l_int_Valor = 10;
                try
                {
                    if (lbl_GPS_Zoom.Text.Trim().Length > 0)
                    {
                        l_int_Valor = vssb_GPS_Zoom.Value;
                    }
                }
                catch (Exception)
                { }
                return l_int_Valor;
            }
            set
            {
                // The setter takes a value on the same inverted scale and converts it back through
                // CalculoZoom.
                ActualizarValores_Zoom(value);
            }
        }

        /// <summary>
        /// Setting this only stores the code; it does not change the map provider, and the next
        /// call to Seleccionar_BotonTipoProveedorMapa overwrites it from the map.
        /// </summary>
        public int CTU_Mapa_TipoMapa
        {
            get { return g_int_gps_TipoproveedorSeleccionado; }
            set { g_int_gps_TipoproveedorSeleccionado = value; }
        }

        #endregion

        #region DATOS EN PANTALLA PADRE

        /// <summary>
        /// Returns the live list, not a copy, so the parent sees positions, zoom and provider
        /// written by this control.
        /// </summary>
        public List<INTERNO_DatosMapa_Modelo> DatosMapa_Puntos()
        {
            return g_lst_DatosMapa_Modelo;
        }

        /// <summary>
        /// Gives the parent direct access to the inner GMapControl, for example to read its
        /// Position or Zoom.
        /// </summary>
        public GMapControl DatosMapa_General()
        {
            return gmc_GPS_Situacion;
        }

        #endregion

        #region EVENTOS

        #region GENERALES

        /// <summary>
        /// Toggles between Tag "0" (tooltips on hover) and Tag "1" (tooltips always shown) and
        /// applies the mode to every existing marker. AgregarPunto reads the same Tag, so markers
        /// added later follow the current setting.
        /// </summary>
        private void btn_VerToolTip_Click(object sender, EventArgs e)
        {
            if (btn_VerToolTip.Tag.ToString().Equals("0"))
            {
                btn_VerToolTip.Tag = "1";
                btn_VerToolTip.Text = "Ocultar Información";
                if (g_CapaSituacionPuntos.Markers.Count > 0)
                {
                    foreach (GMapMarker _gmm_Marcador in g_CapaSituacionPuntos.Markers)
                    {
                        _gmm_Marcador.ToolTipMode = MarkerTooltipMode.Always;
                    }
                }
            }
            else
            {
                btn_VerToolTip.Tag = "0";
                btn_VerToolTip.Text = "Ver Información";
                if (g_CapaSituacionPuntos.Markers.Count > 0)
                {
                    foreach (GMapMarker _gmm_Marcador in g_CapaSituacionPuntos.Markers)
                    {
                        _gmm_Marcador.ToolTipMode = MarkerTooltipMode.OnMouseOver;
                    }
                }
            }
            // Forces a repaint so the tooltip mode change becomes visible.
            gmc_GPS_Situacion.ReloadMap();
        }

        #endregion

        #region SELECCIÓN PROVEEDOR DE MAPAS

        /// <summary>
        /// Each provider button sets the provider and the cache mode, then recolours the buttons.
        /// That recolouring also writes the matching provider code into every model.
        /// </summary>
        private void btn_GPS_Normal_Click(object sender, EventArgs e)
        {
            gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_NORMAL;
            // ServerAndCache lets tiles that are already cached be served without another server
            // request.
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            Seleccionar_BotonTipoProveedorMapa();
        }

        private void btn_GPS_Satelite_Click(object sender, EventArgs e)
        {
            gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_SATELITE;
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            Seleccionar_BotonTipoProveedorMapa();
        }

        private void btn_GPS_Hibrido_Click(object sender, EventArgs e)
        {
            gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_HIBRIDO;
            GMaps.Instance.Mode = AccessMode.ServerAndCache;
            Seleccionar_BotonTipoProveedorMapa();
        }

        #endregion

        #region MARCADOR PUNTOS

        /// <summary>
        /// A right-click on empty map creates the user point at the click location, but only if no
        /// marker exists yet. A second point is refused with a message.
        /// </summary>
        private void gmc_GPS_Situacion_MouseClick(object sender, MouseEventArgs e)
        {
            if (!SoloLectura)
            {
                if (e.Button == MouseButtons.Right)
                {
                    if (!g_bol_BorrandoPunto)
                    {
                        if (g_CapaSituacionPuntos.Markers.Count == 0)
                        {
                            // The click pixel is kept so ActualizarValoresScroll_Zoom can pass it
                            // back to AgregarPunto on later zoom changes.
                            g_int_Valor_X = e.Location.X;
                            g_int_Valor_Y = e.Location.Y;

                            // Marks the point as not dragged, so later redraws use g_int_Posicion.
                            g_bol_MuevoPuntero = false;
                            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = AgregarPunto(e.Location.X, e.Location.Y, null);
                            if (!l_mdl_ValorDevuelto.TodoCorrecto)
                            {
                                Mensajes.MostrarMensaje(l_mdl_ValorDevuelto.Mensaje);
                            }
                        }
                        else
                        {
                            Mensajes.MostrarMensaje(Mensajes.G_STR_MAPA_VALIDACIONES_MASDEUNPUNTO());
                        }
                    }
                    // The flag is cleared on every right-click, which lets the click after a
                    // suppressed one work normally.
                    g_bol_BorrandoPunto = false;
                }
            }
        }

        /// <summary>
        /// Same rules as the right-click path, but the point goes to the centre of the map control.
        /// For example, at the designer size of 706 by 424, that is pixel (353, 212).
        /// </summary>
        private void btn_Add_Punto_Click(object sender, EventArgs e)
        {
            if (!SoloLectura)
            {
                if (!g_bol_BorrandoPunto)
                {
                    if (g_CapaSituacionPuntos.Markers.Count == 0)
                    {
                        g_bol_MuevoPuntero = false;
                        // The stored click pixel is not updated here. Later redraws replace the
                        // existing marker at g_int_Posicion, so that pixel is not used for
                        // placement.
                        INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = AgregarPunto(gmc_GPS_Situacion.Width / 2, gmc_GPS_Situacion.Height / 2, null);
                        if (!l_mdl_ValorDevuelto.TodoCorrecto)
                        {
                            Mensajes.MostrarMensaje(l_mdl_ValorDevuelto.Mensaje);
                        }
                    }
                    else
                    {
                        Mensajes.MostrarMensaje(Mensajes.G_STR_MAPA_VALIDACIONES_MASDEUNPUNTO());
                    }
                }
                g_bol_BorrandoPunto = false;
            }
        }

        /// <summary>
        /// A right-click on a marker asks for confirmation before deleting it. The suppress flag is
        /// set whether or not the user confirms, so the same right-click does not also add a new
        /// point.
        /// </summary>
        private void gmc_GPS_Situacion_OnMarkerClick(GMapMarker item, MouseEventArgs e)
        {
            if (!SoloLectura)
            {
                if (e.Button.Equals(MouseButtons.Right))
                {
                    if (Mensajes.MostrarMensaje_Pregunta(Mensajes.G_STR_MAPA_MENSAJES_PREGUNTA_BORRAR_MAPAPUNTO()))
                    {
                        BorrarPunto(item);
                    }
                    g_bol_BorrandoPunto = true;
                }
            }
        }

        /// <summary>
        /// A left-button drag moves a point only when the pointer is over a marker at the moment
        /// the button goes down. Otherwise the left button pans the map, since it is the map's
        /// DragButton.
        /// </summary>
        private void gmc_GPS_Situacion_MouseDown(object sender, MouseEventArgs e)
        {
            if (!SoloLectura)
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (g_PuntoenMapaSeleccionado != null)
                        g_bol_MoviendoPunto = true;
                }
            }
        }

        /// <summary>
        /// While dragging, the marker follows the pointer. The pixel is converted to latitude and
        /// longitude, the map is repainted, and the position is saved for AgregarPunto.
        /// </summary>
        private void gmc_GPS_Situacion_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                if (g_bol_MoviendoPunto)
                {
                    if (g_PuntoenMapaSeleccionado != null)
                    {
                        g_PuntoenMapaSeleccionado.Position = gmc_GPS_Situacion.FromLocalToLatLng(e.X, e.Y);
                        gmc_GPS_Situacion.Refresh();
                        g_int_Posicion_AUX = g_PuntoenMapaSeleccionado.Position;
                        // Tells later redraws of the user point to keep this dragged position
                        // instead of the original one.
                        g_bol_MuevoPuntero = true;
                    }
                }
            }
        }

        /// <summary>
        /// When a drag ends, the final position is copied into the model whose Identificador
        /// matches the marker Tag. The drag and selection state is then cleared for any mouse
        /// button.
        /// </summary>
        private void gmc_GPS_Situacion_MouseUp(object sender, MouseEventArgs e)
        {
            if (!SoloLectura)
            {
                if (g_CapaSituacionPuntos.Markers.Count > 0)
                {
                    if (g_PuntoenMapaSeleccionado != null)
                    {
                        // The Tag holds the long identifier set in AgregarPunto, so it round-trips
                        // through its string form here.
                        long l_lng_Indentificador = long.Parse(g_PuntoenMapaSeleccionado.Tag.ToString());
                        g_lst_DatosMapa_Modelo.Find(m => m.Identificador.Equals(l_lng_Indentificador)).Posicion_Punto = g_PuntoenMapaSeleccionado.Position;
                    }
                }
                g_bol_MoviendoPunto = false;
                g_PuntoenMapaSeleccionado = null;
            }
        }

        private void gmc_GPS_Situacion_OnMarkerEnter(GMapMarker item)
        {
            g_PuntoenMapaSeleccionado = item;
        }

        /// <summary>
        /// During a drag the selection is kept even if the pointer leaves the marker, so a fast
        /// drag does not drop it.
        /// </summary>
        private void gmc_GPS_Situacion_OnMarkerLeave(GMapMarker item)
        {
            if (!g_bol_MoviendoPunto)
            {
                g_PuntoenMapaSeleccionado = null;
            }
        }

        #endregion

        #region ZOOM

        /// <summary>
        /// A zoom change from the wheel or from code updates the scroll bar, the label and the
        /// coordinates, and redraws the markers so their pin sizes match the new zoom.
        /// </summary>
        private void gmc_GPS_Situacion_OnMapZoomChanged()
        {
            ActualizarValoresScroll_Zoom();
        }

        private void vssb_GPS_Zoom_Scroll(object sender, ScrollEventArgs e)
        {
            // e.NewValue is on the inverted scroll scale, and ActualizarValores_Zoom maps it back
            // to a map zoom.
            ActualizarValores_Zoom(e.NewValue);
        }

        #endregion

        #region BUSCAR DIRECCION

        private void btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion_Click(object sender, EventArgs e)
        {
            // This call does not return until the lookup finishes, because it shows the wait form
            // modally. So the map is already recentred by the time the zoom below is applied.
            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = PosicionarMapa_PorDireccion(txt_GPS_Buscar.Text);
            if (!l_mdl_ValorDevuelto.TodoCorrecto)
            {
                Mensajes.MostrarMensaje(l_mdl_ValorDevuelto.Mensaje);
            }

            // Scroll value 2 becomes map zoom ZOOMMAXIMO - 1 through CalculoZoom, for example 16
            // when the maximum is 17. It is applied even when the search failed.
            ActualizarValores_Zoom(2);
        }

        private void btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong_Click(object sender, EventArgs e)
        {
            // Reads the typed coordinates. Validation looks at the text boxes themselves.
            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = PosicionarMapa_PorLatitudLongitud(txt_GPS_Latitud.Text, txt_GPS_Longitud.Text);
            if (!l_mdl_ValorDevuelto.TodoCorrecto)
            {
                Mensajes.MostrarMensaje(l_mdl_ValorDevuelto.Mensaje);
            }

            // Same close-in zoom as the address search, applied whatever the result.
            ActualizarValores_Zoom(2);
        }

        #endregion

        #region POSICION

        /// <summary>
        /// Panning refreshes the coordinate boxes and, when there is a single model, stores the new
        /// view in it.
        /// </summary>
        private void gmc_GPS_Situacion_OnMapDrag()
        {
            ActualizarLatitudLongitud();
        }

        /// <summary>
        /// Filters keystrokes in the coordinate boxes. '.' is turned into ','; a second comma, a
        /// leading comma, and a '-' anywhere except in an empty box or over a selection are
        /// rejected; any other non-digit except backspace is dropped; and the number of digits
        /// after the comma is capped.
        /// </summary>
        private void txt_GPS_LatitudLongitud_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                char l_chr_Caracter = e.KeyChar;
                if (l_chr_Caracter == '.')
                {
                    // Only ',' is ever accepted as the separator. The value is later read with
                    // double.Parse under the current culture, so the text must match that
                    // culture's decimal mark.
                    e.KeyChar = Convert.ToChar(',');
                    l_chr_Caracter = e.KeyChar;
                }

                if (l_chr_Caracter == ',' && !(((Selsaro_TextBox)sender).Text.IndexOf(',') == -1))
                {
                    e.Handled = true;
                    return;
                }

                if (l_chr_Caracter == ',' && ((Selsaro_TextBox)sender).Text.Length == 0)
                {
                    e.Handled = true;
                    return;
                }

                // A minus sign is accepted only as the first character, or when it replaces
                // selected text.
                if (l_chr_Caracter == '-' && ((Selsaro_TextBox)sender).Text.Length != 0 && ((Selsaro_TextBox)sender).Selsaro_TextBox_SelectedText.Length == 0)
                {
                    e.Handled = true;
                    return;
                }

                // Character 8 is backspace, which is let through so the user can delete.
                if (!Char.IsDigit(l_chr_Caracter) && l_chr_Caracter != Convert.ToChar(8) && l_chr_Caracter != ',' && l_chr_Caracter != '-')
                {
                    e.Handled = true;
                }

                if (Char.IsDigit(l_chr_Caracter) && ((Selsaro_TextBox)sender).Selsaro_TextBox_SelectedText.Length == 0 && ((Selsaro_TextBox)sender).Text.IndexOf(',') != -1)
                {
                    // The cap is reached when 19 characters follow the comma. For example, "1,"
                    // plus 19 digits gives a length of 21 and a comma index of 1; 21 - 1 = 20 >
                    // 19, so further digits typed after the comma are blocked.
                    if (((Selsaro_TextBox)sender).Text.Length - ((Selsaro_TextBox)sender).Text.IndexOf(',') > 19)
                    {
                        if (((Selsaro_TextBox)sender).Selsaro_TextBox_SelectionStart > ((Selsaro_TextBox)sender).Text.IndexOf(','))
                        {
                            e.Handled = true;
                        }
                    }
                }
            }
            catch
            { }
        }

        #endregion

        #region PANTALLA COMPLETA

        private void btn_GPS_VerPantallaCompleta_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Receives the data returned by a child screen. The object must be a
        /// List&lt;INTERNO_DatosMapa_Modelo&gt;, because it is cast directly; null is ignored.
        /// </summary>
        public void ValorDevuelto_ObjetoRelleno(object _obj_ObjetoPantallaRelleno)
        {
            if (_obj_ObjetoPantallaRelleno != null)
            {
                g_CapaSituacionPuntos.Markers.Clear();
                ActualizarMapa((List<INTERNO_DatosMapa_Modelo>)_obj_ObjetoPantallaRelleno);
            }
        }

        #endregion

        #region METODOS

        #region INIICIALIZAR MAPA

        /// <summary>
        /// Sets the zoom bounds before the initial zoom so that zoom falls inside them. It then
        /// attaches the points overlay and syncs the scroll bar, label and button colours with the
        /// map.
        /// </summary>
        private void InicializarMapa()
        {
            //PROPIEDADES INICIALES
            gmc_GPS_Situacion.MaxZoom = Variables.G_INT_MAPAS_ZOOMMAXIMO;
            gmc_GPS_Situacion.MinZoom = Variables.G_INT_MAPAS_ZOOMMINIMO;
            gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_PROVEEDORINICIAL;
            gmc_GPS_Situacion.Zoom = Variables.G_INT_MAPAS_ZOOMINICIAL;
            gmc_GPS_Situacion.ShowCenter = false;
            gmc_GPS_Situacion.DragButton = MouseButtons.Left;
            gmc_GPS_Situacion.Position = Variables.G_PLL_MAPAS_POSICIONINICIAL;

            //ASIGNA LA CAPA
            gmc_GPS_Situacion.Overlays.Add(g_CapaSituacionPuntos);

            //UTILIZA LA CACHE PARA NO BUSCAR AL SERVIDOR CADA VEZ QUE EL USUARIO BUSCA UN MAPA
            GMap.NET.Singleton<GMap.NET.GMaps>.Instance.Mode = GMap.NET.AccessMode.ServerAndCache;

            //ACTUALIZA VALORES INICIALES ZOOM
            ActualizarValoresScroll_Zoom();

            //SELECCIONA PROVEDOR MAPA PREDETERMINADO AL INICIO
            Seleccionar_BotonTipoProveedorMapa();
        }

        #endregion

        #region ACTUALIZAR MAPA

        /// <summary>
        /// Loads a new set of points. It decides provider, centre and zoom from how many models
        /// have a position, then draws each located model. A null argument leaves everything as it
        /// was.
        /// </summary>
        public void ActualizarMapa(List<INTERNO_DatosMapa_Modelo> _lst_DatosMapa_Modelo)
        {
            if (_lst_DatosMapa_Modelo != null)
            {
                bool l_bol_AutoReposicionarMapa = true;
                //ACTUALIZA LOS DATOS DE LOS MAPAS
                if (!ReferenceEquals(g_lst_DatosMapa_Modelo, _lst_DatosMapa_Modelo))
                {
                    g_lst_DatosMapa_Modelo.Clear();
                }
                g_lst_DatosMapa_Modelo = _lst_DatosMapa_Modelo;
                //LIMPIA LOS PUNTOS
                g_CapaSituacionPuntos.Markers.Clear();
                g_bol_puntoPuesto = false;

                /*
                 * SI HAY UN SOLO PUNTO
                 * ACTUALIZA PROVEEDOR Y POSICION MAPA
                 */
                if (g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Count() == 1)
                {
                    #region PONGO LAS PROPIEDADES DEL MAPA SI HAY PUNTO

                    //ACTUALIZA PROVEEDOR MAPA
                    //BING NORMAL
                    if (g_lst_DatosMapa_Modelo[0].TipoProveedor.Equals(Variables.G_INT_MAPAS_BING_NORMAL))
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_NORMAL;
                    }
                    //BING SATELITE
                    else if (g_lst_DatosMapa_Modelo[0].TipoProveedor.Equals(Variables.G_INT_MAPAS_BING_SATELITE))
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_SATELITE;
                    }//BING HIBRIDO
                    else
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_HIBRIDO;
                    }

                    //ACTUALIZA LA POSICION DEL MAPA PARA QUE VUELVA A LA POSICION GUARDADA EN LA BASE DE DATOS
                    if (!g_lst_DatosMapa_Modelo[0].Posicion_Mapa.IsEmpty)
                    {
                        gmc_GPS_Situacion.Position = g_lst_DatosMapa_Modelo[0].Posicion_Mapa;
                        l_bol_AutoReposicionarMapa = false;
                    }

                    // A zoom of 0 or less counts as not saved and keeps the current zoom.
                    if (g_lst_DatosMapa_Modelo[0].Zoom > 0)
                    {
                        gmc_GPS_Situacion.Zoom = g_lst_DatosMapa_Modelo[0].Zoom;
                    }

                    #endregion
                }
                else
                {
                    #region PONGO LAS PROPIEDADES DEL MAPA CUANDO NO HAY PUNTOS

                    //ACTUALIZA ZOOM Y CENTRO, PARA PODER VER TODOS LOS PUNTOS
                    if (Variables.G_GMP_MAPAS_PROVEEDORINICIAL.Equals(Variables.G_GMP_MAPAS_BING_NORMAL))
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_NORMAL;
                    }
                    else if (Variables.G_GMP_MAPAS_PROVEEDORINICIAL.Equals(Variables.G_GMP_MAPAS_BING_SATELITE))
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_SATELITE;
                    }
                    else
                    {
                        gmc_GPS_Situacion.MapProvider = Variables.G_GMP_MAPAS_BING_HIBRIDO;
                    }
                    gmc_GPS_Situacion.Zoom = Variables.G_INT_MAPAS_ZOOMINICIAL;

                    //SI TIENE MAS DE 1 PUNTO
                    if (g_lst_DatosMapa_Modelo != null && g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Count() > 1)
                    {
                        //LATITUD MAS ALTA
                        double l_dbl_MaxLatitude = g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Max(m => m.Posicion_Punto.Lat);
                        //LATITUD MAS BAJA
                        double l_dbl_MinLatitude = g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Min(m => m.Posicion_Punto.Lat);
                        //LONGITUD MAS  ALTA
                        double l_dbl_MaxLongitude = g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Max(m => m.Posicion_Punto.Lng);
                        //LONGITUD MAS BAJA
                        double l_dbl_MinLongitude = g_lst_DatosMapa_Modelo.Where(m => m.Posicion_Punto.IsEmpty == false).Min(m => m.Posicion_Punto.Lng);
                        //DIFERENCIA MAXIMO Y MINIMO
                        double l_dbl_MaxDifference = l_dbl_MaxLongitude - l_dbl_MinLongitude;
                        double l_dbl_HeightDifference = l_dbl_MaxLatitude - l_dbl_MinLatitude;
                        if (l_dbl_HeightDifference > l_dbl_MaxDifference)
                        {
                            l_dbl_MaxDifference = l_dbl_HeightDifference;
                        }
                        // All points on the same spot give a span of 0. Adding 360 then fits the
                        // whole world, so the division below never divides by zero.
                        if (l_dbl_MaxDifference <= 0)
                        {
                            l_dbl_MaxDifference += 360;
                        }

                        //SACA EL ZOOM, QUE SERA DONDE LOS PUNTOS ESTAN MAS CERCANOS
                        double l_dbl_Zoom = Math.Floor(Math.Log(this.Width * 360 / l_dbl_MaxDifference / 256) / Math.Log(2)) - 1;

                        //SE POSICIONA EN MEDIO
                        gmc_GPS_Situacion.Position = new PointLatLng(((l_dbl_MaxLatitude + l_dbl_MinLatitude) / 2), ((l_dbl_MaxLongitude + l_dbl_MinLongitude) / 2));
                        // Out-of-range results are pulled one level inside the bounds instead of
                        // exactly to them.
                        if (l_dbl_Zoom < Variables.G_INT_MAPAS_ZOOMMINIMO)
                        {
                            gmc_GPS_Situacion.Zoom = Variables.G_INT_MAPAS_ZOOMMINIMO + 1;
                        }
                        else if (l_dbl_Zoom > Variables.G_INT_MAPAS_ZOOMMAXIMO)
                        {
                            gmc_GPS_Situacion.Zoom = Variables.G_INT_MAPAS_ZOOMMAXIMO - 1;
                        }
                        else
                        {
                            gmc_GPS_Situacion.Zoom = l_dbl_Zoom;
                        }
                        l_bol_AutoReposicionarMapa = false;
                    }
                    #endregion
                }

                //ACTUALIZA SCROLL DE ZOOM
                ActualizarValoresScroll_Zoom();
                //SELECCIONA PROVEDOR MAPA PREDETERMINADO AL INICIO
                Seleccionar_BotonTipoProveedorMapa();

                //ACTUALIZA PUNTOS
                foreach (INTERNO_DatosMapa_Modelo _mdl_DatosMapa in g_lst_DatosMapa_Modelo)
                {
                    // Null models and models with an empty position, such as deleted points, are
                    // skipped. Markers that AgregarPunto already drew at the same position are
                    // removed before the new one is added.
                    if (_mdl_DatosMapa != null && !_mdl_DatosMapa.Posicion_Punto.IsEmpty)
                    {
                        AgregarPunto(0, 0, _mdl_DatosMapa);
                        //REPOSICIONA MAPA
                        if (l_bol_AutoReposicionarMapa)
                        {
                            // Without a saved view or a fitted box, the map centres on each point
                            // in turn and ends on the last one.
                            gmc_GPS_Situacion.Position = _mdl_DatosMapa.Posicion_Punto;
                        }
                    }
                }
            }
        }

        #endregion

        #region ACTUALIZAR SCROLL O ZOOM MAPA

        /// <summary>
        /// Brings the scroll bar, the label, the coordinate boxes and the pin sizes into line with
        /// the map's current zoom.
        /// </summary>
        private void ActualizarValoresScroll_Zoom()
        {
            //ACTUALIZA VALOR SCROLLBAR
            vssb_GPS_Zoom.Value = CalculoZoom(int.Parse(gmc_GPS_Situacion.Zoom.ToString()));

            //ACTUALIZA LABEL ZOOM
            CalculoZoomLabel(int.Parse(gmc_GPS_Situacion.Zoom.ToString()));

            //ACTUALIZA LAT LONG
            ActualizarLatitudLongitud();

            //SI EL PUNTO ESTA PUESTO EN EL MAPA (PUNTO GENERAL)
            if (g_bol_puntoPuesto == true)
            {
                INTERNO_ValorDevuelto_Modelo l_mdl_Valor = AgregarPunto(g_int_Valor_X, g_int_Valor_Y, null);
            }

            //SI HAY DATOS DE MAPA
            if (g_lst_DatosMapa_Modelo != null && g_lst_DatosMapa_Modelo.Count > 0)
            {
                //ACTUALIZA LOS PUNTOS
                foreach (INTERNO_DatosMapa_Modelo _mdl_DatosMapa in g_lst_DatosMapa_Modelo)
                {
                    if (_mdl_DatosMapa != null && !_mdl_DatosMapa.Posicion_Punto.IsEmpty)
                    {
                        if (!_mdl_DatosMapa.Posicion_Punto.Lat.Equals(0) && !_mdl_DatosMapa.Posicion_Mapa.Lng.Equals(0))
                        {
                            INTERNO_ValorDevuelto_Modelo l_mdl_Valor = AgregarPunto(0, 0, _mdl_DatosMapa);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes a value on the inverted scroll scale. It does not set the scroll bar itself; the
        /// map's zoom-changed handling does that.
        /// </summary>
        private void ActualizarValores_Zoom(int _int_NuevoZoom)
        {
            gmc_GPS_Situacion.Zoom = CalculoZoom(_int_NuevoZoom);

            //ACTUALIZA LABEL ZOOM
            CalculoZoomLabel(int.Parse(gmc_GPS_Situacion.Zoom.ToString()));

            //ACTUALIZA LAT LONG
            ActualizarLatitudLongitud();
        }

        /// <summary>
        /// This mapping is its own inverse: applying it twice gives back the original number. For
        /// example, with a maximum of 17, 1 maps to 17, 17 maps to 1, and 3 maps to 15 and back.
        /// </summary>
        private int CalculoZoom(int _int_Zoom)
        {
            return (Variables.G_INT_MAPAS_ZOOMMAXIMO - (_int_Zoom - 1));
        }

        private void CalculoZoomLabel(int _int_ZoomFinal)
        {
            // Integer division truncates. For example, zoom 12 with a maximum of 17 gives 1200 /
            // 17 = 70, shown as "70 %". AgregarPunto parses this number back to pick the pin size.
            int l_int_Valor = (((_int_ZoomFinal) * 100) / Variables.G_INT_MAPAS_ZOOMMAXIMO);
            lbl_GPS_Zoom.Text = l_int_Valor.ToString() + " %";
        }

        #endregion

        #region ACTUALIZAR LAT LONG

        /// <summary>
        /// Shows the map centre in the coordinate boxes using the current culture's number format,
        /// which is the same format double.Parse expects when the user searches by coordinates.
        /// </summary>
        private void ActualizarLatitudLongitud()
        {
            txt_GPS_Latitud.Text = gmc_GPS_Situacion.Position.Lat.ToString();
            txt_GPS_Longitud.Text = gmc_GPS_Situacion.Position.Lng.ToString();
            //SI TIENE DATOS DE MAPAS SOLO UNO
            if (g_lst_DatosMapa_Modelo != null && g_lst_DatosMapa_Modelo.Count == 1)
            {
                g_lst_DatosMapa_Modelo[0].Posicion_Mapa = gmc_GPS_Situacion.Position;
                g_lst_DatosMapa_Modelo[0].Zoom = int.Parse(gmc_GPS_Situacion.Zoom.ToString());
            }
        }

        #endregion

        #region SELECCION PROVEEDOR MAPA

        /// <summary>
        /// Resets all three buttons to white, highlights the one matching the current provider, and
        /// records its code. Any provider that is neither normal nor satellite counts as hybrid.
        /// </summary>
        private void Seleccionar_BotonTipoProveedorMapa()
        {
            //DEFECTO COLOR BLANCO
            btn_GPS_Normal.ForeColor = System.Drawing.Color.White;
            btn_GPS_Satelite.ForeColor = System.Drawing.Color.White;
            btn_GPS_Hibrido.ForeColor = System.Drawing.Color.White;

            //COLOR AZUL BOTON MAPA CORRESPONDIENTE
            //BING NORMAL
            if (gmc_GPS_Situacion.MapProvider.Equals(Variables.G_GMP_MAPAS_BING_NORMAL))
            {
                btn_GPS_Normal.ForeColor = ColorTranslator.FromHtml("#23b2b6");
                g_int_gps_TipoproveedorSeleccionado = Variables.G_INT_MAPAS_BING_NORMAL;
            }
            //BING SATELITE
            else if (gmc_GPS_Situacion.MapProvider.Equals(Variables.G_GMP_MAPAS_BING_SATELITE))
            {
                btn_GPS_Satelite.ForeColor = ColorTranslator.FromHtml("#23b2b6");
                g_int_gps_TipoproveedorSeleccionado = Variables.G_INT_MAPAS_BING_SATELITE;
            }//BING HIBRIDO
            else
            {
                btn_GPS_Hibrido.ForeColor = ColorTranslator.FromHtml("#23b2b6");
                g_int_gps_TipoproveedorSeleccionado = Variables.G_INT_MAPAS_BING_HIBRIDO;
            }

            //PONGO TIPO PROVEEDOR EN LISTA Y DEVUELVO
            foreach (INTERNO_DatosMapa_Modelo _mdl_DatosMapa in g_lst_DatosMapa_Modelo)
            {
                _mdl_DatosMapa.TipoProveedor = g_int_gps_TipoproveedorSeleccionado;
            }
        }

        #endregion

        #region PUNTO

        //PONER Y MOVER EL PUNTO
        private INTERNO_ValorDevuelto_Modelo AgregarPunto(int _int_X, int _int_Y, INTERNO_DatosMapa_Modelo _mdl_DatosMapa_Modelo)
        {
            GMarkerGoogle l_gmg_Marcador = null;
            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = new INTERNO_ValorDevuelto_Modelo();
            l_mdl_ValorDevuelto.TodoCorrecto = true;
            try
            {
                //SI NO HAY DATOS DE MAPA Y NO ESTA VACIO EL CAPASITUACIONPUNTOS
                if (_mdl_DatosMapa_Modelo == null && (g_CapaSituacionPuntos.Markers.Count > 0))
                {
                    l_mdl_ValorDevuelto.TodoCorrecto = true;
                    l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_VALIDACIONES_MASDEUNPUNTO();
                }

                if (l_mdl_ValorDevuelto.TodoCorrecto)
                {
                    // SI HAY PUNTO
                    if (_mdl_DatosMapa_Modelo != null)
                    {
                        // The zoom percentage is taken from the label text. For example, "70 %"
                        // has its last space at index 2, which gives "70". A label without a space
                        // makes Substring throw, and the add is reported as failed.
                        int l_int_ValorEspacioenBlanco = lbl_GPS_Zoom.Text.LastIndexOf(' ');
                        int l_int_Valor_Zoom = int.Parse(lbl_GPS_Zoom.Text.Substring(0, l_int_ValorEspacioenBlanco));

                        //PONGO PUNTO AL NORMAL
                        Size l_sze_Tamaño = new Size(1,1);
                        // Plain pin size for the current percentage. For example, 70 falls in the
                        // 66 to 75 band and gives 34 by 34.
                        l_sze_Tamaño = RedimensionarChincheta(l_int_Valor_Zoom, false);
                        Bitmap l_bpm_Bitmap = new Bitmap(Imagenes.G_IMG_PUNTOMAPA, l_sze_Tamaño);

                        //SI TIENE IMAGEN DE TIPO DE COLOR
                        if (_mdl_DatosMapa_Modelo.ImagenPunto != null)
                        {
                            //PONGO EL TAMAÑO DE LA CHINCHE
                            l_sze_Tamaño = RedimensionarChincheta(l_int_Valor_Zoom, true);

                            Bitmap l_bpm_BitmapTipo = new Bitmap(Imagenes.G_IMG_CHINCHETACOLOR, l_sze_Tamaño);
                            // The model's ImagenPunto is replaced with the freshly sized pin
                            // image, which is then recoloured with ImagenPuntoColor.
                            _mdl_DatosMapa_Modelo.ImagenPunto = l_bpm_BitmapTipo;
                            //CAMBIO DE COLOR LA IMAGEN
                            l_bpm_Bitmap = Funciones.Bitmap_CambiarColor(_mdl_DatosMapa_Modelo.ImagenPunto, _mdl_DatosMapa_Modelo.ImagenPuntoColor, _mdl_DatosMapa_Modelo.ImagenPuntoColor);
                        }

                        l_gmg_Marcador = new GMarkerGoogle(_mdl_DatosMapa_Modelo.Posicion_Punto, l_bpm_Bitmap);
                        // A missing tooltip text becomes an empty string.
                        l_gmg_Marcador.ToolTipText = _mdl_DatosMapa_Modelo.TextoToolTip != null ? _mdl_DatosMapa_Modelo.TextoToolTip : "";
                        l_gmg_Marcador.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                        // New markers follow the current state of the tooltip toggle button.
                        l_gmg_Marcador.ToolTipMode = btn_VerToolTip.Tag.ToString().Equals("1") ? MarkerTooltipMode.Always : MarkerTooltipMode.OnMouseOver;
                        // The same identifier goes into the marker Tag and the model, which is the
                        // link MouseUp uses to write back the dragged position.
                        l_gmg_Marcador.Tag = g_lng_UltimoNumeroIdentificativo_Punto;
                        l_gmg_Marcador.ToolTip.Format.Alignment = StringAlignment.Near;
                        _mdl_DatosMapa_Modelo.Identificador = g_lng_UltimoNumeroIdentificativo_Punto;

                        //BORRA PUNTO DUPLICADO
                        for (int iContador = 0; iContador < g_CapaSituacionPuntos.Markers.Count; iContador++)
                        {
                            if (g_CapaSituacionPuntos.Markers[iContador].Position.Equals(l_gmg_Marcador.Position))
                            {
                                g_CapaSituacionPuntos.Markers.RemoveAt(iContador);
                            }
                        }

                        g_CapaSituacionPuntos.Markers.Add(l_gmg_Marcador);
                        // The next right-click or add-button press only clears this flag and
                        // creates no point.
                        g_bol_BorrandoPunto = true;
                    }
                    //PUNTO GENERAL
                    else
                    {
                        int l_int_ValorEspacioenBlanco = lbl_GPS_Zoom.Text.LastIndexOf(' ');
                        int l_int_Valor_Zoom = int.Parse(lbl_GPS_Zoom.Text.Substring(0, l_int_ValorEspacioenBlanco));

                        //PONGO PUNTO AL NORMAL
                        Size l_sze_Tamaño = new Size(1, 1);
                        l_sze_Tamaño = RedimensionarChincheta(l_int_Valor_Zoom, false);
                        Bitmap l_bpm_Bitmap = new Bitmap(Imagenes.G_IMG_PUNTOMAPA, l_sze_Tamaño);

                        // Converts the control-relative pixel into a map coordinate at the current
                        // view.
                        l_gmg_Marcador = new GMarkerGoogle(gmc_GPS_Situacion.FromLocalToLatLng(_int_X, _int_Y), l_bpm_Bitmap);
                        // The user point takes its tooltip from model 0, if there is one.
                        l_gmg_Marcador.ToolTipText = (g_lst_DatosMapa_Modelo != null && g_lst_DatosMapa_Modelo.Count > 0 && g_lst_DatosMapa_Modelo[0].TextoToolTip != null) ? g_lst_DatosMapa_Modelo[0].TextoToolTip : "";
                        //SI NO ES NULO
                        if(l_gmg_Marcador.ToolTip != null)
                        {
                            l_gmg_Marcador.ToolTip.Font = new Font("Arial", 9, FontStyle.Regular);
                            l_gmg_Marcador.ToolTip.Format.Alignment = StringAlignment.Near;
                        }
                        l_gmg_Marcador.ToolTipMode = btn_VerToolTip.Tag.ToString().Equals("1") ? MarkerTooltipMode.Always : MarkerTooltipMode.OnMouseOver;
                        l_gmg_Marcador.Tag = g_lng_UltimoNumeroIdentificativo_Punto;

                        // An empty list gets a new model 0 carrying the current provider code, so
                        // the parent receives the new point.
                        if (g_lst_DatosMapa_Modelo.Count == 0)
                        {
                            g_lst_DatosMapa_Modelo.Add(new INTERNO_DatosMapa_Modelo { TipoProveedor = g_int_gps_TipoproveedorSeleccionado });
                        }
                        g_lst_DatosMapa_Modelo[0].Identificador = g_lng_UltimoNumeroIdentificativo_Punto;

                        // Replacing an existing marker: the old marker at index 0 goes, and the
                        // new one is placed at the dragged position or at the original position.
                        // The pixel passed in is therefore ignored here.
                        if (g_CapaSituacionPuntos.Markers.Count > 0)
                        {
                            if (g_bol_MuevoPuntero)
                            {
                                g_CapaSituacionPuntos.Markers.RemoveAt(0);
                                l_gmg_Marcador.Position = g_int_Posicion_AUX;
                                g_CapaSituacionPuntos.Markers.Add(l_gmg_Marcador);
                                g_lst_DatosMapa_Modelo[0].Posicion_Punto = l_gmg_Marcador.Position;
                            }
                            else
                            {
                                g_CapaSituacionPuntos.Markers.RemoveAt(0);
                                l_gmg_Marcador.Position = g_int_Posicion;
                                g_CapaSituacionPuntos.Markers.Add(l_gmg_Marcador);
                                g_lst_DatosMapa_Modelo[0].Posicion_Punto = l_gmg_Marcador.Position;
                            }
                        }
                        else
                        {
                            // First placement: the converted position is recorded both in model 0
                            // and in g_int_Posicion for later redraws.
                            g_lst_DatosMapa_Modelo[0].Posicion_Punto = l_gmg_Marcador.Position;
                            g_int_Posicion = l_gmg_Marcador.Position;
                            g_CapaSituacionPuntos.Markers.Add(l_gmg_Marcador);
                        }
                        // From now on, zoom changes redraw this point.
                        g_bol_puntoPuesto = true;
                    }
                    // Reached only when the add completed without an exception, so identifiers
                    // stay unique per drawn marker.
                    g_lng_UltimoNumeroIdentificativo_Punto++;
                }
            }
            catch(Exception _exc_ERror)
            {
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/AgregarPunto");
                l_mdl_ValorDevuelto.TodoCorrecto = false;
                l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_ERROR_AGREGARPUNTO();
            }
            return l_mdl_ValorDevuelto;
        }

        /// <summary>
        /// Maps the zoom percentage to a square pin size in bands of ten. The bands are below 16,
        /// then 16 to 25, and so on up to 86 to 95, and 96 or more. Coloured pins are drawn
        /// slightly larger than plain ones in every band.
        /// </summary>
        private Size RedimensionarChincheta(int _int_Valor_Zoom, bool _bol_EsDeColor)
        {
            Size l_sze_Tamaño = new Size(1, 1);

            //ICONO DE COLOR
            if (_bol_EsDeColor)
            {
                if (_int_Valor_Zoom < 16)
                {
                    l_sze_Tamaño = new Size(17, 17);
                }
                else if (_int_Valor_Zoom < 26 && _int_Valor_Zoom > 15)
                {
                    l_sze_Tamaño = new Size(22, 22);
                }
                else if (_int_Valor_Zoom < 36 && _int_Valor_Zoom > 25)
                {
                    l_sze_Tamaño = new Size(26, 26);
                }
                else if (_int_Valor_Zoom < 46 && _int_Valor_Zoom > 35)
                {
                    l_sze_Tamaño = new Size(29, 29);
                }
                else if (_int_Valor_Zoom < 56 && _int_Valor_Zoom > 45)
                {
                    l_sze_Tamaño = new Size(31, 31);
                }
                else if (_int_Valor_Zoom < 66 && _int_Valor_Zoom > 55)
                {
                    l_sze_Tamaño = new Size(33, 33);
                }
                else if (_int_Valor_Zoom < 76 && _int_Valor_Zoom > 65)
                {
                    l_sze_Tamaño = new Size(36, 36);
                }
                else if (_int_Valor_Zoom < 86 && _int_Valor_Zoom > 75)
                {
                    l_sze_Tamaño = new Size(39, 39);
                }
                else if (_int_Valor_Zoom < 96 && _int_Valor_Zoom > 85)
                {
                    l_sze_Tamaño = new Size(43, 43);
                }
                else
                {
                    l_sze_Tamaño = new Size(46, 46);
                }
            }//ICONO NORMAL
            else
            {
                if (_int_Valor_Zoom < 16)
                {
                    l_sze_Tamaño = new Size(13, 13);
                }
                else if (_int_Valor_Zoom < 26 && _int_Valor_Zoom > 15)
                {
                    l_sze_Tamaño = new Size(18, 18);
                }
                else if (_int_Valor_Zoom < 36 && _int_Valor_Zoom > 25)
                {
                    l_sze_Tamaño = new Size(22, 22);
                }
                else if (_int_Valor_Zoom < 46 && _int_Valor_Zoom > 35)
                {
                    l_sze_Tamaño = new Size(25, 25);
                }
                else if (_int_Valor_Zoom < 56 && _int_Valor_Zoom > 45)
                {
                    l_sze_Tamaño = new Size(28, 28);
                }
                else if (_int_Valor_Zoom < 66 && _int_Valor_Zoom > 55)
                {
                    l_sze_Tamaño = new Size(31, 31);
                }
                else if (_int_Valor_Zoom < 76 && _int_Valor_Zoom > 65)
                {
                    l_sze_Tamaño = new Size(34, 34);
                }
                else if (_int_Valor_Zoom < 86 && _int_Valor_Zoom > 75)
                {
                    l_sze_Tamaño = new Size(37, 37);
                }
                else if (_int_Valor_Zoom < 96 && _int_Valor_Zoom > 85)
                {
                    l_sze_Tamaño = new Size(41, 41);
                }
                else
                {
                    l_sze_Tamaño = new Size(44, 44);
                }
            }

            return l_sze_Tamaño;
        }

        /// <summary>
        /// Removes the marker and stops zoom redraws of the user point. Models at the same position
        /// keep their place in the list but get empty point and view positions, so ActualizarMapa
        /// skips them afterwards.
        /// </summary>
        private void BorrarPunto(GMapMarker _gmm_PuntoaBorrar)
        {
            g_CapaSituacionPuntos.Markers.Remove(_gmm_PuntoaBorrar);
            g_bol_puntoPuesto = false;

            //Actualizar LISTA
            for (int iContador = 0; iContador < g_lst_DatosMapa_Modelo.Count; iContador++)
            {
                if (g_lst_DatosMapa_Modelo[iContador].Posicion_Punto.Equals(_gmm_PuntoaBorrar.Position))
                {
                    g_lst_DatosMapa_Modelo[iContador].Posicion_Punto = new PointLatLng();
                    g_lst_DatosMapa_Modelo[iContador].Posicion_Mapa = new PointLatLng();
                }
            }
        }

        /// <summary>
        /// Clears the markers and empties the list. The parent holding the same list object sees it
        /// become empty.
        /// </summary>
        public void BorrarTodosPunto(){

            try
            {
                g_CapaSituacionPuntos.Markers.Clear();
                g_bol_puntoPuesto = false;
                g_lst_DatosMapa_Modelo.Clear();
            }
            catch (Exception _exc_ERror)
            {
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/BorrarTodosPunto");
            }
        }

        #endregion

        #region POSICIONAR POR DIRECCION

        /// <summary>
        /// Rejects blank text with a validation message. Otherwise it starts the lookup on a
        /// BackgroundWorker and blocks on the modal wait form. The coordinates are applied by the
        /// completion handler, not by this method's return value.
        /// </summary>
        private INTERNO_ValorDevuelto_Modelo PosicionarMapa_PorDireccion(string _str_TextoaBuscar)
        {
            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = new INTERNO_ValorDevuelto_Modelo();
            l_mdl_ValorDevuelto.TodoCorrecto = true;
            try
            {
                if (_str_TextoaBuscar.Trim().Length == 0)
                {
                    l_mdl_ValorDevuelto.TodoCorrecto = false;
                    l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_VALIDACIONES_TEXTOABUSCAR();
                }
                else
                {
                    //PINTA PANTALLA ESPERANDO
                    g_frm_PE_Esperando = new PE_Esperando();

                    // INSTANCIAR TANTO BW PARA LLAMAR AL METODO
                    BackgroundWorker _bgw_TareaAsincrona = new BackgroundWorker();
                    _bgw_TareaAsincrona.DoWork += new DoWorkEventHandler(TareaAsincrona_BuscarPosicionPorDireccion_DoWork);
                    _bgw_TareaAsincrona.RunWorkerCompleted += new RunWorkerCompletedEventHandler(TareaAsincrona_BuscarPosicionPorDireccion_Completed);

                    // INICIAR TAREA ASINCRONA Y PASAR LOS DATOS A LA MISMA
                    _bgw_TareaAsincrona.RunWorkerAsync(_str_TextoaBuscar);
                    // ShowDialog runs a message loop on the UI thread. RunWorkerCompleted is
                    // delivered through that loop, and it closes the form, which lets this call
                    // return.
                    g_frm_PE_Esperando.ShowDialog();
                }
            }
            catch(Exception _exc_ERror)
            {
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/PosicionarMapa_PorDireccion");
                l_mdl_ValorDevuelto.TodoCorrecto = false;
                l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_ERROR_POSICIONARMAPA();
            }
            return l_mdl_ValorDevuelto;
        }

        /// <summary>
        /// Runs on a worker thread, so it touches no controls. It always sets e.Result to
        /// "latitude|longitude", with both parts empty when nothing is found or the request fails.
        /// </summary>
        private void TareaAsincrona_BuscarPosicionPorDireccion_DoWork(object sender, DoWorkEventArgs e)
        {
            string l_str_Latitud = "";
            string l_str_Longitud = "";
            try
            {
                //  OBTENER PARAMETRO QUE LE PASAMOS A LA TAREA ASINCRONA
                string l_str_TextoaBuscar = (string)e.Argument;

                // HACEMOS LLAMADA A WS
                HttpWebRequest l_hwr_ClienteWS = (HttpWebRequest)WebRequest.Create(string.Format(Variables.G_STR_MAPAS_DIRECCIONGEOLOCALIZACION, l_str_TextoaBuscar, Variables.G_STR_MAPAS_APKEYGOOGLE));
                l_hwr_ClienteWS.ContentType = "application/json; charset=utf-8";
                l_hwr_ClienteWS.Accept = "application/json, text/javascript, */*";
                // The timeout is 10,000 ms, so a slow service fails after 10 seconds and yields an
                // empty result.
                l_hwr_ClienteWS.Timeout = 10000;
                l_hwr_ClienteWS.Method = "GET";

                // HACEMOS EL PARSEO DE LA RESPUESTA PARA CONVERTIR EL JAVASCRIPT EN CODIGO CSHARP
                WebResponse l_wbr_ClienteWSResponse = l_hwr_ClienteWS.GetResponse();
                Stream l_stm_RespuestaWS = l_wbr_ClienteWSResponse.GetResponseStream();
                using (StreamReader l_srd_Reader = new StreamReader(l_stm_RespuestaWS))
                {
                    if (l_srd_Reader != null)
                    {
                        string l_str_Sreader = "";
                        // Lines are joined without separators, which leaves JSON content intact.
                        while (!l_srd_Reader.EndOfStream)
                        {
                            l_str_Sreader = l_str_Sreader + l_srd_Reader.ReadLine();
                        }

                        // The JSON decodes into nested Hashtable and ArrayList objects. The path
                        // followed is results[i].geometry.location, and the first result that has
                        // both lat and lng is taken.
                        Hashtable l_has_Respuesta = (Hashtable)Parsear_Json.JsonDecode(l_str_Sreader);
                        if (l_has_Respuesta != null && l_has_Respuesta.ContainsKey("results"))
                        {
                            ArrayList l_arr_Respuesta = (ArrayList)l_has_Respuesta["results"];
                            if (l_arr_Respuesta != null && l_arr_Respuesta.Count > 0)
                            {
                                foreach (Hashtable l_has_General in l_arr_Respuesta)
                                {
                                    if (l_has_General != null && l_has_General.ContainsKey("geometry"))
                                    {
                                        Hashtable l_has_Geometria = (Hashtable)l_has_General["geometry"];
                                        if (l_has_Geometria != null && l_has_Geometria.ContainsKey("location"))
                                        {
                                            Hashtable l_has_Propiedades = (Hashtable)l_has_Geometria["location"];
                                            if (l_has_Propiedades != null && l_has_Propiedades.ContainsKey("lat") && l_has_Propiedades.ContainsKey("lng"))
                                            {
                                                l_str_Latitud = l_has_Propiedades["lat"].ToString();
                                                l_str_Longitud = l_has_Propiedades["lng"].ToString();
                                                break;
                                            }
                                        }
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception _exc_ERror)
            {
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/TareaAsincrona_BuscarPosicionPorDireccion_DoWork");
            }
            finally
            {
                //  PASAMOS EL PARAMETRO DE VUELTA AL UI THREAD 
                e.Result = l_str_Latitud + "|" + l_str_Longitud;
            }
        }

        /// <summary>
        /// The wait form is closed before the result is parsed, so the modal ShowDialog returns
        /// even if parsing fails.
        /// </summary>
        private void TareaAsincrona_BuscarPosicionPorDireccion_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            if (g_frm_PE_Esperando != null)
            {
                g_frm_PE_Esperando.Close();
                g_frm_PE_Esperando = null;
            }
            try
            {
                string l_str_Valores = e.Result.ToString();
                // "|" has a length of 1, so a lookup with no coordinates falls into the branch
                // that clears the boxes.
                if (l_str_Valores.Trim().Length > 1)
                {
                    string[] l_str_PartirValores = l_str_Valores.Split('|');
                    // The text boxes are filled before the call below because
                    // PosicionarMapa_PorLatitudLongitud validates the boxes, not its arguments.
                    txt_GPS_Latitud.Text = l_str_PartirValores[0];
                    txt_GPS_Longitud.Text = l_str_PartirValores[1];

                    PosicionarMapa_PorLatitudLongitud(l_str_PartirValores[0], l_str_PartirValores[1]);
                }
                else
                {
                    txt_GPS_Latitud.Text = "";
                    txt_GPS_Longitud.Text = "";
                }
            }
            catch(Exception _exc_ERror)
            {
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/TareaAsincrona_BuscarPosicionPorDireccion_Completed");
            }
        }

        #endregion

        #region POSICIONAR POR LATITUD LONGITUD

        /// <summary>
        /// Checks that both coordinate boxes are non-blank, then centres the map on the parsed
        /// arguments and fills the description label. Text that double.Parse cannot read is
        /// reported through the error message.
        /// </summary>
        private INTERNO_ValorDevuelto_Modelo PosicionarMapa_PorLatitudLongitud(string _str_Latitud, string _str_Longitud)
        {
            INTERNO_ValorDevuelto_Modelo l_mdl_ValorDevuelto = new INTERNO_ValorDevuelto_Modelo();
            l_mdl_ValorDevuelto.TodoCorrecto = true;
            try
            {
                //COMPRUEBA SI TIENE LATITUD Y LONGITUD
                if (txt_GPS_Latitud.Text.Trim().Length == 0 || txt_GPS_Longitud.Text.Trim().Length == 0)
                {
                    l_mdl_ValorDevuelto.TodoCorrecto = false;
                    l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_VALIDACIONES_LATITUDLONGITUDVACIOS();
                }
                
                if (l_mdl_ValorDevuelto.TodoCorrecto)
                {
                    //ASIGNA POSICION MAPA
                    gmc_GPS_Situacion.Position = new PointLatLng(double.Parse(_str_Latitud), double.Parse(_str_Longitud));

                    //POSICION EN UNA DESCRIPCION
                    lbl_GPS_DestinoBuscado.Text = "";

                    var l_lst_Placemark = new List<Placemark>();
                    // Reverse geocoding through GMap.NET's Google provider. The first placemark
                    // with a postal code supplies the description, and if none has one, the label
                    // stays empty.
                    GeoCoderStatusCode l_gcs_GeoCoderStatusCode = GMapProviders.GoogleMap.GetPlacemarks(gmc_GPS_Situacion.Position, out l_lst_Placemark);
                    if (l_gcs_GeoCoderStatusCode == GeoCoderStatusCode.G_GEO_SUCCESS && l_lst_Placemark != null)
                    {
                        foreach (Placemark _plm_Placemark in l_lst_Placemark)
                        {
                            if (!string.IsNullOrEmpty(_plm_Placemark.PostalCodeNumber))
                            {
                                lbl_GPS_DestinoBuscado.Text = _plm_Placemark.PostalCodeNumber + " " + _plm_Placemark.LocalityName + " " + _plm_Placemark.DistrictName + " " + _plm_Placemark.AdministrativeAreaName + " " + _plm_Placemark.CountryName;
                                break;
                            }
                        }
                    }
                }
            }
            catch(Exception _exc_ERror)
            {
                Control_Errores.Errores_Log("", _exc_ERror, "CTU_Mapa/PosicionarMapa_PorLatitudLongitud");
                l_mdl_ValorDevuelto.TodoCorrecto = false;
                l_mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_MAPA_ERROR_POSICIONARMAPA();
            }

            return l_mdl_ValorDevuelto;
        }

        #endregion

        #endregion

        #region COMPONENTES

        /// <summary>
        /// Container for designer components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lbl_GPS_DestinoBuscado;
        private System.Windows.Forms.Label lbl_GPS_Zoom;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Button btn_GPS_Normal;
        private System.Windows.Forms.Button btn_GPS_Satelite;
        private System.Windows.Forms.Button btn_GPS_Hibrido;
        private System.Windows.Forms.Button btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.VScrollBar vssb_GPS_Zoom;
        private GMap.NET.WindowsForms.GMapControl gmc_GPS_Situacion;
        private System.Windows.Forms.Button btn_VerToolTip;
        private System.Windows.Forms.Label label1;
        private Selsaro_TextBox txt_GPS_Latitud;
        private Selsaro_TextBox txt_GPS_Longitud;
        private Selsaro_TextBox txt_GPS_Buscar;
        private Selsaro_Button btn_Add_Punto;
        private Selsaro_Button btn_GPS_VerPantallaCompleta;

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base class release
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout and wires the map's marker, drag, zoom and mouse events to the
        /// handlers above. Both coordinate boxes share one KeyPress filter through the
        /// Selsaro_TextBox event.
        /// </summary>
        private void InitializeComponent()
        {
            this.lbl_GPS_DestinoBuscado = new System.Windows.Forms.Label();
            this.lbl_GPS_Zoom = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btn_GPS_Normal = new System.Windows.Forms.Button();
            this.btn_GPS_Satelite = new System.Windows.Forms.Button();
            this.btn_GPS_Hibrido = new System.Windows.Forms.Button();
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion = new System.Windows.Forms.Button();
            this.label8 = new System.Windows.Forms.Label();
            this.vssb_GPS_Zoom = new System.Windows.Forms.VScrollBar();
            this.btn_VerToolTip = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_GPS_VerPantallaCompleta = new Selsaro_Button();
            this.btn_Add_Punto = new Selsaro_Button();
            this.txt_GPS_Buscar = new Selsaro_TextBox();
            this.txt_GPS_Longitud = new Selsaro_TextBox();
            this.txt_GPS_Latitud = new Selsaro_TextBox();
            this.gmc_GPS_Situacion = new GMap.NET.WindowsForms.GMapControl();
            this.SuspendLayout();
            // 
            // lbl_GPS_DestinoBuscado
            // 
            this.lbl_GPS_DestinoBuscado.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_GPS_DestinoBuscado.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_GPS_DestinoBuscado.ForeColor = System.Drawing.Color.Black;
            this.lbl_GPS_DestinoBuscado.Location = new System.Drawing.Point(3, 428);
            this.lbl_GPS_DestinoBuscado.Name = "lbl_GPS_DestinoBuscado";
            this.lbl_GPS_DestinoBuscado.Size = new System.Drawing.Size(704, 18);
            this.lbl_GPS_DestinoBuscado.TabIndex = 108;
            this.lbl_GPS_DestinoBuscado.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbl_GPS_Zoom
            // 
            this.lbl_GPS_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lbl_GPS_Zoom.AutoSize = true;
            this.lbl_GPS_Zoom.BackColor = System.Drawing.Color.White;
            this.lbl_GPS_Zoom.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl_GPS_Zoom.ForeColor = System.Drawing.Color.Black;
            this.lbl_GPS_Zoom.Location = new System.Drawing.Point(665, 408);
            this.lbl_GPS_Zoom.Name = "lbl_GPS_Zoom";
            this.lbl_GPS_Zoom.Size = new System.Drawing.Size(13, 14);
            this.lbl_GPS_Zoom.TabIndex = 107;
            this.lbl_GPS_Zoom.Text = "0";
            // 
            // label24
            // 
            this.label24.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.White;
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(626, 408);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(38, 14);
            this.label24.TabIndex = 106;
            this.label24.Text = "ZOOM";
            // 
            // btn_GPS_Normal
            // 
            this.btn_GPS_Normal.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_GPS_Normal.BackColor = System.Drawing.Color.Black;
            this.btn_GPS_Normal.FlatAppearance.BorderSize = 0;
            this.btn_GPS_Normal.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GPS_Normal.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GPS_Normal.ForeColor = System.Drawing.Color.White;
            this.btn_GPS_Normal.Location = new System.Drawing.Point(517, 4);
            this.btn_GPS_Normal.Name = "btn_GPS_Normal";
            this.btn_GPS_Normal.Size = new System.Drawing.Size(58, 21);
            this.btn_GPS_Normal.TabIndex = 105;
            this.btn_GPS_Normal.TabStop = false;
            this.btn_GPS_Normal.Text = "Normal";
            this.btn_GPS_Normal.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GPS_Normal.UseVisualStyleBackColor = false;
            this.btn_GPS_Normal.Click += new System.EventHandler(this.btn_GPS_Normal_Click);
            // 
            // btn_GPS_Satelite
            // 
            this.btn_GPS_Satelite.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_GPS_Satelite.BackColor = System.Drawing.Color.Black;
            this.btn_GPS_Satelite.FlatAppearance.BorderSize = 0;
            this.btn_GPS_Satelite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GPS_Satelite.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GPS_Satelite.ForeColor = System.Drawing.Color.White;
            this.btn_GPS_Satelite.Location = new System.Drawing.Point(581, 4);
            this.btn_GPS_Satelite.Name = "btn_GPS_Satelite";
            this.btn_GPS_Satelite.Size = new System.Drawing.Size(58, 21);
            this.btn_GPS_Satelite.TabIndex = 104;
            this.btn_GPS_Satelite.TabStop = false;
            this.btn_GPS_Satelite.Text = "Satélite";
            this.btn_GPS_Satelite.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GPS_Satelite.UseVisualStyleBackColor = false;
            this.btn_GPS_Satelite.Click += new System.EventHandler(this.btn_GPS_Satelite_Click);
            // 
            // btn_GPS_Hibrido
            // 
            this.btn_GPS_Hibrido.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_GPS_Hibrido.BackColor = System.Drawing.Color.Black;
            this.btn_GPS_Hibrido.FlatAppearance.BorderSize = 0;
            this.btn_GPS_Hibrido.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GPS_Hibrido.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GPS_Hibrido.ForeColor = System.Drawing.Color.White;
            this.btn_GPS_Hibrido.Location = new System.Drawing.Point(645, 4);
            this.btn_GPS_Hibrido.Name = "btn_GPS_Hibrido";
            this.btn_GPS_Hibrido.Size = new System.Drawing.Size(58, 21);
            this.btn_GPS_Hibrido.TabIndex = 103;
            this.btn_GPS_Hibrido.TabStop = false;
            this.btn_GPS_Hibrido.Text = "Híbrido";
            this.btn_GPS_Hibrido.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GPS_Hibrido.UseVisualStyleBackColor = false;
            this.btn_GPS_Hibrido.Click += new System.EventHandler(this.btn_GPS_Hibrido_Click);
            // 
            // btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong
            // 
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.BackColor = System.Drawing.Color.Gray;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.FlatAppearance.BorderSize = 0;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.ForeColor = System.Drawing.Color.White;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Location = new System.Drawing.Point(660, 447);
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Name = "btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong";
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Size = new System.Drawing.Size(68, 21);
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.TabIndex = 102;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.TabStop = false;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Text = "Aproximar";
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.UseVisualStyleBackColor = false;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong.Click += new System.EventHandler(this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong_Click);
            // 
            // label11
            // 
            this.label11.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(15, 478);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(46, 15);
            this.label11.TabIndex = 101;
            this.label11.Text = "Buscar";
            // 
            // btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion
            // 
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.BackColor = System.Drawing.Color.Gray;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.FlatAppearance.BorderSize = 0;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.ForeColor = System.Drawing.Color.White;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Location = new System.Drawing.Point(660, 474);
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Name = "btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion";
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Size = new System.Drawing.Size(68, 21);
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.TabIndex = 100;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.TabStop = false;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Text = "Aproximar";
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.UseVisualStyleBackColor = false;
            this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion.Click += new System.EventHandler(this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion_Click);
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.ForeColor = System.Drawing.Color.DarkRed;
            this.label8.Location = new System.Drawing.Point(336, 453);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(109, 15);
            this.label8.TabIndex = 95;
            this.label8.Text = "Latitud/Longitud: ";
            // 
            // vssb_GPS_Zoom
            // 
            this.vssb_GPS_Zoom.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Right)));
            this.vssb_GPS_Zoom.Location = new System.Drawing.Point(710, 1);
            this.vssb_GPS_Zoom.Maximum = 26;
            this.vssb_GPS_Zoom.Minimum = 1;
            this.vssb_GPS_Zoom.Name = "vssb_GPS_Zoom";
            this.vssb_GPS_Zoom.Size = new System.Drawing.Size(19, 424);
            this.vssb_GPS_Zoom.TabIndex = 94;
            this.vssb_GPS_Zoom.Value = 1;
            this.vssb_GPS_Zoom.Scroll += new System.Windows.Forms.ScrollEventHandler(this.vssb_GPS_Zoom_Scroll);
            // 
            // btn_VerToolTip
            // 
            this.btn_VerToolTip.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_VerToolTip.BackColor = System.Drawing.Color.Black;
            this.btn_VerToolTip.FlatAppearance.BorderSize = 0;
            this.btn_VerToolTip.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_VerToolTip.Font = new System.Drawing.Font("Corbel", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_VerToolTip.ForeColor = System.Drawing.Color.White;
            this.btn_VerToolTip.Location = new System.Drawing.Point(4, 400);
            this.btn_VerToolTip.Name = "btn_VerToolTip";
            this.btn_VerToolTip.Size = new System.Drawing.Size(107, 21);
            this.btn_VerToolTip.TabIndex = 110;
            this.btn_VerToolTip.TabStop = false;
            this.btn_VerToolTip.Tag = "0";
            this.btn_VerToolTip.Text = "Ver Información";
            this.btn_VerToolTip.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_VerToolTip.UseVisualStyleBackColor = false;
            this.btn_VerToolTip.Click += new System.EventHandler(this.btn_VerToolTip_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Corbel", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.DarkRed;
            this.label1.Location = new System.Drawing.Point(545, 454);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(11, 15);
            this.label1.TabIndex = 111;
            this.label1.Text = "/";
            // 
            // btn_GPS_VerPantallaCompleta
            // 
            this.btn_GPS_VerPantallaCompleta.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_GPS_VerPantallaCompleta.Selsaro_Button_Bloqueable = true;
            this.btn_GPS_VerPantallaCompleta.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.MAPA_PANTALLACOMPLETA;
            this.btn_GPS_VerPantallaCompleta.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_GPS_VerPantallaCompleta.Selsaro_Button_ReadOnly = false;
            this.btn_GPS_VerPantallaCompleta.Selsaro_Button_ToolTip = "";
            this.btn_GPS_VerPantallaCompleta.FlatAppearance.BorderSize = 0;
            this.btn_GPS_VerPantallaCompleta.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_GPS_VerPantallaCompleta.Location = new System.Drawing.Point(97, 4);
            this.btn_GPS_VerPantallaCompleta.Name = "btn_GPS_VerPantallaCompleta";
            this.btn_GPS_VerPantallaCompleta.Size = new System.Drawing.Size(41, 41);
            this.btn_GPS_VerPantallaCompleta.TabIndex = 116;
            this.btn_GPS_VerPantallaCompleta.TabStop = false;
            this.btn_GPS_VerPantallaCompleta.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_GPS_VerPantallaCompleta.UseVisualStyleBackColor = true;
            this.btn_GPS_VerPantallaCompleta.Visible = false;
            // 
            // btn_Add_Punto
            // 
            this.btn_Add_Punto.BackColor = System.Drawing.Color.Transparent;
            this.btn_Add_Punto.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btn_Add_Punto.Selsaro_Button_Bloqueable = true;
            this.btn_Add_Punto.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.MAPA_AGREGARPUNTO;
            this.btn_Add_Punto.Selsaro_Button_Permitir_CambioFuenteAutomatico = true;
            this.btn_Add_Punto.Selsaro_Button_ReadOnly = false;
            this.btn_Add_Punto.Selsaro_Button_ToolTip = "";
            this.btn_Add_Punto.FlatAppearance.BorderSize = 0;
            this.btn_Add_Punto.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btn_Add_Punto.Location = new System.Drawing.Point(6, 4);
            this.btn_Add_Punto.Name = "btn_Add_Punto";
            this.btn_Add_Punto.Size = new System.Drawing.Size(85, 65);
            this.btn_Add_Punto.TabIndex = 115;
            this.btn_Add_Punto.TabStop = false;
            this.btn_Add_Punto.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btn_Add_Punto.UseVisualStyleBackColor = false;
            this.btn_Add_Punto.Click += new System.EventHandler(this.btn_Add_Punto_Click);
            // 
            // txt_GPS_Buscar
            // 
            this.txt_GPS_Buscar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_GPS_Buscar.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.txt_GPS_Buscar.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.txt_GPS_Buscar.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txt_GPS_Buscar.Selsaro_TextBox_MaxLength = 250;
            this.txt_GPS_Buscar.Selsaro_TextBox_Multiline = false;
            this.txt_GPS_Buscar.Selsaro_TextBox_NoBloquear = true;
            this.txt_GPS_Buscar.Selsaro_TextBox_Obligatorio = false;
            this.txt_GPS_Buscar.Selsaro_TextBox_PasswordChar = '\0';
            this.txt_GPS_Buscar.Selsaro_TextBox_ReadOnly = false;
            this.txt_GPS_Buscar.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_GPS_Buscar.Selsaro_TextBox_SelectionStart = 0;
            this.txt_GPS_Buscar.Selsaro_TextBox_TabStop_Txt = true;
            this.txt_GPS_Buscar.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_GPS_Buscar.Selsaro_TextBox_Texto_Inicial = "";
            this.txt_GPS_Buscar.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.txt_GPS_Buscar.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.txt_GPS_Buscar.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.txt_GPS_Buscar.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.txt_GPS_Buscar.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_GPS_Buscar.Location = new System.Drawing.Point(67, 475);
            this.txt_GPS_Buscar.Name = "txt_GPS_Buscar";
            this.txt_GPS_Buscar.Padding = new System.Windows.Forms.Padding(2);
            this.txt_GPS_Buscar.Size = new System.Drawing.Size(587, 20);
            this.txt_GPS_Buscar.TabIndex = 113;
            // 
            // txt_GPS_Longitud
            // 
            this.txt_GPS_Longitud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_GPS_Longitud.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.txt_GPS_Longitud.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.txt_GPS_Longitud.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txt_GPS_Longitud.Selsaro_TextBox_MaxLength = 18;
            this.txt_GPS_Longitud.Selsaro_TextBox_Multiline = false;
            this.txt_GPS_Longitud.Selsaro_TextBox_NoBloquear = true;
            this.txt_GPS_Longitud.Selsaro_TextBox_Obligatorio = false;
            this.txt_GPS_Longitud.Selsaro_TextBox_PasswordChar = '\0';
            this.txt_GPS_Longitud.Selsaro_TextBox_ReadOnly = false;
            this.txt_GPS_Longitud.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_GPS_Longitud.Selsaro_TextBox_SelectionStart = 0;
            this.txt_GPS_Longitud.Selsaro_TextBox_TabStop_Txt = true;
            this.txt_GPS_Longitud.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_GPS_Longitud.Selsaro_TextBox_Texto_Inicial = "";
            this.txt_GPS_Longitud.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.txt_GPS_Longitud.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.txt_GPS_Longitud.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.txt_GPS_Longitud.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.txt_GPS_Longitud.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_GPS_Longitud.Location = new System.Drawing.Point(559, 450);
            this.txt_GPS_Longitud.Name = "txt_GPS_Longitud";
            this.txt_GPS_Longitud.Padding = new System.Windows.Forms.Padding(2);
            this.txt_GPS_Longitud.Size = new System.Drawing.Size(95, 20);
            this.txt_GPS_Longitud.TabIndex = 113;
            this.txt_GPS_Longitud.Selsaro_TextBox_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_GPS_LatitudLongitud_KeyPress);
            // 
            // txt_GPS_Latitud
            // 
            this.txt_GPS_Latitud.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.txt_GPS_Latitud.Selsaro_TextBox_BordeColor_Foco = System.Drawing.Color.Red;
            this.txt_GPS_Latitud.Selsaro_TextBox_BordeColor_Normal = System.Drawing.Color.Black;
            this.txt_GPS_Latitud.Selsaro_TextBox_Fondo = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.txt_GPS_Latitud.Selsaro_TextBox_MaxLength = 18;
            this.txt_GPS_Latitud.Selsaro_TextBox_Multiline = false;
            this.txt_GPS_Latitud.Selsaro_TextBox_NoBloquear = true;
            this.txt_GPS_Latitud.Selsaro_TextBox_Obligatorio = false;
            this.txt_GPS_Latitud.Selsaro_TextBox_PasswordChar = '\0';
            this.txt_GPS_Latitud.Selsaro_TextBox_ReadOnly = false;
            this.txt_GPS_Latitud.Selsaro_TextBox_ScrollBars = System.Windows.Forms.ScrollBars.None;
            this.txt_GPS_Latitud.Selsaro_TextBox_SelectionStart = 0;
            this.txt_GPS_Latitud.Selsaro_TextBox_TabStop_Txt = true;
            this.txt_GPS_Latitud.Selsaro_TextBox_TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.txt_GPS_Latitud.Selsaro_TextBox_Texto_Inicial = "";
            this.txt_GPS_Latitud.Selsaro_TextBox_Tipo_Decimal_Decimales = 2;
            this.txt_GPS_Latitud.Selsaro_TextBox_Tipo_Decimal_Enteros = 9;
            this.txt_GPS_Latitud.Selsaro_TextBox_Tipos = Enumerados.G_ENUM_TEXTBOX_TIPODATO.TEXTO;
            this.txt_GPS_Latitud.Selsaro_TextBox_UseSystemPasswordChar = false;
            this.txt_GPS_Latitud.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txt_GPS_Latitud.Location = new System.Drawing.Point(444, 450);
            this.txt_GPS_Latitud.Name = "txt_GPS_Latitud";
            this.txt_GPS_Latitud.Padding = new System.Windows.Forms.Padding(2);
            this.txt_GPS_Latitud.Size = new System.Drawing.Size(95, 20);
            this.txt_GPS_Latitud.TabIndex = 112;
            this.txt_GPS_Latitud.Selsaro_TextBox_Evento_KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txt_GPS_LatitudLongitud_KeyPress);
            // 
            // gmc_GPS_Situacion
            // 
            this.gmc_GPS_Situacion.AllowDrop = true;
            this.gmc_GPS_Situacion.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.gmc_GPS_Situacion.AutoScroll = true;
            this.gmc_GPS_Situacion.BackColor = System.Drawing.Color.White;
            this.gmc_GPS_Situacion.Bearing = 0F;
            this.gmc_GPS_Situacion.CanDragMap = true;
            this.gmc_GPS_Situacion.EmptyTileColor = System.Drawing.Color.Yellow;
            this.gmc_GPS_Situacion.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gmc_GPS_Situacion.GrayScaleMode = true;
            this.gmc_GPS_Situacion.HelperLineOption = GMap.NET.WindowsForms.HelperLineOptions.DontShow;
            this.gmc_GPS_Situacion.LevelsKeepInMemmory = 5;
            this.gmc_GPS_Situacion.Location = new System.Drawing.Point(1, 1);
            this.gmc_GPS_Situacion.MarkersEnabled = true;
            this.gmc_GPS_Situacion.MaxZoom = 17;
            this.gmc_GPS_Situacion.MinZoom = 1;
            this.gmc_GPS_Situacion.MouseWheelZoomType = GMap.NET.MouseWheelZoomType.MousePositionAndCenter;
            this.gmc_GPS_Situacion.Name = "gmc_GPS_Situacion";
            this.gmc_GPS_Situacion.NegativeMode = false;
            this.gmc_GPS_Situacion.PolygonsEnabled = false;
            this.gmc_GPS_Situacion.RetryLoadTile = 0;
            this.gmc_GPS_Situacion.RoutesEnabled = false;
            this.gmc_GPS_Situacion.ScaleMode = GMap.NET.WindowsForms.ScaleModes.Integer;
            this.gmc_GPS_Situacion.SelectedAreaFillColor = System.Drawing.Color.FromArgb(((int)(((byte)(33)))), ((int)(((byte)(65)))), ((int)(((byte)(105)))), ((int)(((byte)(225)))));
            this.gmc_GPS_Situacion.ShowTileGridLines = false;
            this.gmc_GPS_Situacion.Size = new System.Drawing.Size(706, 424);
            this.gmc_GPS_Situacion.TabIndex = 93;
            this.gmc_GPS_Situacion.Zoom = 0D;
            this.gmc_GPS_Situacion.OnMarkerClick += new GMap.NET.WindowsForms.MarkerClick(this.gmc_GPS_Situacion_OnMarkerClick);
            this.gmc_GPS_Situacion.OnMarkerEnter += new GMap.NET.WindowsForms.MarkerEnter(this.gmc_GPS_Situacion_OnMarkerEnter);
            this.gmc_GPS_Situacion.OnMarkerLeave += new GMap.NET.WindowsForms.MarkerLeave(this.gmc_GPS_Situacion_OnMarkerLeave);
            this.gmc_GPS_Situacion.OnMapDrag += new GMap.NET.MapDrag(this.gmc_GPS_Situacion_OnMapDrag);
            this.gmc_GPS_Situacion.OnMapZoomChanged += new GMap.NET.MapZoomChanged(this.gmc_GPS_Situacion_OnMapZoomChanged);
            this.gmc_GPS_Situacion.MouseClick += new System.Windows.Forms.MouseEventHandler(this.gmc_GPS_Situacion_MouseClick);
            this.gmc_GPS_Situacion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gmc_GPS_Situacion_MouseDown);
            this.gmc_GPS_Situacion.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gmc_GPS_Situacion_MouseMove);
            this.gmc_GPS_Situacion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gmc_GPS_Situacion_MouseUp);
            // 
            // CTU_Mapa
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.Controls.Add(this.btn_GPS_VerPantallaCompleta);
            this.Controls.Add(this.btn_Add_Punto);
            this.Controls.Add(this.txt_GPS_Buscar);
            this.Controls.Add(this.txt_GPS_Longitud);
            this.Controls.Add(this.txt_GPS_Latitud);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btn_VerToolTip);
            this.Controls.Add(this.lbl_GPS_DestinoBuscado);
            this.Controls.Add(this.lbl_GPS_Zoom);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.btn_GPS_Normal);
            this.Controls.Add(this.btn_GPS_Satelite);
            this.Controls.Add(this.btn_GPS_Hibrido);
            this.Controls.Add(this.btn_PS_Instalaciones_GPS_PosicionarMapa_LatLong);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.btn_PS_Instalaciones_GPS_PosicionarMapa_Descripcion);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.vssb_GPS_Zoom);
            this.Controls.Add(this.gmc_GPS_Situacion);
            this.Name = "CTU_Mapa";
            this.Size = new System.Drawing.Size(730, 499);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
