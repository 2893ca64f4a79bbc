using System.Drawing;
using GMap.NET;

namespace Selsaro_Aplicacion.Modelos_Generales
{
    /// <summary>Punto de un mapa con la vista en que se guardó: posición del punto y del mapa, zoom, proveedor, texto e imagen.</summary>
    public class INTERNO_DatosMapa_Modelo
    {
        public long Identificador { get; set; }
        public PointLatLng Posicion_Punto { get; set; }
        public PointLatLng Posicion_Mapa { get; set; }
        public int Zoom { get; set; }
        public int TipoProveedor { get; set; }
        public string TextoToolTip { get; set; }
        public Bitmap ImagenPunto { get; set; }
        public Color ImagenPuntoColor { get; set; }
    }
}
