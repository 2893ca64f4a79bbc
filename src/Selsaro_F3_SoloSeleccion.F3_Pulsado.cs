/*
 * Opens a search listing for this control when F3 is pressed, using the text typed into the code
 * or description box. After a permission check, it loads a library at run time, creates its
 * options class and looks up a non-public listing method by a configured name. It then hooks this
 * control's Evento_RegistroSeleccionado handler to that class's selection event, builds the
 * parent-option filters and calls the listing method. Everything runs on the same instance, so the
 * subscribed handler belongs to the object that shows the listing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using System.Reflection;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        #region METODOS
        private void F3_Pulsado(Selsaro_TextBox _ex_txt_Actual)
        {
            // Nothing happens unless the check on the search option passes against the model's
            // permission list.
            if (Selsaro_General.Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, 5, true))
            {
                // The search defaults to the code field and the code box text; only a box named
                // ex_txt_Descripcion switches both to the description.
                string l_str_Campo = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                string l_str_Descripcion = ex_txt_Codigo.Text;
                if (_ex_txt_Actual.Name.Equals("ex_txt_Descripcion"))
                {
                    l_str_Campo = g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION();
                    l_str_Descripcion = ex_txt_Descripcion.Text;
                }

                //-- Dll's
                Assembly DLL_Estaticos = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type l_Type_Clase = DLL_Estaticos.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                object Clase_Estaticos = Activator.CreateInstance(l_Type_Clase);
                // Only non-public instance methods are searched, so the listing method must be
                // declared that way in the loaded class.
                MethodInfo Metodo_Estaticos = Clase_Estaticos.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_CARGAR_LISTADO, BindingFlags.NonPublic | BindingFlags.Instance);

                MethodInfo myMethodInfo = typeof(Selsaro_F3_SoloSeleccion).GetMethod("Evento_RegistroSeleccionado", BindingFlags.NonPublic | BindingFlags.Instance);
                EventInfo myEvent = Clase_Estaticos.GetType().GetEvent(Variables.G_STR_LIBRERIA_OPCIONES_EVENTO_REGISTROSELECCIONADO);
                Type myEventHandler = myEvent.EventHandlerType;
                // The delegate binds to this control, so whatever the loaded class raises on
                // selection calls back into this instance.
                Delegate myDelegate = Delegate.CreateDelegate(myEventHandler, this, myMethodInfo);
                myEvent.AddEventHandler(Clase_Estaticos, myDelegate);

                List<INTERNO_Filtro_OpcionPadre_Modelo> l_lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
                if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                {
                    // The stored filters are copied into a new list, so the parent filters added
                    // below never change the field's own list.
                    l_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    l_lst_INTERNO_Filtro_OpcionPadre_Modelo.AddRange(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }
                // A non-empty parent option string takes priority. Only when it is empty does a
                // child relation take its filter from the parent control, or, lacking one, from a
                // parent ID greater than -1.
                if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    if (l_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                    {
                        l_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    }
                    l_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Hijo)
                {
                    if (g_obj_SelsaroF3_Relacionado_Padre != null)
                    {
                        if (l_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                        {
                            l_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        }
                        l_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_Id));
                    }
                    else if (g_lng_SelsaroF3_Relacionado_Padre_ID > -1)
                    {
                        if (l_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                        {
                            l_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        }
                        l_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                    }
                }
                // The invoked method reads these sixteen values by position, so their order and
                // types must match its parameter list.
                object[] l_obj_ParametrosFuncion = new object[] { g_str_NombreOpcion_BuscarDatos, true, 111, g_P_Base_Contenedor, g_P_Base_Contenedor.P_Base_ValoresGenerales, g_P_Base_Contenedor.P_Base_FechaTrabajo, l_str_Campo, l_str_Descripcion, false, false, l_lst_INTERNO_Filtro_OpcionPadre_Modelo, null, g_dct_ListadoFiltros, g_lng_SelsaroF3_Relacionado_Padre_ID, g_obj_Filtro_Auxiliar, g_obj_ABS_Listado };
                Metodo_Estaticos.Invoke(Clase_Estaticos, l_obj_ParametrosFuncion);
            }
        }
        #endregion
    }
}
