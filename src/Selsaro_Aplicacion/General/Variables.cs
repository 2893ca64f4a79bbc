/*
 * Holds program-wide settings as public static fields, none of them readonly, so any code can
 * reassign one and every later read sees the change. The fields cover library and procedure names
 * for module code, option codes, document-type code/description pairs, path-template tokens,
 * predefined entry files, month names, map defaults, and references to the main window's
 * containers. Static initializers run in textual order, so G_GMP_MAPAS_PROVEEDORINICIAL can copy
 * the provider declared above it. The window container fields hold null until the host program
 * assigns them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using GMap.NET;
using GMap.NET.MapProviders;

namespace Selsaro_Aplicacion.General
{
    /// <summary>
    /// Variables globales del programa: nombres de las librerías de módulos y de sus métodos,
    /// opciones, tipos de documento, claves de rutas y las partes de la ventana principal, que
    /// asigna el programa que aloja los controles.
    /// </summary>
    public static class Variables
    {
        // Carpeta desde la que se ejecuta el programa; las librerías de módulos están en ella.
        public static string G_STR_LIBRERIA_RUTAINICIAL = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');

        // Contrato de las opciones (búsquedas F3).
        public static string G_STR_LIBRERIA_OPCIONES = "Opciones";
        /// <summary>
        /// These procedure and event names are plain strings, so a misspelling is not caught by the
        /// compiler and shows up only at run time.
        /// </summary>
        public static string G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENCION_ABS_F3 = "OBTENCION_ABS_F3";
        public static string G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_CARGAR_LISTADO = "CARGAR_LISTADO";
        public static string G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3 = "OBTENER_REGISTRO_F3";
        public static string G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3_PORID = "OBTENER_REGISTRO_F3_PORID";
        public static string G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_MOSTRAR_EN_MANTENIMIENTO = "MOSTRAR_EN_MANTENIMIENTO";
        public static string G_STR_LIBRERIA_OPCIONES_EVENTO_REGISTROSELECCIONADO = "REGISTROSELECCIONADO";

        // Librerías de los módulos y sus clases de datos.
        public static string G_STR_LIBRERIA_COMPRAS = "Selsaro_Compras";
        /// <summary>
        /// Each module group lists its library, then its data class, then that class's procedure
        /// names. Each procedure field's name ends with exactly the text of its value, so a field
        /// can be found by searching for the procedure name.
        /// </summary>
        public static string G_STR_LIBRERIA_DATOSCOMPRAS = "DatosCompras";
        public static string G_STR_LIBRERIA_DATOSCOMPRAS_PROCEDIMIENTO_COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_PROVEEDOR = "COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_PROVEEDOR";
        public static string G_STR_LIBRERIA_DATOSCOMPRAS_PROCEDIMIENTO_COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_IDFACTURACABECERACOMPRA = "COMFACTURASCABECERA_OBTENER_PARA_CTUCARTERACOMPRAS_POR_IDFACTURACABECERACOMPRA";
        public static string G_STR_LIBRERIA_VENTAS = "Selsaro_Ventas";
        public static string G_STR_LIBRERIA_DATOSVENTAS = "DatosVentas";
        public static string G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_CLIENTE = "VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_CLIENTE";
        public static string G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDFACTURACABECERAVENTA = "VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDFACTURACABECERAVENTA";
        public static string G_STR_LIBRERIA_DATOSVENTAS_PROCEDIMIENTO_VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDALBARANCABECERAVENTA = "VTAFACTURASCABECERA_OBTENER_PARA_CTUCARTERAVENTAS_POR_IDALBARANCABECERAVENTA";
        public static string G_STR_LIBRERIA_PERSONAL = "Selsaro_Personal";
        public static string G_STR_LIBRERIA_DATOSPERSONAL = "DatosPersonal";
        public static string G_STR_LIBRERIA_DATOSPERSONAL_PROCEDIMIENTO_PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_EMPLEADO = "PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_EMPLEADO";
        public static string G_STR_LIBRERIA_DATOSPERSONAL_PROCEDIMIENTO_PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_NOMINA = "PERNOMINAS_OBTENER_PARA_CTUCARTERAPERSONAL_POR_NOMINA";
        public static string G_STR_LIBRERIA_CONTABILIDAD = "Selsaro_Contabilidad";
        public static string G_STR_LIBRERIA_DATOSCONTABILIDAD = "DatosContabilidad";
        public static string G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTADIARIOLINEA_OBTENERLISTADOSALDO = "CTADIARIOLINEA_OBTENERLISTADOSALDO";
        public static string G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTADIARIOLINEA_OBTENERLISTADOSALDO_POR_GRUPOS = "CTADIARIOLINEA_OBTENERLISTADOSALDO_POR_GRUPOS";
        public static string G_STR_LIBRERIA_DATOSCONTABILIDAD_PROCEDIMIENTO_CTAPLANGENERALCONTABLE_OBTENERLISTADOPORGRUPOS_POR_CUENTA = "CTAPLANGENERALCONTABLE_OBTENERLISTADOPORGRUPOS_POR_CUENTA";

        // Opciones.
        public static string G_STR_OPCION_GEN_PAIS = "GEN_PAIS";
        /// <summary>
        /// Option codes start with a group prefix (GEN, COM, VTA, PER) followed by an underscore.
        /// COM_FACTURACABECERA_AUX is the only one carrying an extra _AUX suffix.
        /// </summary>
        public static string G_STR_OPCION_GEN_PROVINCIA = "GEN_PROVINCIA";
        public static string G_STR_OPCION_GEN_MUNICIPIO = "GEN_MUNICIPIO";
        public static string G_STR_OPCION_GEN_POBLACION = "GEN_POBLACION";
        public static string G_STR_OPCION_GEN_TIPOVIA = "GEN_TIPOVIA";
        public static string G_STR_OPCION_COM_FACTURACABECERA_AUX = "COM_FACTURACABECERA_AUX";
        public static string G_STR_OPCION_COM_VENCIMIENTO = "COM_VENCIMIENTO";
        public static string G_STR_OPCION_COM_PAGO = "COM_PAGO";
        public static string G_STR_OPCION_COM_DEVOLUCIONPAGO = "COM_DEVOLUCIONPAGO";
        public static string G_STR_OPCION_VTA_FACTURACABECERA = "VTA_FACTURACABECERA";
        public static string G_STR_OPCION_VTA_ALBARANESCABECERA = "VTA_ALBARANESCABECERA";
        public static string G_STR_OPCION_VTA_VENCIMIENTO = "VTA_VENCIMIENTO";
        public static string G_STR_OPCION_VTA_COBRO = "VTA_COBRO";
        public static string G_STR_OPCION_VTA_COBROALBARAN = "VTA_COBROALBARAN";
        public static string G_STR_OPCION_VTA_DEVOLUCIONCOBRO = "VTA_DEVOLUCIONCOBRO";
        public static string G_STR_OPCION_PER_NOMINA = "PER_NOMINA";
        public static string G_STR_OPCION_PER_NOMINAVENCIMIENTO = "PER_NOMINAVENCIMIENTO";
        public static string G_STR_OPCION_PER_NOMINAPAGO = "PER_NOMINAPAGO";

        // Tipos de documento de las carteras.
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_COMPRA_FACTURA = new INTERNO_CodigoDescripcion_Modelo("CF", "Factura");
        /// <summary>
        /// Codes are two letters, except VCA, which has three. Their first letter matches the group
        /// in the field name: C for COMPRA, V for VENTA, P for PERSONAL. Vencimiento, Pago and
        /// Devolución appear in several groups with the same description, so only the code tells
        /// those entries apart.
        /// </summary>
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_COMPRA_VENCIMIENTO = new INTERNO_CodigoDescripcion_Modelo("CV", "Vencimiento");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_COMPRA_PAGO = new INTERNO_CodigoDescripcion_Modelo("CP", "Pago");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_COMPRA_DEVOLUCION = new INTERNO_CodigoDescripcion_Modelo("CD", "Devolución");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_FACTURA = new INTERNO_CodigoDescripcion_Modelo("VF", "Factura");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_ALBARAN = new INTERNO_CodigoDescripcion_Modelo("VA", "Albarán");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_VENCIMIENTO = new INTERNO_CodigoDescripcion_Modelo("VV", "Vencimiento");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_COBRO = new INTERNO_CodigoDescripcion_Modelo("VC", "Cobro");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_COBROALBARAN = new INTERNO_CodigoDescripcion_Modelo("VCA", "Cobro de albarán");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_VENTA_DEVOLUCION = new INTERNO_CodigoDescripcion_Modelo("VD", "Devolución");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_PERSONAL_NOMINA = new INTERNO_CodigoDescripcion_Modelo("PN", "Nómina");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_PERSONAL_VENCIMIENTO = new INTERNO_CodigoDescripcion_Modelo("PV", "Vencimiento");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_TIPODOCUMENTOS_PERSONAL_PAGO = new INTERNO_CodigoDescripcion_Modelo("PP", "Pago");
        /// <summary>
        /// A one-character string rather than a char, so it must be compared with string equality.
        /// </summary>
        public static string G_STR_ESTADO_CONTABILIDAD_ABIERTO = "A";

        // Claves de las plantillas de rutas y parámetros de Selsaro_Cuentas.
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_RUTA_CODIGO_EMPRESA = new INTERNO_CodigoDescripcion_Modelo("[EMPRESA]", "Código de la empresa");
        /// <summary>
        /// Every token is wrapped in square brackets and all are distinct, so none occurs inside
        /// another. Replacing one token in a template therefore cannot alter a different token.
        /// </summary>
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_RUTA_FECHA = new INTERNO_CodigoDescripcion_Modelo("[FECHA]", "Fecha");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_RUTA_HORA = new INTERNO_CodigoDescripcion_Modelo("[HORA]", "Hora");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_RUTA_EJERCICIO = new INTERNO_CodigoDescripcion_Modelo("[EJERCICIO]", "Ejercicio");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_RUTA_FICHERO = new INTERNO_CodigoDescripcion_Modelo("[FICHERO]", "Fichero");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_SELSARO_CUENTAS_MES_DOSDIGITOS = new INTERNO_CodigoDescripcion_Modelo("[MES]", "Mes con dos dígitos");
        public static INTERNO_CodigoDescripcion_Modelo G_MDL_PARAMETRO_SELSARO_CUENTAS_PROVEEDOR_CODIGO = new INTERNO_CodigoDescripcion_Modelo("[PROVEEDOR]", "Código del proveedor");

        // Ficheros predefinidos de asientos.
        public static INTERNO_PredefinidoFichero_Modelo G_PREDEFINIDOFICHERO_GENERAL_APERTURA = new INTERNO_PredefinidoFichero_Modelo(1, "Apertura");
        /// <summary>
        /// Numbers run 1 to 3 in the order apertura, regularización, cierre.
        /// </summary>
        public static INTERNO_PredefinidoFichero_Modelo G_PREDEFINIDOFICHERO_GENERAL_REGULARIZACION = new INTERNO_PredefinidoFichero_Modelo(2, "Regularización");
        public static INTERNO_PredefinidoFichero_Modelo G_PREDEFINIDOFICHERO_GENERAL_CIERRE = new INTERNO_PredefinidoFichero_Modelo(3, "Cierre");

        // Nombres de los meses.
        public static string G_STR_CALENDARIO_MES_ENERO = "Enero";
        /// <summary>
        /// The months are twelve separate fields rather than an array, so no lookup by month number
        /// is available here.
        /// </summary>
        public static string G_STR_CALENDARIO_MES_FEBRERO = "Febrero";
        public static string G_STR_CALENDARIO_MES_MARZO = "Marzo";
        public static string G_STR_CALENDARIO_MES_ABRIL = "Abril";
        public static string G_STR_CALENDARIO_MES_MAYO = "Mayo";
        public static string G_STR_CALENDARIO_MES_JUNIO = "Junio";
        public static string G_STR_CALENDARIO_MES_JULIO = "Julio";
        public static string G_STR_CALENDARIO_MES_AGOSTO = "Agosto";
        public static string G_STR_CALENDARIO_MES_SEPTIEMBRE = "Septiembre";
        public static string G_STR_CALENDARIO_MES_OCTUBRE = "Octubre";
        public static string G_STR_CALENDARIO_MES_NOVIEMBRE = "Noviembre";
        public static string G_STR_CALENDARIO_MES_DICIEMBRE = "Diciembre";

        // Mapas: zoom, proveedores (con su número para guardarlos), posición inicial y el servicio de
        // geolocalización ({0} dirección, {1} clave), que en esta máquina es el servidor de stubs/Geocodificador.
        public static int G_INT_MAPAS_ZOOMMINIMO = 1;
        /// <summary>
        /// The initial zoom must stay within the bounds for the map to open at it: 1 ≤ 6 ≤ 17 holds
        /// now.
        /// </summary>
        public static int G_INT_MAPAS_ZOOMMAXIMO = 17;
        public static int G_INT_MAPAS_ZOOMINICIAL = 6;
        /// <summary>
        /// These are the stored numbers for the three providers below, and they line up in the same
        /// order: 1 with BingMap, 2 with BingSatelliteMap, 3 with BingHybridMap.
        /// </summary>
        public static int G_INT_MAPAS_BING_NORMAL = 1;
        public static int G_INT_MAPAS_BING_SATELITE = 2;
        public static int G_INT_MAPAS_BING_HIBRIDO = 3;
        public static GMapProvider G_GMP_MAPAS_BING_NORMAL = GMapProviders.BingMap;
        public static GMapProvider G_GMP_MAPAS_BING_SATELITE = GMapProviders.BingSatelliteMap;
        public static GMapProvider G_GMP_MAPAS_BING_HIBRIDO = GMapProviders.BingHybridMap;
        /// <summary>
        /// Copies the reference that G_GMP_MAPAS_BING_NORMAL holds at type initialization, so
        /// reassigning BING_NORMAL later leaves this field unchanged.
        /// </summary>
        public static GMapProvider G_GMP_MAPAS_PROVEEDORINICIAL = G_GMP_MAPAS_BING_NORMAL;
        /// <summary>
        /// PointLatLng takes latitude first and longitude second; a negative longitude lies west of
        /// the prime meridian.
        /// </summary>
        public static PointLatLng G_PLL_MAPAS_POSICIONINICIAL = new PointLatLng(40.416775, -3.70379);
        public static string G_STR_MAPAS_DIRECCIONGEOLOCALIZACION = "http://127.0.0.1:8765/maps/api/geocode/json?address={0}&key={1}";
        public static string G_STR_MAPAS_APKEYGOOGLE = "";

        // Partes de la ventana principal (las asigna el programa).
        public static List<string> G_LST_PANTALLASABIERTAS = new List<string>();
        /// <summary>
        /// Dictionary keys are unique: storing a capture under an existing key through the indexer
        /// replaces it, while Add throws. Images held here are not disposed by this class.
        /// </summary>
        public static Dictionary<string, System.Drawing.Image> G_DCT_PANTALLASABIERTAS_CAPTURAS = new Dictionary<string, System.Drawing.Image>();
        /// <summary>
        /// Null until the host program assigns it, so reading it earlier gives a
        /// NullReferenceException on first member access.
        /// </summary>
        public static Panel G_PNL_PANTALLASEMPOTRADAS;
        public static Panel G_PNL_PANTALLASEMPOTRADAS_SECUNDARIA;
        /// <summary>
        /// Also null until assigned; together with the two panels above, it holds the main window
        /// parts that the rest of the program reaches through this class.
        /// </summary>
        public static SplitContainer G_SPL_PANTALLASPRINCIPAL;
    }
}
