/*
 * Runs a record search for this selection control on a background worker while a modal wait dialog
 * is shown. Buscar cancels any search already running, keeps the message loop turning until that
 * worker stops, then starts the worker with the filter text and search field. The worker builds
 * parent-option filters from the control's relation state, loads a library assembly from disk and
 * calls a non-public method found by reflection to fetch matching records. It returns a two-item
 * list holding those records and the field that was searched.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using Microsoft.CSharp.RuntimeBinder;


namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {

        private void Buscar(string _str_filtro, string _str_CampoBusqueda)
        {
            try
            {


                g_frm_PE_Esperando = new PE_Esperando();
                // CancelAsync only requests a stop. The DoEvents loop keeps the UI responsive
                // until the previous run ends, because RunWorkerAsync throws while the worker is
                // still busy.
                g_TareaAsincrona_Buscar.CancelAsync();
                while (g_TareaAsincrona_Buscar.IsBusy)
                    Application.DoEvents();

                // The order matters: DoWork reads index 0 as the filter text and index 1 as the
                // field to search.
                List<object> argument = new List<object>();
                argument.Add(_str_filtro);
                argument.Add(_str_CampoBusqueda);

                g_TareaAsincrona_Buscar.RunWorkerAsync(argument);
                // The worker is started before ShowDialog because ShowDialog blocks this method
                // until the dialog is closed.
                g_frm_PE_Esperando.ShowDialog();
            }
            catch (Exception ex)
            {
                // On failure the dialog is closed and the reference cleared, so a later call
                // starts with a new one.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }

                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion/Buscar");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        #region Eventos_Tarea_Asincrona_Buscar

        private void TareaAsincrona_Buscar_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                List<object> ltr_Argumentos = e.Argument as List<object>;
                string str_Autocomplete = ltr_Argumentos[0].ToString();
                string str_CampoABuscar = ltr_Argumentos[1].ToString();
                object oDatosASeleccionar = null;

                // A blank or whitespace-only filter skips the lookup. The result then holds null
                // data together with the field name.
                if (str_Autocomplete.Trim().Length > 0)
                {
                    List<INTERNO_Filtro_OpcionPadre_Modelo> lstOpcionesPadreFiltro = null;

                    // The shared list is copied rather than extended, so the parent entries added
                    // below do not build up in the field across searches.
                    if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                    {
                        lstOpcionesPadreFiltro = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        lstOpcionesPadreFiltro.AddRange(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                    }

                    // An explicit parent option name comes first. Otherwise a child relation uses
                    // the linked parent control's option and id, or, with no linked control, the
                    // stored parent id. For example, a stored id of -1 adds no parent filter.
                    if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                    {
                        if (lstOpcionesPadreFiltro == null)
                        {
                            lstOpcionesPadreFiltro = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        }

                        lstOpcionesPadreFiltro.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                    }
                    else if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Hijo)
                    {
                        if (g_obj_SelsaroF3_Relacionado_Padre != null)
                        {
                            if (lstOpcionesPadreFiltro == null)
                            {
                                lstOpcionesPadreFiltro = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                            }

                            lstOpcionesPadreFiltro.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_Id));
                        }
                        else if (g_lng_SelsaroF3_Relacionado_Padre_ID > -1)
                        {
                            if (lstOpcionesPadreFiltro == null)
                            {
                                lstOpcionesPadreFiltro = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                            }

                            lstOpcionesPadreFiltro.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                        }
                    }

                    // The path is the base folder, a backslash, then the library name plus ".dll".
                    // The type name is the library name, a dot, then the options class name.
                    Assembly PAssembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    Type PType = PAssembly.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    object PClass = Activator.CreateInstance(PType);

                    // Only non-public instance methods are searched. The argument array below must
                    // match that method's parameter order.
                    MethodInfo PMethodInfo = PClass.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3, BindingFlags.NonPublic | BindingFlags.Instance);

                    // The company id and active exercise id fall back to -1 when the general
                    // values or active exercise are absent. The seventh argument is always null.
                    object[] parametros = new object[] {
                        g_str_NombreOpcion_BuscarDatos,
                        str_Autocomplete,
                        str_CampoABuscar,
                        g_P_Base_Contenedor.P_Base_ValoresGenerales != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1,
                        g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1,
                        lstOpcionesPadreFiltro,
                        null,
                        g_obj_Filtro_Auxiliar
                    };

                    oDatosASeleccionar = PMethodInfo.Invoke(PClass, parametros);
                }
                
                // Index 0 holds the records, or null, and index 1 holds the field that was
                // searched.
                List<object> lstRespuesta = new List<object>();
                lstRespuesta.Add(oDatosASeleccionar);
                lstRespuesta.Add(str_CampoABuscar);

                e.Result = lstRespuesta;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // Every caught failure marks the run cancelled, but only the general exceptions
                // are logged.
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion/TareaAsincrona_Buscar_DoWork");
                e.Cancel = true;
            }
        }

        #endregion
    }
}
