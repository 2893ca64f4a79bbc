/*
 * Supplies button and map-marker images as newly built, empty 24×24 bitmaps, and sets a button's
 * background from the enum value the button carries.
 */
using System.Drawing;
using WelneVan;

namespace Selsaro_Aplicacion.General
{
    /// <summary>
    /// Imágenes del programa. El arte no está: cada imagen es un marcador en blanco.
    /// </summary>
    public class Imagenes
    {
        public enum G_ENUM_IMAGENES
        {
            Ninguna, IMAGEN_SIN_IMAGEN, Actualizar, Add, ArrowDown, Buscar, Calendario, CapturasPantallas, CerrarTodasPantallas,
            Copiar, Email, Excel, F3_24, Filtros, Flecha_Abajo, ICONO, ICONO_007_CRUZ_BLANCA, ICONO_041_LUPA_NEGRA,
            ICONO_078_FLECHA_VER_BLANCO, IMAGEN_ZZ03, MAPA_AGREGARPUNTO, MAPA_PANTALLACOMPLETA, Mostrar_Filtrar, Orden,
            Orden_Descendente, Ver, Visualizar, _16___Unidades_ver__win__GIF
        }

        /// <summary>
        /// Each read builds a new Bitmap, so two reads give two separate objects and each caller
        /// owns the one it gets.
        /// </summary>
        public static Bitmap G_IMG_PUNTOMAPA { get { return Imagen_EnBlanco(); } }
        public static Bitmap G_IMG_CHINCHETACOLOR { get { return Imagen_EnBlanco(); } }

        public static Bitmap Imagen_EnBlanco()
        {
            return new Bitmap(24, 24);
        }

        /// <summary>Pone en el botón la imagen de su Selsaro_Button_Imagen.</summary>
        public static void Asignar_Imagen(Selsaro_Button _btn_Boton)
        {
            // Ninguna and IMAGEN_SIN_IMAGEN both clear the background. Any other enum value gets a
            // new empty bitmap, so which member was chosen does not change what is drawn.
            if (_btn_Boton.Selsaro_Button_Imagen == G_ENUM_IMAGENES.Ninguna || _btn_Boton.Selsaro_Button_Imagen == G_ENUM_IMAGENES.IMAGEN_SIN_IMAGEN)
            {
                _btn_Boton.BackgroundImage = null;
            }
            else
            {
                _btn_Boton.BackgroundImage = Imagen_EnBlanco();
            }
        }
    }
}
