// Stand-in for the GMap.NET Windows Forms control (namespace GMap.NET.WindowsForms): a plain
// panel instead of the tile renderer, with real Web Mercator arithmetic for position, zoom,
// markers and the conversion between pixels and latitude/longitude.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GMap.NET.MapProviders;

namespace GMap.NET.WindowsForms
{
    public delegate void MarkerClick(GMapMarker item, MouseEventArgs e);

    public delegate void MarkerEnter(GMapMarker item);

    public delegate void MarkerLeave(GMapMarker item);

    public enum HelperLineOptions { DontShow, ShowAlways, ShowOnModifierKey }

    public enum ScaleModes { Integer, Fractional }

    public enum MarkerTooltipMode { OnMouseOver, Never, Always }

    public class GMapToolTip
    {
        public Font Font { get; set; } = SystemFonts.DefaultFont;
        public StringFormat Format { get; } = new StringFormat();
    }

    public class GMapMarker
    {
        public GMapMarker(PointLatLng pos)
        {
            Position = pos;
        }

        public PointLatLng Position { get; set; }
        public object Tag { get; set; }
        public string ToolTipText { get; set; }
        public GMapToolTip ToolTip { get; set; } = new GMapToolTip();
        public MarkerTooltipMode ToolTipMode { get; set; } = MarkerTooltipMode.OnMouseOver;
        public Size Size { get; set; }
        public Point Offset { get; set; }
        public Bitmap Imagen { get; protected set; }
    }

    public class GMapOverlay
    {
        public GMapOverlay(string id)
        {
            Id = id;
        }

        public string Id { get; }
        public ObservableCollection<GMapMarker> Markers { get; } = new ObservableCollection<GMapMarker>();
    }

    public class GMapControl : UserControl
    {
        private const double g_dbl_Tesela = 256;
        private double g_dbl_Zoom;
        private PointLatLng g_pll_Posicion = new PointLatLng(0, 0);
        private GMapMarker g_gmm_Encima;
        private Point? g_pnt_Arrastre;

        public event MarkerClick OnMarkerClick;
        public event MarkerEnter OnMarkerEnter;
        public event MarkerLeave OnMarkerLeave;
        public event MapDrag OnMapDrag;
        public event MapZoomChanged OnMapZoomChanged;

        public ObservableCollection<GMapOverlay> Overlays { get; } = new ObservableCollection<GMapOverlay>();
        public GMapProvider MapProvider { get; set; } = GMapProviders.BingMap;
        public int MaxZoom { get; set; } = 17;
        public int MinZoom { get; set; } = 2;
        /// <summary>
        /// Bearing is only stored here: painting and the pixel conversions ignore it, while the
        /// library's control rotates the map by it.
        /// </summary>
        public float Bearing { get; set; }
        public bool CanDragMap { get; set; } = true;
        /// <summary>
        /// The left button drags the map by default here; the library's control defaults to the
        /// right button.
        /// </summary>
        public MouseButtons DragButton { get; set; } = MouseButtons.Left;
        /// <summary>
        /// EmptyTileColor and the display and tile options below it are only stored, except
        /// MarkersEnabled, MouseWheelZoomType and ScaleMode; the library's control applies them
        /// when it loads or draws the map.
        /// </summary>
        public Color EmptyTileColor { get; set; } = Color.Navy;
        public bool GrayScaleMode { get; set; }
        public HelperLineOptions HelperLineOption { get; set; }
        public int LevelsKeepInMemmory { get; set; }
        public bool MarkersEnabled { get; set; } = true;
        public MouseWheelZoomType MouseWheelZoomType { get; set; }
        public bool NegativeMode { get; set; }
        public bool PolygonsEnabled { get; set; }
        public int RetryLoadTile { get; set; }
        public bool RoutesEnabled { get; set; }
        public ScaleModes ScaleMode { get; set; }
        public Color SelectedAreaFillColor { get; set; }
        public bool ShowCenter { get; set; }
        public bool ShowTileGridLines { get; set; }

        /// <summary>Nivel de zoom, entre MinZoom y MaxZoom (entero con ScaleModes.Integer); avisa de cada cambio.</summary>
        public double Zoom
        {
            get { return g_dbl_Zoom; }
            set
            {
                double l_dbl_Zoom = Math.Max(MinZoom, Math.Min(MaxZoom, ScaleMode == ScaleModes.Integer ? Math.Floor(value) : value));
                if (l_dbl_Zoom != g_dbl_Zoom)
                {
                    g_dbl_Zoom = l_dbl_Zoom;
                    Invalidate();
                    OnMapZoomChanged?.Invoke();
                }
            }
        }

        /// <summary>Centro del mapa.</summary>
        public PointLatLng Position
        {
            get { return g_pll_Posicion; }
            set
            {
                g_pll_Posicion = value;
                Invalidate();
            }
        }

        private double Tamaño_Mapa => g_dbl_Tesela * Math.Pow(2, g_dbl_Zoom);

        private PointF Pixel(PointLatLng _pll)
        {
            double l_dbl_Seno = Math.Sin(Math.Max(-85.05112878, Math.Min(85.05112878, _pll.Lat)) * Math.PI / 180);
            return new PointF((float)((_pll.Lng + 180) / 360 * Tamaño_Mapa),
                (float)((0.5 - Math.Log((1 + l_dbl_Seno) / (1 - l_dbl_Seno)) / (4 * Math.PI)) * Tamaño_Mapa));
        }

        private PointLatLng LatLng(double _dbl_X, double _dbl_Y)
        {
            double l_dbl_Y = 0.5 - _dbl_Y / Tamaño_Mapa;
            return new PointLatLng(90 - 360 * Math.Atan(Math.Exp(-l_dbl_Y * 2 * Math.PI)) / Math.PI, _dbl_X / Tamaño_Mapa * 360 - 180);
        }

        /// <summary>Latitud y longitud del píxel (x, y) del control, con el centro del control en Position.</summary>
        public PointLatLng FromLocalToLatLng(int x, int y)
        {
            PointF l_pnt_Centro = Pixel(g_pll_Posicion);
            return LatLng(l_pnt_Centro.X + x - Width / 2.0, l_pnt_Centro.Y + y - Height / 2.0);
        }

        /// <summary>Píxel del control en el que cae una posición.</summary>
        public Point FromLatLngToLocal(PointLatLng point)
        {
            PointF l_pnt_Centro = Pixel(g_pll_Posicion);
            PointF l_pnt = Pixel(point);
            return new Point((int)Math.Round(l_pnt.X - l_pnt_Centro.X + Width / 2.0), (int)Math.Round(l_pnt.Y - l_pnt_Centro.Y + Height / 2.0));
        }

        /// <summary>
        /// Only repaints; the library's ReloadMap reloads the map tiles, which this stub never has.
        /// </summary>
        public void ReloadMap()
        {
            Invalidate();
        }

        private Rectangle Area(GMapMarker _gmm)
        {
            Point l_pnt = FromLatLngToLocal(_gmm.Position);
            return new Rectangle(l_pnt.X + _gmm.Offset.X, l_pnt.Y + _gmm.Offset.Y, _gmm.Size.Width, _gmm.Size.Height);
        }

        private GMapMarker Marcador_En(Point _pnt)
        {
            return MarkersEnabled ? Overlays.SelectMany(o => o.Markers).LastOrDefault(m => Area(m).Contains(_pnt)) : null;
        }

        /// <summary>
        /// Paints BackColor and then each marker's image and tooltip text, whatever MarkersEnabled
        /// says, though the library hides markers when it is false; no tiles, routes or polygons
        /// are drawn.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(BackColor);
            foreach (GMapMarker l_gmm in Overlays.SelectMany(o => o.Markers))
            {
                Rectangle l_rct = Area(l_gmm);
                if (l_gmm.Imagen != null)
                {
                    e.Graphics.DrawImage(l_gmm.Imagen, l_rct);
                }
                if (!string.IsNullOrEmpty(l_gmm.ToolTipText) && (l_gmm.ToolTipMode == MarkerTooltipMode.Always || (l_gmm.ToolTipMode == MarkerTooltipMode.OnMouseOver && l_gmm == g_gmm_Encima)))
                {
                    e.Graphics.DrawString(l_gmm.ToolTipText, l_gmm.ToolTip.Font, Brushes.Black, new PointF(l_rct.Right, l_rct.Top), l_gmm.ToolTip.Format);
                }
            }
            base.OnPaint(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (CanDragMap && e.Button == DragButton && Marcador_En(e.Location) == null)
            {
                g_pnt_Arrastre = e.Location;
            }
            base.OnMouseDown(e);
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            GMapMarker l_gmm = Marcador_En(e.Location);
            if (l_gmm != g_gmm_Encima)
            {
                if (g_gmm_Encima != null)
                {
                    OnMarkerLeave?.Invoke(g_gmm_Encima);
                }
                g_gmm_Encima = l_gmm;
                if (l_gmm != null)
                {
                    OnMarkerEnter?.Invoke(l_gmm);
                }
                Invalidate();
            }
            if (g_pnt_Arrastre.HasValue && e.Button == DragButton)
            {
                Position = FromLocalToLatLng(Width / 2 - (e.X - g_pnt_Arrastre.Value.X), Height / 2 - (e.Y - g_pnt_Arrastre.Value.Y));
                g_pnt_Arrastre = e.Location;
                OnMapDrag?.Invoke();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            g_pnt_Arrastre = null;
            base.OnMouseUp(e);
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            GMapMarker l_gmm = Marcador_En(e.Location);
            if (l_gmm != null)
            {
                OnMarkerClick?.Invoke(l_gmm, e);
            }
            base.OnMouseClick(e);
        }

        /// <summary>
        /// Any mode other than ViewCenter recentres the map on the pointer before zooming one step
        /// per wheel event; in the library, MousePositionWithoutCenter keeps the point under the
        /// pointer in place instead.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (MouseWheelZoomType != MouseWheelZoomType.ViewCenter)
            {
                Position = FromLocalToLatLng(e.X, e.Y);
            }
            Zoom = Zoom + Math.Sign(e.Delta);
            base.OnMouseWheel(e);
        }
    }
}
