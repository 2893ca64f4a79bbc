/*
 * Runs a record search for this option on a background worker while a modal waiting form is shown.
 * Buscar cancels any search still running on the shared worker and waits for it to finish. It then
 * starts the worker with the filter and field packed into a list and shows the waiting form.
 * TareaAsincrona_Buscar_DoWork unpacks that list and, for a non-blank filter, builds the
 * parent-option filters. It loads the option's library by reflection, invokes its record lookup,
 * and returns the record and field name through e.Result.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Formularios;
using Selsaro_Aplicacion.General;
using System.ComponentModel;

using Microsoft.CSharp.RuntimeBinder;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        /// <summary>
        /// Llama al procedimiento de una opción en la que se puede buscar el registro
        /// </summary>
        /// <param name="_str_filtro">Filtro para buscar. Indicado por el usuario</param>
        /// <param name="_str_CampoBusqueda">Campo de la tabla por la que buscar</param>
        private void Buscar(String _str_filtro, String _str_CampoBusqueda)
        {
            try
            {
                // The form is created before the worker starts, so the catch block can close it if
                // starting fails.
                g_frm_PE_Esperando = new PE_Esperando();
                //Paramos cualquier llamada en curso
                g_TareaAsincrona_Buscar.CancelAsync();
                // CancelAsync only requests a stop, and RunWorkerAsync throws while the worker is
                // busy, so this loop pumps UI messages until the previous run has ended.
                while (g_TareaAsincrona_Buscar.IsBusy)
                    Application.DoEvents();
                //-----
                //Agrupamos sus parámetros
                var _listado_param = new List<object> { _str_filtro, _str_CampoBusqueda };
                //-----
                //Tarea asíncrona
                g_TareaAsincrona_Buscar.RunWorkerAsync(_listado_param);
                // ShowDialog blocks here until the form is closed, while DoWork runs on the worker
                // thread.
                g_frm_PE_Esperando.ShowDialog();
            }
            catch (Exception ex)
            {
                // On failure the modal form must be closed and cleared, or it would stay open over
                // the control.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3/Buscar");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        /// <summary>
        /// Tarea asíncrona, para buscar por el registro que se indique
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TareaAsincrona_Buscar_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                //Parámetros de la tarea asíncrona
                var _listado_param = e.Argument as List<object>;
                // Buscar packs the list with the filter at index 0 and the search field at index
                // 1.
                string _str_filtro = _listado_param[0].ToString();
                string _str_CampoBusqueda = _listado_param[1].ToString();
                //-----
                //Recuperamos los datos
                dynamic _tmp_obj = null;
                // A blank or whitespace-only filter skips the lookup, so a filter of "  " gives a
                // result list whose first item is null.
                if (_str_filtro.Trim().Length > 0)
                {
                    //En caso de que pueda haber opciones que podrían filtrar esta opción
                    List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                    {
                        // The shared list is copied so the parent filter added below does not
                        // change it.
                        _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        _lst_INTERNO_Filtro_OpcionPadre_Modelo.AddRange(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                    }
                    // An explicit related parent option takes precedence, and the Hijo relation is
                    // only used when none is set, so at most one parent filter is added.
                    if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                    {
                        if (_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                        {
                            _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        }
                        _lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                    }
                    else if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Hijo)
                    {
                        if (g_obj_SelsaroF3_Relacionado_Padre != null)
                        {
                            if (_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                            {
                                _lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                            }
                            _lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_Id));
                        }
                    }
                    //-----
                    //Llamamos a la librería para que nos recupere el registro
                    Assembly _OpLibreria = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    // The library path is the root folder, a backslash, then the library name plus
                    // ".dll", and the type is looked up as library name, a dot, then the options
                    // class name.
                    Type _tipo = _OpLibreria.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    object _tmp_Operaciones = Activator.CreateInstance(_tipo);
                    // The argument order must match the invoked method's parameters, and the
                    // company and active-exercise ids fall back to -1 when general values or the
                    // active exercise are missing.
                    object[] _str_Parametros = new object[] { g_str_NombreOpcion_BuscarDatos, _str_filtro, _str_CampoBusqueda, g_P_Base_Contenedor.P_Base_ValoresGenerales != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1, g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1, _lst_INTERNO_Filtro_OpcionPadre_Modelo, null, g_obj_Filtro_Auxiliar };
                    MethodInfo method = _tmp_Operaciones.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3, BindingFlags.NonPublic | BindingFlags.Instance);
                    // If no non-public instance method has that name, method is null and Invoke
                    // throws, so the general catch logs the error and cancels.
                    _tmp_obj = method.Invoke(_tmp_Operaciones, _str_Parametros);
                    //-----
                }
                // The completed result holds the record, or null, at index 0 and the search field
                // name at index 1.
                var _tmp_lst_modelos = new List<object>();
                _tmp_lst_modelos.Add(_tmp_obj);
                _tmp_lst_modelos.Add(_str_CampoBusqueda);
                //-----
                e.Result = _tmp_lst_modelos;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Every failure marks the search as cancelled.
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                // A Control_Errores exception cancels the search without being logged here.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged under this method's name before the search is
                // cancelled.
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3/TareaAsincrona_Buscar_DoWork");
                e.Cancel = true;
            }
        }
    }
}
