/*
 * Loads or clears the record shown in this lookup control from a numeric id. A delete action
 * empties the code and description boxes and resets their background to the mandatory or base
 * colour. If the control is a parent, it also empties and disables each linked child control, then
 * moves focus to the code box and raises the search-finished event. A focus-change action only
 * moves focus, and any other action passes the id to a background worker. The worker builds parent
 * filters, loads an options library by reflection and invokes a non-public method whose return
 * value becomes the worker's result.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        /// <summary>
        /// Actualiza el control F3 seleccionado con los valores de la tabla seleccionada.
        /// </summary>
        /// <param name="_lng_id">Valor Id de la tabla</param>
        /// <param name="_enum_TipoAccion">Tipo de acción que actualiza el registro.</param>
        public void Selsaro_F3_ActualizarRegistro(long _lng_id, Enumerados.G_ENUM_TIPOACCION _enum_TipoAccion)
        {
            // Any exception here, including the one RunWorkerAsync throws when the worker is still
            // busy with an earlier search, is logged and reported to the user instead of
            // propagating.
            try
            {
                if (_enum_TipoAccion.Equals(Enumerados.G_ENUM_TIPOACCION.BORRAR_REGISTRO))
                {
                    // Mandatory controls keep the mandatory colour after being emptied, so an
                    // empty required field stays visibly marked.
                    if (g_bol_Obligatorio == true)
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                    }
                    // The stored id is set to -1 together with the emptied texts, so the id and
                    // the boxes describe the same cleared state.
                    g_lng_id = -1;
                    ex_txt_Codigo.Text = "";
                    ex_txt_Descripcion.Text = "";

                    if (g_enum_TipoRelacion.Equals(Selsaro_F3_TipoRelacion.Padre))
                    {
                        // Children only make sense with a parent value, so each child is emptied
                        // the same way, including its auxiliary data and deletion date.
                        if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                        {
                            //Si se borra el padre se borra también el id de los hijos.
                            foreach (Selsaro_F3 item in g_lst_SelsaroF3_Relacionados_Hijos)
                            {
                                item.Selsaro_F3_Id = -1;
                                item.Selsaro_F3_Codigo = "";
                                item.Selsaro_F3_Descripcion = "";
                                item.Selsaro_F3_FechaBorrado = null;
                                item.Selsaro_F3_DatosAuxiliares_1 = null;
                                item.Selsaro_F3_DatosAuxiliares_2 = null;
                                item.Selsaro_F3_DatosAuxiliares_3 = null;

                                // The parent's mandatory flag, not the child's own, decides the
                                // child's colour here.
                                if (g_bol_Obligatorio == true)
                                {
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }
                                // Children stay disabled until something re-enables them, so none
                                // can be filled in while the parent is empty.
                                item.Enabled = false;
                            }
                        }
                    }
                    ex_txt_Codigo.Selsaro_TextBox_Foco();
                    // The event is raised only on delete. A background search does not raise it
                    // from this method.
                    Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                }
                else
                {
                    // The id argument is ignored for focus changes. Only other actions start the
                    // lookup.
                    if (_enum_TipoAccion.Equals(Enumerados.G_ENUM_TIPOACCION.CAMBIAR_FOCO))
                    {
                        //NO HACER NADA, SOLO CAMBIAR EL FOCO.
                        ex_txt_Codigo.Selsaro_TextBox_Foco();
                    }
                    else
                    {
                        //  LANZO LA BUSQUEDA EN SEGUNDO PLANO.
                        g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerAsync(_lng_id);
                    }
                }
            }
            catch (Exception ee)
            {
                Control_Errores.Errores_Log(ee.Message, "Selsaro_F3/Selsaro_F3_ActualizarRegistro");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }
        /// <summary>
        /// OPCION DE CONSULTA LLAMA 1. (EVENTO ASINCRONO)
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void TareaAsincrona_Buscar_RegistroPorId_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The unboxing cast works because the public method passes a long to
                // RunWorkerAsync.
                long lng_id = (long)e.Argument;

                // The shared filter list is copied, so the filter added below never ends up in the
                // field's own list across repeated searches.
                List<INTERNO_Filtro_OpcionPadre_Modelo> lst_Filtro_OpcionPadre_Modelo = default(List<INTERNO_Filtro_OpcionPadre_Modelo>);
                if (g_lst_INTERNO_Filtro_OpcionPadre_Modelo != null)
                {
                    lst_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    lst_Filtro_OpcionPadre_Modelo.AddRange(g_lst_INTERNO_Filtro_OpcionPadre_Modelo);
                }

                // An explicitly configured parent option wins over a linked parent control, and at
                // most one extra filter is appended.
                if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    if (lst_Filtro_OpcionPadre_Modelo == null)
                    {
                        lst_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    }

                    lst_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else
                {
                    if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Hijo)
                    {
                        if (g_obj_SelsaroF3_Relacionado_Padre != null)
                        {
                            if (lst_Filtro_OpcionPadre_Modelo == null)
                            {
                                lst_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                            }

                            // The filter uses the parent control's current search option and id at
                            // the moment the worker runs.
                            lst_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Relacionado_Padre.Selsaro_F3_Id));
                        }
                    }
                }

                // The library file is built from the base path, a backslash and the configured
                // library name plus ".dll". The type name is that library name, a dot and the
                // options class constant.
                Assembly o_Reflexion_Libreria_Opcion = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + @"\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                Type o_Obtener_Codigo = o_Reflexion_Libreria_Opcion.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                object instance_Obtener_Codigo = Activator.CreateInstance(o_Obtener_Codigo);
                // Only a non-public instance method matches. If the name is not found, GetMethod
                // returns null and the Invoke below throws, which ends in the general catch.
                MethodInfo ejecutar_Obtener_codigo = instance_Obtener_Codigo.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3_PORID, BindingFlags.Instance | BindingFlags.NonPublic);
                // The sixth argument is passed as null into the invoked method's last parameter.
                // When there are no general values, -1 is sent as the company id; when there are
                // no general values or no active fiscal year, -1 is sent as the year id.
                object[] parametrosCodigo_Obtener_codigo = { g_str_NombreOpcion_BuscarDatos, lng_id, g_P_Base_Contenedor.P_Base_ValoresGenerales != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1, g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1, lst_Filtro_OpcionPadre_Modelo, null };

                // The invoked method's return value is stored as the worker's result and is read
                // when the worker completes.
                e.Result = ejecutar_Obtener_codigo.Invoke(instance_Obtener_Codigo, parametrosCodigo_Obtener_codigo);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true;
                // ResetAbort stops the thread abort from being rethrown at the end of the catch,
                // so the worker can end as cancelled.
                Thread.ResetAbort();
            }
            catch (Control_Errores)
            {
                // This application exception type cancels the search without being logged here.
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3/TareaAsincrona_Buscar_RegistroPorId_DoWork");
                // Every failure path marks the work as cancelled, so completion can tell a failed
                // lookup apart from a returned result.
                e.Cancel = true;
            }

        }
    }
}
