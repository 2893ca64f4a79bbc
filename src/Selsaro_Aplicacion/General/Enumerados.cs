/*
 * Groups the program's enums. Many members are aliases that share a value with a base member, so a
 * comparison on any alias matches its base, and a switch cannot list two aliases of one value as
 * separate cases.
 */
namespace Selsaro_Aplicacion.General
{
    /// <summary>
    /// Enumerados del programa. Donde los controles nombran un mismo valor de varias formas,
    /// la enumeración guarda un miembro por significado y las otras grafías como alias.
    /// </summary>
    public static class Enumerados
    {
        public enum G_ENUM_TEXTBOX_TIPODATO
        {
            /// <summary>
            /// Every name on this line and the next is 0, so a switch on this enum may use Texto or
            /// NORMAL as a case, but not both.
            /// </summary>
            Texto = 0, Textos = Texto, TEXTO = Texto, _0___Normal = Texto, NORMAL = Texto, General = Texto, EsNormal = Texto,
            _0_Letras_Numeros_Simbolos = Texto, NORMAL_SINCOMBO = Texto, Todos = Texto,
            Digitos = 1,
            Decimales = 2,
            /// <summary>
            /// The names on this line and the next all equal 3 and cannot be told apart at run
            /// time.
            /// </summary>
            AutoCompletado_Mayor = 3, MAYUSCULAS_SINCOMBO = AutoCompletado_Mayor, _3_Letras_Mayusculas = AutoCompletado_Mayor,
            Mayusculas_Solo_Letras_Y_Numeros = AutoCompletado_Mayor, EsMayusculas = AutoCompletado_Mayor
        }

        // Cada valor es un ancho del título: 100, 175, 250, 350, 60, 40 y 130 píxeles.
        public enum G_ENUM_F3_TITULO
        {
            /// <summary>
            /// Alias names do not follow their base: _3_Muy_Grande and Pequeño are both 1 (MINI),
            /// and _2_Mediano is 3, so go by the value.
            /// </summary>
            NORMAL = 0, _0_Pequeño = NORMAL,
            MINI = 1, _3_Muy_Grande = MINI, Pequeño = MINI,
            GRANDE = 2, _1_Grande = GRANDE, Normal = GRANDE, Ancho_Normal = GRANDE,
            SUPER_GRANDE = 3, _2_Mediano = SUPER_GRANDE, Grande = SUPER_GRANDE, Ancho_NormalMasAncho = SUPER_GRANDE,
            PEQUENO = 4, _4_Cuarenta = PEQUENO, Micro = PEQUENO, Ancho_Pequeño = PEQUENO,
            SUPER_PEQUENO = 5, _5_Treinta = SUPER_PEQUENO, PEQUEÑOCODIGO = SUPER_PEQUENO, Ancho_PequeñoMasPequeño = SUPER_PEQUENO,
            EXTRA = 6, _6_CienCinco = EXTRA, Codigos = EXTRA, Ancho_PocoAncho = EXTRA,
            F3_TITULO_672 = 7
        }

        // Cada valor es un ancho del código: 91, 150 y 350 píxeles.
        public enum G_ENUM_F3_CODIGO
        {
            NORMAL = 0, Normal = NORMAL, _0_Pequeño = NORMAL,
            _1_Grande = 1,
            _2_Mediano = 2,
            F3_CODIGO_95 = 3
        }

        public enum G_ENUM_TIPOACCION
        {
            /// <summary>
            /// NUEVO, Nuevo and Limpiar all equal BORRAR_REGISTRO (0), so an action set to NUEVO
            /// reads back the same as BORRAR_REGISTRO.
            /// </summary>
            BORRAR_REGISTRO = 0, NUEVO = BORRAR_REGISTRO, Nuevo = BORRAR_REGISTRO, Limpiar = BORRAR_REGISTRO,
            CAMBIAR_FOCO = 1, CANCELAR = CAMBIAR_FOCO, Terminar = CAMBIAR_FOCO,
            MODIFICAR = 2
        }

        public enum G_ENUM_TIPOSDATOS
        {
            /// <summary>
            /// The listing filters and the Excel export test the base members; an alias such as
            /// importe or codigo reaches the same case because it shares the value.
            /// </summary>
            FECHA = 0, Fecha = FECHA, fecha = FECHA,
            BOOLEANO = 1, Boolean = BOOLEANO, booleano = BOOLEANO,
            NUMERICO = 2, Decimal = NUMERICO, importe = NUMERICO,
            LONG = 3, NumericoLargo = LONG, codigo = LONG,
            ENTERO = 4, NumericoCorto = ENTERO, entero = ENTERO,
            STRING_NUMEROS = 5, Otro = STRING_NUMEROS, codigo_cadena = STRING_NUMEROS,
            STRING = 6, Texto = STRING, cadenatexto = STRING
        }

        public enum G_ENUM_CTU_CARTERA_COMPRAS_TIPODOCUMENTOFILTRO { Todos, Proveedor }

        public enum G_ENUM_CTU_CARTERA_VENTAS_TIPODOCUMENTOFILTRO { VentasFactura, VentasAlbaran, Cliente }

        public enum G_ENUM_CTU_CARTERA_PERSONAL_TIPODOCUMENTOFILTRO { PORNOMINA, PORTRABAJADOR }
    }
}
