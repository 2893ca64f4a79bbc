/*
 * Runs a search for this selection control on a BackgroundWorker while a modal waiting form blocks
 * the UI. Buscar stops any running search, pumps messages until the worker is idle, packs the
 * filter and search field into a list, starts the worker and then shows the waiting form. The
 * DoWork handler unpacks that list, loads a library by name through reflection and invokes a
 * non-public instance method on one of its types. It passes the filter, the company, the active
 * fiscal year and the parent-option filters. Its result pairs the returned object with the search
 * field.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;

namespace WelneVan {
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl {
        #region Metodos
#pragma warning disable 0168
        /// <summary>
        /// The waiting form is shown modally only after RunWorkerAsync, so this method returns only
        /// once that form has been closed.
        /// </summary>
        private void Buscar(string _str_filtro, string _str_CampoBusqueda) {
            try {
                //Creo el frm de esperando
                this.g_frm_PE_Esperando = new Selsaro_Formularios.PE_Esperando();
                //Inicio el proceso
                this.g_TareaAsincrona_Buscar.CancelAsync();
                // CancelAsync only requests cancellation, and DoWork here never checks
                // CancellationPending, so this loop waits for the current search to finish while
                // DoEvents keeps the UI responsive; calling RunWorkerAsync while busy would throw.
                while (this.g_TareaAsincrona_Buscar.IsBusy) {
                    //Refresco la aplicación
                    Application.DoEvents();
                }
                //Preparo los parámetros que se le pasan a la tarea asíncrona
                List<object> _lst_Parametros = new List<object>();
                // Order matters: DoWork reads index 0 as the filter and index 1 as the search
                // field.
                _lst_Parametros.Add(_str_filtro);
                _lst_Parametros.Add(_str_CampoBusqueda);
                //Lanzo la tarea asíncrona que lanzará el procedimiento que traerá los datos
                this.g_TareaAsincrona_Buscar.RunWorkerAsync(_lst_Parametros);
                //Muestro el frm de esperando
                this.g_frm_PE_Esperando.ShowDialog();
            }
            catch (Exception ex) {
                // Closing and clearing the form keeps a failed start from leaving a waiting form
                // behind.
                if (this.g_frm_PE_Esperando != null) {
                    //Cierro el frm de Esperando
                    this.g_frm_PE_Esperando.Close();
                    this.g_frm_PE_Esperando = null;
                }
                //Genero el fichero de logs
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion_Simple/Buscar");
                //Mostramos el mensaje
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }
#pragma warning restore 0168
        #endregion

        #region Tareas Asíncronas
        private void TareaAsincrona_Buscar_DoWork(object sender, DoWorkEventArgs e) {
#pragma warning disable 0168
            try {
                //Extraigo la lista de parámetros
                List<object> _lst_Parametros = e.Argument as List<object>;
                // A null argument list or null entries throw here, and that lands in the generic
                // catch, which logs it and sets Cancel.
                string _str_filtro = _lst_Parametros[0].ToString();
                string _str_CampoBusqueda = _lst_Parametros[1].ToString();
                //Lanzo el procedimiento que trae los datos
                dynamic _dyn_objeto = null;
                // A filter of only whitespace skips the library call, so the result carries a null
                // data object plus the search field.
                if (_str_filtro.Trim().Length > 0) {
                    // Creamos una instancia de la clase.
                    //Cargamos la librería
                    Assembly _objObjetoReflexion = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + this.g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    //Obtenemos el tipo
                    Type _objTipo = _objObjetoReflexion.GetType(this.g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    //Creamos la instancia
                    object _objObjeto = Activator.CreateInstance(_objTipo);
                    //Obtenemos el método y lanzamos
                    MethodInfo _method = _objObjeto.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3, BindingFlags.NonPublic | BindingFlags.Instance);
                    //Los parámetros auxiliares siempre los transferiremos
                    List<INTERNO_Filtro_OpcionPadre_Modelo> _lst_Filtro_OpcionPadre = null;
                    // An empty or null parent-filter list is sent as null; otherwise a copy is
                    // sent, so the worker does not share the control's list.
                    if ((this.g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null) && (this.g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Count > 0)) {
                        _lst_Filtro_OpcionPadre = new List<INTERNO_Filtro_OpcionPadre_Modelo>(this.g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                    }
                    // Positions must match the invoked method's parameters; -1 is sent when the
                    // general values or the active fiscal year are missing.
                    object[] _array = new object[]{
                        this.g_str_NombreOpcion_BuscarDatos,
                        _str_filtro,
                        _str_CampoBusqueda,
                        (this.g_P_Base_Contenedor.P_Base_ValoresGenerales != null) ? this.g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1L,
                        ((this.g_P_Base_Contenedor.P_Base_ValoresGenerales!=null)&&(this.g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo!=null))?this.g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1L,
                        _lst_Filtro_OpcionPadre,
                        null,
                        this.g_obj_Filtro_Auxiliar};
                    // Exceptions raised inside the invoked method arrive wrapped in
                    // TargetInvocationException, so they reach the generic catch rather than the
                    // Control_Errores one.
                    _dyn_objeto = _method.Invoke(_objObjeto, _array);
                }
                List<object> _lst_Resultado = new List<object>();
                _lst_Resultado.Add(_dyn_objeto);
                _lst_Resultado.Add(_str_CampoBusqueda);
                e.Result = _lst_Resultado;
            } catch (ThreadAbortException) {
                // With Cancel set, the completed event reports Cancelled, and reading Result then
                // throws.
                e.Cancel = true;
            } catch (Control_Errores) {
                // Control_Errores exceptions are treated as cancellations without being logged
                // here.
                e.Cancel = true;
            } catch (Exception ex) {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion_Simple/TareaAsincrona_Buscar_DoWork");
                e.Cancel = true;
            }
#pragma warning restore 0168
        }
        #endregion
    }
}
