/*
 * Handles the description box of the control. Pressing F3 opens a listing form loaded by
 * reflection from an external library. Any other key marks the description as edited. On losing
 * focus, an edited text that differs from the text held on entry runs Buscar on the description
 * field. GotFocus stores the entry text in Tag, KeyDown sets g_bol_Cambio_Descripcion, and
 * LostFocus reads both. g_bol_Bloquear_F3_Descripcion switches off both the F3 handling and the
 * search on leaving.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using System;
using System.Collections.Generic;
using System.Drawing.Design;
using System.Reflection;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        #region Eventos de los Objetos

        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_KeyDown(object sender, KeyEventArgs e)
        {
            // While blocked, the key neither opens the listing nor marks the description as
            // changed.
            if (!g_bol_Bloquear_F3_Descripcion)
            {
                switch (e.KeyCode)
                {
                    case Keys.F3:
                        F3_Pulsado(sender as Selsaro_TextBox);
                        break;
                    default:
                        // Every key other than F3 sets the flag, arrows and Tab included; whether
                        // the text really changed is only checked in LostFocus.
                        g_bol_Cambio_Descripcion = true;
                        break;
                }
            }
        }
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_GotFocus(object sender, EventArgs e)
        {
            // Tag keeps the text as it was on entry, which is the baseline LostFocus compares
            // against.
            ex_txt_Descripcion.Tag = ex_txt_Descripcion.Text;
        }
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus(object sender, EventArgs e)
        {

            try
            {
                if (!g_bol_Bloquear_F3_Descripcion)
                {
                    if (g_bol_Cambio_Descripcion)
                    {
                        g_bol_Cambio_Descripcion = false;
                        // Typing in the box only triggers a search if the final text differs from
                        // Tag. For example, entering on "Tornillo", editing, and returning to
                        // "Tornillo" runs no search.
                        if (!ex_txt_Descripcion.Tag.ToString().Equals(ex_txt_Descripcion.Text))
                        {
                            g_str_Filtro = ex_txt_Descripcion.Text;
                            g_str_CampoBusqueda = g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION();
                            Buscar(g_str_Filtro, g_str_CampoBusqueda);
                        }
                    }
                    // The flag is cleared on every leave, so the next edit starts tracking afresh.
                    g_bol_Cambio_Descripcion = false;
                }

            }
            catch (Exception ex)
            {
                // Errors from the comparison or the search are logged and not rethrown, so focus
                // still moves on.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3/ex_txt_Descripcion_Selsaro_TextBox_Evento_LostFocus");
            }
        }
        private void ex_txt_Descripcion_Selsaro_TextBox_Evento_TextChanged(object sender, EventArgs e)
        {
            // The container is only marked as modified while it is enabled.
            if (g_P_Base_Contenedor.Enabled)
            {
                g_P_Base_Contenedor.P_Base_SeModificoDatosPantalla = true;
            }
            // The change is forwarded to the control's own subscribers with the original event
            // arguments.
            if (Selsaro_F3_Evento_TextChanged != null)
            {
                Selsaro_F3_Evento_TextChanged(this, e);
            }
        }
        private void F3_Pulsado(Selsaro_TextBox _ex_txt_Actual)
        {
            // The listing opens only when the permission check for g_str_NombreOpcion_BuscarDatos
            // passes; otherwise F3 does nothing.
            if (Selsaro_General.Datos_Generales.Permisos_Comprobar(g_str_NombreOpcion_BuscarDatos, g_lst_INTERNO_Permisos_Modelo, (int)Selsaro_General.Datos_Generales.TIPOS_PERMISOS._P, true))
            {
                // The filter defaults to the code field and code text, and switches to the
                // description when the triggering box is ex_txt_Descripcion.
                string _str_Campo_Filtro = g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO();
                string _str_Filtro = ex_txt_Codigo.Text;
                if (_ex_txt_Actual.Name.Equals("ex_txt_Descripcion"))
                {
                    _str_Campo_Filtro = g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION();
                    _str_Filtro = ex_txt_Descripcion.Text;
                }

                // The path is the library root, a backslash, the library name and ".dll". The form
                // type name is the library name plus "." plus the configured class name.
                Assembly _Assembly_Dinamica = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type _Formulario_Dinamico;
                _Formulario_Dinamico = _Assembly_Dinamica.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                object _ChildForm = Activator.CreateInstance(_Formulario_Dinamico);
                // The load routine is looked up as a non-public instance method and is called
                // last, with the parameter array below.
                MethodInfo _MethodInfo_Load_PRIVATE = _ChildForm.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_CARGAR_LISTADO, BindingFlags.NonPublic | BindingFlags.Instance);
                // Evento_RegistroSeleccionado is bound to the listing's event, so a record chosen
                // there is reported back to this control. CreateDelegate throws if its signature
                // does not fit the event type.
                MethodInfo _MethodInfo_Evento_PRIVATE = typeof(Selsaro_F3).GetMethod("Evento_RegistroSeleccionado", BindingFlags.NonPublic | BindingFlags.Instance);
                EventInfo EventInfo_Evento = _ChildForm.GetType().GetEvent(Variables.G_STR_LIBRERIA_OPCIONES_EVENTO_REGISTROSELECCIONADO);
                Type TypeEventHandler = EventInfo_Evento.EventHandlerType;
                Delegate delegate_Handler = Delegate.CreateDelegate(TypeEventHandler, this, _MethodInfo_Evento_PRIVATE);
                EventInfo_Evento.AddEventHandler(_ChildForm, delegate_Handler);


                // The control's own parent filters are copied into a new list, so the additions
                // below leave the field unchanged. The list stays null when no source applies.
                List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_INTERNO_Filtro_OpcionPadre_Modelo = null;

                if (this.g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                {
                    _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    _lst_INTERNO_Filtro_OpcionPadre_Modelo.AddRange(this.g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }

                // An explicit parent option takes precedence. Only without it does a child
                // relation fall back to the linked parent's option and Id.
                if (this.g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    if (_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                    {
                        _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    }
                    
                    _lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(this.g_str_SelsaroF3_Relacionado_Padre_OPCION, this.g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else
                {

                    if (this.g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Hijo)
                    {
                        if (this.g_obj_SelsaroF3_Relacionado_Padre != null)
                        {
                            if (_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                            {
                                _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                            }
                            _lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(this.g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos, this.g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_Id));
                        }
                    }
                }

                // The value is 0 when the Add button is visible and 100 when it is hidden.
                int _int_SituacionBotonAdd = 0;
                if (!g_bol_BotonAdd_Visible)
                {
                    _int_SituacionBotonAdd = 100;
                }

                // The positions in this array must match the load method's parameters; the inline
                // comments name the false and null slots. The object sent to maintenance falls
                // back to the parent Id.
                object[] obj_Lista_Parametros = new object[] { 
                                                                    g_str_NombreOpcion_BuscarDatos, 
                                                                    true, 
                                                                    _int_SituacionBotonAdd, 
                                                                    this.g_P_Base_Contenedor, 
                                                                    this.g_P_Base_Contenedor.P_Base_ValoresGenerales, 
                                                                    this.g_P_Base_Contenedor.P_Base_FechaTrabajo, 
                                                                    _str_Campo_Filtro, 
                                                                    _str_Filtro,
                                                                    false,//_bol_HacerBusquedaEnBaseDeDatos
                                                                    false, //_bol_SituarConsulta_SDF_Al_Volver_A_Principal
                                                                    _lst_INTERNO_Filtro_OpcionPadre_Modelo,
                                                                    null,//_int_SituarConsulta_SDF_Al_Volver_A_Principal
                                                                    g_dct_ListadoFiltros,
                                                                    (this.Selsaro_F3_Objeto_ParaEnviarAMantenimiento != null) ? this.Selsaro_F3_Objeto_ParaEnviarAMantenimiento : this.g_lng_SelsaroF3_Relacionado_Padre_ID,
                                                                    g_obj_Filtro_Auxiliar,
                                                                    this.g_obj_ABS_Listado
                                                                };

                // No catch wraps this call, so failures from loading or invoking reach the KeyDown
                // handler; errors inside the load method arrive wrapped in
                // TargetInvocationException.
                _MethodInfo_Load_PRIVATE.Invoke(_ChildForm, obj_Lista_Parametros);
            }
        }
        #endregion


    }
}
