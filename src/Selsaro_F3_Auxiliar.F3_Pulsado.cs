/*
 * When F3 is pressed in the code or description box and the user may list the search option, this
 * loads a library assembly at runtime and creates its options class. It attaches this control's
 * Evento_RegistroSeleccionado handler to that class's record-selected event, then invokes its
 * non-public listing method with the search field, the typed text, any parent filter and the
 * control's shared filter state. The handler is attached before the call, so a selection raised
 * while listing reaches this control.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_General;
using Selsaro_Formularios;

namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : System.Windows.Forms.UserControl
    {
        private void F3_Pulsado(Selsaro_TextBox _ex_txt_Actual)
        {
            // Nothing runs unless the list permission check for the search option passes.
            if (Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, INTERNO_Permisos_Modelo.TipoPermiso.Listar, true))
            {
                // Defaults to searching the code field with the code box text, and switches to the
                // description field and text only when the description box is the one that
                // triggered F3.
                string NombreCampo = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                string Texto = ex_txt_Codigo.Text;
                if (_ex_txt_Actual.Name.Equals(nameof(ex_txt_Descripcion)))
                {
                    NombreCampo = g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION();
                    Texto = ex_txt_Descripcion.Text;
                }
                // The path is the start folder plus the library name plus ".dll", and the type
                // name is that library name plus the options class name, so the library's
                // namespace must equal its file name.
                Assembly miAssembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                string Clase = g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES;
                Type tipo = miAssembly.GetType(Clase);
                dynamic objeto = Activator.CreateInstance(tipo);
                // Only non-public instance methods are searched, so a public method with this name
                // would not be found and mf would be null.
                MethodInfo mf = objeto.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_CARGAR_LISTADO, BindingFlags.NonPublic | BindingFlags.Instance);

                // The handler is located by its string name, so renaming it breaks this lookup,
                // and CreateDelegate throws if its signature does not match the event's handler
                // type.
                MethodInfo mfEvento = typeof(Selsaro_F3_Auxiliar).GetMethod("Evento_RegistroSeleccionado", BindingFlags.NonPublic | BindingFlags.Instance);
                EventInfo evento = objeto.GetType().GetEvent(Variables.G_STR_LIBRERIA_OPCIONES_EVENTO_REGISTROSELECCIONADO);
                Type tipoEvento = evento.EventHandlerType;
                Delegate delegado = Delegate.CreateDelegate(tipoEvento, this, mfEvento);
                evento.AddEventHandler(objeto, delegado);

                // An explicit parent option string wins; otherwise a Hijo relation with a linked
                // parent control supplies that parent's option and Id; in all other cases the list
                // stays null.
                List<INTERNO_Filtro_OpcionPadre_Modelo> INTERNO_Filtro_OpcionPadre_Modelos = null;
                if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    INTERNO_Filtro_OpcionPadre_Modelos = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    INTERNO_Filtro_OpcionPadre_Modelos.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Hijo)
                {
                    if (g_obj_SelsaroF3_Auxiliar_Relacionado_Padre != null)
                    {
                        INTERNO_Filtro_OpcionPadre_Modelos = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        INTERNO_Filtro_OpcionPadre_Modelos.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_Id));
                    }
                }

                // The order and count of these arguments must match the target method's parameters
                // exactly, or Invoke throws.
                object[] objetoParametrosMetodo = new object[] { g_str_NombreOpcion_BuscarDatos, true, 0, g_P_Base_Contenedor, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo
                                                               , NombreCampo, Texto, false
                                                               , false, INTERNO_Filtro_OpcionPadre_Modelos, null, g_dct_ListadoFiltros, g_lng_SelsaroF3_Relacionado_Padre_ID, g_obj_Filtro_Auxiliar, g_obj_ABS_Listado};
                mf.Invoke(objeto, objetoParametrosMetodo);
            }
        }
    }
}
