/*
 * Looks up a single record by id for the F3 selection control, either synchronously resetting the
 * control or handing the id to a background worker. ActualizarRegistro branches on the action
 * type: Limpiar clears the code box and auxiliar label, Terminar refocuses and raises the
 * finished-search event, and any other value starts the worker. The worker loads a library
 * assembly from a configured folder and calls a non-public instance method on it by reflection. It
 * passes the company, the active exercise and a snapshot of the parent-option filters.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WelneVan {
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl {
        #region Propiedades

        public void Selsaro_F3_SoloSeleccion_Simple_ActualizarRegistro(long _lng_id, Enumerados.G_ENUM_TIPOACCION _enum_TipoAccion) {
            try {
                // The background colour goes back to the mandatory or the base colour, so a
                // cleared required field stays highlighted.
                if (_enum_TipoAccion.Equals(Enumerados.G_ENUM_TIPOACCION.Limpiar)) {
                    if (g_bol_Obligatorio) {
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    } else {
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                    }

                    g_lng_id = -1;
                    ex_txt_Codigo.Text = "";
                    ex_lbl_DatoAuxiliar.Text = "";

                    this.ex_txt_Codigo.Selsaro_TextBox_Foco();
                } else if (_enum_TipoAccion.Equals(Enumerados.G_ENUM_TIPOACCION.Terminar)) {
                    this.ex_txt_Codigo.Selsaro_TextBox_Foco();

                    Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                } else {
                    // RunWorkerAsync throws InvalidOperationException while the worker is still
                    // busy; that lands in the catch below, which logs it and shows the
                    // search-error message.
                    this.g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerAsync(_lng_id);
                }
            } catch (Exception ex) {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion_Simple/Selsaro_F3_SoloSeleccion_Simple_ActualizarRegistro");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        private void TareaAsincrona_Buscar_RegistroPorId_DoWork(object sender, DoWorkEventArgs e) {
            try {
                // The argument is the boxed long passed at RunWorkerAsync; unboxing requires
                // exactly a long.
                long lngIdRegistro = (long)e.Argument;

                //Librerias
                //***************************************************************************************************************************
                Assembly _Assembly = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type _Type = _Assembly.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);

                //Invocar a únicos
                //***************************************************************************************************************************
                object _objOpcionLibreria = Activator.CreateInstance(_Type);
                // Only non-public instance methods match; if none has this name, _MethodInfo is
                // null and Invoke throws, which the last catch logs.
                MethodInfo _MethodInfo = _objOpcionLibreria.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3_PORID, BindingFlags.NonPublic | BindingFlags.Instance);

                List<INTERNO_Filtro_OpcionPadre_Modelo> lst_INTERNO_Filtro_OpcionPadre_BBDD_Modelo = null;
                // The list is copied so the worker holds its own snapshot; a null or empty filter
                // list is passed as null.
                if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null && g_lst_INTERNO_Filtro_OpcionPadre_Modelo.Count > 0) {
                    lst_INTERNO_Filtro_OpcionPadre_BBDD_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }

                // Arguments are matched to the target method by position; a missing company or
                // exercise is sent as -1.
                object[] objArgumentos = new object[] {
                    g_str_NombreOpcion_BuscarDatos,
                    lngIdRegistro,
                    (g_P_Base_Contenedor.P_Base_ValoresGenerales != null) ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1L,
                    (g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null) ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1L,
                    lst_INTERNO_Filtro_OpcionPadre_BBDD_Modelo,
                    null
                };

                // The loaded module's return value becomes the worker result; any failure below
                // is logged and only sets Cancel, so no error reaches the caller.
                e.Result = _MethodInfo.Invoke(_objOpcionLibreria, objArgumentos);
            } catch (ThreadAbortException) {
                e.Cancel = true;
                // ResetAbort cancels the pending abort, so the worker thread can finish instead of
                // being torn down.
                System.Threading.Thread.ResetAbort();
            } catch (Control_Errores) {
                e.Cancel = true;
            } catch (Exception ex) {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion_Simple/TareaAsincrona_Buscar_RegistroPorId_DoWork");
                e.Cancel = true;
            }
        }
        #endregion
    }
}
