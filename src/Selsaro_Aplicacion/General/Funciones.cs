using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Numerics;
using System.Text.RegularExpressions;
using WelneVan;

namespace Selsaro_Aplicacion.General
{
    /// <summary>Funciones generales del programa: validaciones, imágenes, textos y rutas.</summary>
    public static class Funciones
    {
        public static bool IsNumeric(string _str_Valor)
        {
            double l_dbl_Valor;
            return double.TryParse(_str_Valor, NumberStyles.Any, CultureInfo.CurrentCulture, out l_dbl_Valor);
        }

        /// <summary>NIF (8 dígitos y letra), NIE (X, Y o Z, 7 dígitos y letra) o CIF (letra, 7 dígitos y control).</summary>
        public static bool Validar_CIFNIFNIE(string _str_Documento)
        {
            const string l_str_Letras = "TRWAGMYFPDXBNJZSQVHLCKE";
            string l_str_Doc = (_str_Documento ?? "").Trim().ToUpperInvariant().Replace("-", "").Replace(" ", "");

            if (Regex.IsMatch(l_str_Doc, "^[XYZ][0-9]{7}[A-Z]$"))
            {
                l_str_Doc = "XYZ".IndexOf(l_str_Doc[0]).ToString() + l_str_Doc.Substring(1);
            }
            if (Regex.IsMatch(l_str_Doc, "^[0-9]{8}[A-Z]$"))
            {
                return l_str_Letras[int.Parse(l_str_Doc.Substring(0, 8)) % 23] == l_str_Doc[8];
            }
            if (Regex.IsMatch(l_str_Doc, "^[ABCDEFGHJNPQRSUVW][0-9]{7}[0-9A-J]$"))
            {
                int l_int_Suma = 0;
                for (int i = 1; i <= 7; i++)
                {
                    int l_int_Digito = l_str_Doc[i] - '0';
                    if (i % 2 == 1)
                    {
                        l_int_Digito *= 2;
                        l_int_Digito = l_int_Digito / 10 + l_int_Digito % 10;
                    }
                    l_int_Suma += l_int_Digito;
                }
                int l_int_Control = (10 - l_int_Suma % 10) % 10;
                char l_chr_Control = l_str_Doc[8];
                // Las entidades de estas letras llevan letra de control; las de A, B, E y H, dígito; las demás, cualquiera.
                if ("NPQRSW".IndexOf(l_str_Doc[0]) >= 0)
                {
                    return l_chr_Control == "JABCDEFGHI"[l_int_Control];
                }
                if ("ABEH".IndexOf(l_str_Doc[0]) >= 0)
                {
                    return l_chr_Control == (char)('0' + l_int_Control);
                }
                return l_chr_Control == (char)('0' + l_int_Control) || l_chr_Control == "JABCDEFGHI"[l_int_Control];
            }
            return false;
        }

        /// <summary>IBAN según ISO 13616: país, dos dígitos de control y el resto; reordenado, módulo 97 igual a 1.</summary>
        public static bool Validar_IBAN(string _str_IBAN)
        {
            string l_str_IBAN = Regex.Replace(_str_IBAN ?? "", @"\s", "").ToUpperInvariant();
            if (!Regex.IsMatch(l_str_IBAN, "^[A-Z]{2}[0-9]{2}[A-Z0-9]{10,30}$"))
            {
                return false;
            }
            string l_str_Reordenado = l_str_IBAN.Substring(4) + l_str_IBAN.Substring(0, 4);
            string l_str_Numero = string.Concat(l_str_Reordenado.Select(c => char.IsLetter(c) ? (c - 'A' + 10).ToString() : c.ToString()));
            return BigInteger.Parse(l_str_Numero) % 97 == 1;
        }

        public static bool Email_Validacion(string _str_Email)
        {
            return Regex.IsMatch(_str_Email ?? "", @"^[A-Za-z0-9._%+-]+@[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)*\.[A-Za-z]{2,}$");
        }

        public static bool URL_Validacion(string _str_URL)
        {
            Uri l_uri_URL;
            return Uri.TryCreate(_str_URL, UriKind.Absolute, out l_uri_URL)
                && (l_uri_URL.Scheme == Uri.UriSchemeHttp || l_uri_URL.Scheme == Uri.UriSchemeHttps)
                && Regex.IsMatch(l_uri_URL.Host, @"^[A-Za-z0-9-]+(\.[A-Za-z0-9-]+)+$");
        }

        /// <summary>0 si el texto es una fecha real dd/MM/yyyy; -1 en otro caso.</summary>
        public static int Fecha_Validacion(string _str_Fecha)
        {
            DateTime l_dtt_Fecha;
            return DateTime.TryParseExact(_str_Fecha, "dd/MM/yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out l_dtt_Fecha) ? 0 : -1;
        }

        public static Bitmap Bitmap_EscalaGrises(Bitmap _bmp_Original)
        {
            Bitmap l_bmp_Gris = new Bitmap(_bmp_Original.Width, _bmp_Original.Height);
            for (int x = 0; x < _bmp_Original.Width; x++)
            {
                for (int y = 0; y < _bmp_Original.Height; y++)
                {
                    Color l_clr_Pixel = _bmp_Original.GetPixel(x, y);
                    int l_int_Gris = (int)(l_clr_Pixel.R * 0.3 + l_clr_Pixel.G * 0.59 + l_clr_Pixel.B * 0.11);
                    l_bmp_Gris.SetPixel(x, y, Color.FromArgb(l_clr_Pixel.A, l_int_Gris, l_int_Gris, l_int_Gris));
                }
            }
            return l_bmp_Gris;
        }

        /// <summary>Copia de la imagen con los píxeles del color original cambiados al nuevo.</summary>
        public static Bitmap Bitmap_CambiarColor(Bitmap _bmp_Original, Color _clr_Original, Color _clr_Nuevo)
        {
            Bitmap l_bmp_Nuevo = new Bitmap(_bmp_Original);
            for (int x = 0; x < l_bmp_Nuevo.Width; x++)
            {
                for (int y = 0; y < l_bmp_Nuevo.Height; y++)
                {
                    if (l_bmp_Nuevo.GetPixel(x, y).ToArgb() == _clr_Original.ToArgb())
                    {
                        l_bmp_Nuevo.SetPixel(x, y, _clr_Nuevo);
                    }
                }
            }
            return l_bmp_Nuevo;
        }

        public static int Calcular_AnchoTexto_EnPixeles(string _str_Texto, Graphics _grp_Graficos, Font _fnt_Fuente)
        {
            return (int)Math.Ceiling(_grp_Graficos.MeasureString(_str_Texto ?? "", _fnt_Fuente).Width);
        }

        /// <summary>
        /// Cambia el botón de orden: desde descendente (1) pasa a ascendente (Tag "0") y desde
        /// ascendente (0) a descendente (Tag "1").
        /// </summary>
        public static void Cambiar_Imagen_Boton_Orden(int _int_OrdenActual, Selsaro_Button _btn_Orden)
        {
            if (_int_OrdenActual == 1)
            {
                _btn_Orden.Tag = "0";
                _btn_Orden.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Orden;
            }
            else
            {
                _btn_Orden.Tag = "1";
                _btn_Orden.Selsaro_Button_Imagen = Imagenes.G_ENUM_IMAGENES.Orden_Descendente;
            }
            Imagenes.Asignar_Imagen(_btn_Orden);
        }

        /// <summary>Quita del texto los caracteres que no valen en un nombre de fichero.</summary>
        public static string Quitar_CaracteresEspeciales(string _str_Texto)
        {
            return Regex.Replace(_str_Texto ?? "", @"[^A-Za-z0-9_\-\.]", "");
        }

        /// <summary>Ruta de la carpeta, el nombre y la extensión, con las claves de la plantilla cambiadas por sus valores.</summary>
        public static string Transformar_Ruta(string _str_Carpeta, string _str_Nombre, string _str_Extension, List<INTERNO_CodigoDescripcion_Modelo> _lst_Claves)
        {
            string l_str_Ruta = Path.Combine(_str_Carpeta + Path.DirectorySeparatorChar, _str_Nombre + _str_Extension);
            foreach (INTERNO_CodigoDescripcion_Modelo l_mdl_Clave in _lst_Claves)
            {
                l_str_Ruta = l_str_Ruta.Replace(l_mdl_Clave.Codigo, l_mdl_Clave.Descripcion);
            }
            return l_str_Ruta;
        }
    }
}
