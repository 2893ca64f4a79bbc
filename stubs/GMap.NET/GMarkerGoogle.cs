// Stand-in for the GMap.NET marker with an image (namespace GMap.NET.WindowsForms.Markers): the
// image's bottom centre sits on the position.
using System.Drawing;

namespace GMap.NET.WindowsForms.Markers
{
    public class GMarkerGoogle : GMapMarker
    {
        public GMarkerGoogle(PointLatLng p, Bitmap Bitmap) : base(p)
        {
            Imagen = Bitmap;
            Size = Bitmap.Size;
            Offset = new Point(-Bitmap.Width / 2, -Bitmap.Height);
        }
    }
}
