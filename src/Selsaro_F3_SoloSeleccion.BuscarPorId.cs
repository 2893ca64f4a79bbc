/*
 * Drives one selection control through an action. A new-entry action clears its id, code and
 * description and recolours its text boxes; for a parent, it also empties and disables each
 * related child. A cancel action refocuses the code box and raises the search-finished event. Any
 * other action starts a background worker with the id. That worker builds a filter list, loads a
 * library by name, creates an options type by reflection and calls a non-public lookup method,
 * storing the answer in e.Result and turning failures into e.Cancel.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using General = Selsaro_Aplicacion.General;
using Visualizacion = Selsaro_Aplicacion.Visualizacion;


namespace WelneVan
{
    #region EXTFERIA_F3_SOLOSELECCION
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {

        /// <summary>
        /// Only the last branch uses _lng_id, so for NUEVO or CANCELAR its value does not matter.
        /// </summary>
        public void Selsaro_F3_SoloSeleccion_ActualizarRegistro(Int64 _lng_id, General.Enumerados.G_ENUM_TIPOACCION _enum_TipoAccion)
        {
            try
            {
                if (_enum_TipoAccion.Equals(General.Enumerados.G_ENUM_TIPOACCION.NUEVO))
                {
                    // Both text boxes get the same background, chosen by g_bol_Obligatorio alone,
                    // so an earlier mandatory colouring is undone when the flag is off.
                    if (g_bol_Obligatorio)
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_BASE;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_BASE;
                    }

                    // -1 marks that no record is selected; the same marker is written into each
                    // child below.
                    g_lng_id = -1;
                    ex_txt_Codigo.Text = "";
                    ex_txt_Descripcion.Text = "";

                    // Only a parent clears its children: a child's lookup filters by its parent's
                    // id (see the Hijo branch of the worker), and that id has just become -1.
                    if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                    {
                        if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                        {
                            foreach (var item in g_lst_SelsaroF3_Relacionados_Hijos)
                            {
                                // Each child is fully emptied, including the deleted date and the
                                // three auxiliary slots, so nothing from the previous parent
                                // record survives.
                                item.Selsaro_F3_SoloSeleccion_Id = -1;
                                item.Selsaro_F3_SoloSeleccion_Codigo = "";
                                item.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                item.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                item.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                item.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                item.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;

                                // Children are coloured by this control's g_bol_Obligatorio, not
                                // by their own setting.
                                if (g_bol_Obligatorio)
                                {
                                    item.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    item.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    item.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                    item.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                }

                                // A null child list is skipped; when present, every child ends
                                // disabled.
                                item.Enabled = false;
                            }
                        }
                    }

                    ex_txt_Codigo.Selsaro_TextBox_Foco();
                }
                else if (_enum_TipoAccion.Equals(General.Enumerados.G_ENUM_TIPOACCION.CANCELAR))
                {
                    ex_txt_Codigo.Selsaro_TextBox_Foco();
                    // The event is raised only on cancel here, and the null-conditional call does
                    // nothing when no handler is attached.
                    Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                }
                else
                {
                    // RunWorkerAsync throws InvalidOperationException while the worker is still
                    // busy with an earlier search; the catch below then logs it and shows the
                    // search-error message.
                    g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerAsync(_lng_id);
                }
            }
            catch (Exception ee)
            {
                Control_Errores.Errores_Log(ee.Message, "Selsaro_F3_SoloSeleccion/Selsaro_F3_SoloSeleccion_ActualizarRegistro");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }


        #region PRIVATE_METODOS_EVENTOS_LOAD_BUSCAR_POR_ID
        /// <summary>
        /// Runs on a worker thread and reads only g_ fields. e.Argument must be the boxed Int64
        /// from RunWorkerAsync, or the cast throws and the general catch cancels the task.
        /// </summary>
        private void TareaAsincrona_Buscar_RegistroPorId_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                Int64 m_lng_id = (Int64)e.Argument;
                List<INTERNO_Filtro_OpcionPadre_Modelo> m_lst_INTERNO_Filtro_OpcionPadre_Modelo = null;
                // The shared filter list is copied, so adding the parent filter below leaves
                // g_lst_INTERNO_Filtro_OpcionPadre_Modelo unchanged between searches.
                if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                {
                    m_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    m_lst_INTERNO_Filtro_OpcionPadre_Modelo.AddRange(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }
                // An explicit parent option name takes precedence over a linked parent control. If
                // neither applies and the shared list is null, null is passed as the filter
                // argument.
                if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    if (m_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                    {
                        m_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    }

                    m_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Hijo)
                {
                    if (g_obj_SelsaroF3_Relacionado_Padre != null)
                    {
                        if (m_lst_INTERNO_Filtro_OpcionPadre_Modelo == null)
                        {
                            m_lst_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        }

                        m_lst_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_PRINCIPAL_Opcion_BuscarDatos,
                                                                                                         g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_SoloSeleccion_Id));
                    }

                }

                //Aqui creamos el objeto con las librerias y parametros de la opcion referente al control

                var asm = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                // The DLL and namespace share the library name. For a library named Ventas, the
                // file is root\Ventas.dll and the type is Ventas. plus the configured options
                // class name. A missing type makes CreateInstance throw, which the general catch
                // handles.
                var type = asm.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                Object obj = Activator.CreateInstance(type);

                // The lookup uses Instance | NonPublic, so only a non-public instance method is
                // found. If the method is missing or public, met is null, Invoke throws, and the
                // general catch logs it and cancels.
                var met = obj.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3_PORID, BindingFlags.Instance | BindingFlags.NonPublic);
                // The order must match the lookup method's parameters: option name, id, company
                // id, active exercise id, filter list and a final null. Company and exercise fall
                // back to -1 when the general values or the active exercise are missing.
                Object[] mParam = new Object[] {
                                                        g_str_NombreOpcion_BuscarDatos,
                                                        m_lng_id,
                                                        g_P_Base_Contenedor.P_Base_ValoresGenerales != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1,
                                                        g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1,
                                                        m_lst_INTERNO_Filtro_OpcionPadre_Modelo,
                                                        null
                                                        };
                // The returned object goes straight into e.Result. Exceptions thrown inside the
                // invoked method arrive wrapped in TargetInvocationException and reach the general
                // catch.
                e.Result = met.Invoke(obj, mParam);
            }
            catch (System.Threading.ThreadAbortException)
            {
                // The abort becomes a cancellation; ResetAbort stops it from being rethrown at the
                // end of this catch.
                e.Cancel = true;
                System.Threading.Thread.ResetAbort();
            }
            catch (Control_Errores)
            {
                //Si da este error ha de estar filtrado y saber controlarlo debidamente, por eso no lo mostramos
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Unlike Control_Errores, which cancels silently, other exceptions are logged by
                // message before cancelling, and no message is shown to the user.
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_SoloSeleccion/TareaAsincrona_Buscar_RegistroPorId_DoWork");
                //Si da este error ha de estar filtrado y saber controlarlo debidamente, por eso no lo mostramos
                e.Cancel = true;
            }
        }
        #endregion PRIVATE_METODOS_EVENTOS_LOAD_BUSCAR_POR_ID

    }
    #endregion EXTFERIA_F3_SOLOSELECCION
}
