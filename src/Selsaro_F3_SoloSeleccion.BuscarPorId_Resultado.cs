/*
 * Finishes a background lookup of one record by its id for this selection control. It reads the
 * id, code, description, deletion date and up to three auxiliary values from the result object by
 * reflection, using property names supplied by g_obj_ABS_F3. It writes those values into the
 * control's text boxes and properties. When the control is a parent, its related child controls
 * are cleared and enabled. The search-finished event is raised when the id changes or when the
 * result carries no id, and any exception is logged and reported to the user.
 */
using Selsaro_Aplicacion;
using System;
using Selsaro_Aplicacion.General;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        /// <summary>
        /// Does nothing on a cancelled run or a null result, and in those cases the code box does
        /// not get focus at the end.
        /// </summary>
        private void TareaAsincrona_Buscar_RegistroPorId_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Checked first because reading e.Result on a cancelled run throws
                // InvalidOperationException.
                if (!e.Cancelled)
                {
                    if (e.Result != null)
                    {
                        // Typed as dynamic, so the values read below are dynamic and are converted
                        // to the target field or property types at run time, when they are
                        // assigned.
                        dynamic datoResultado = e.Result;

                        if (datoResultado != null)
                        {
                            // If the configured id property does not exist, GetProperty returns
                            // null and the GetValue call throws, which sends control to the catch
                            // block.
                            var campoId = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(datoResultado, null);

                            if (campoId != null)
                            {
                                // Holds the id from before this lookup so the check at the end
                                // raises the event only on a change. For example, old 5 and new 5
                                // raises nothing, while old 5 and new 7 raises it.
                                long lng_tmp_Id = g_lng_id;
                                // Resets both text boxes to the mandatory or base background,
                                // which clears any other colour they were showing.
                                if (g_bol_Obligatorio)
                                {                                    
                                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                }

                                // Runtime conversion: if the id value cannot convert implicitly to
                                // the field's type, this throws and the catch handles it.
                                g_lng_id = campoId;

                                var campoCodigo = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(datoResultado, null);
                                if (campoCodigo != null)
                                {
                                    // Convert.ToString lets a numeric code fill the text box. When
                                    // the code is null, the box keeps its previous text.
                                    this.ex_txt_Codigo.Text = Convert.ToString(campoCodigo);
                                }
                                var campoDescripcion = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(datoResultado, null);
                                if (campoDescripcion != null)
                                {
                                    // When the description is null, the box keeps its previous
                                    // text. A non-string value must convert to string at run time,
                                    // or this line throws.
                                    this.ex_txt_Descripcion.Text = campoDescripcion;
                                }
                                // Unlike code and description, the deletion date is always
                                // overwritten. It becomes null when the record has none, so a date
                                // from an earlier record never stays.
                                DateTime? campoFechaBorrado = null;
                                var tmpFechaBorrado = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(datoResultado, null);
                                if (tmpFechaBorrado != null)
                                {
                                    campoFechaBorrado = tmpFechaBorrado;
                                }
                                Selsaro_F3_SoloSeleccion_FechaBorrado = campoFechaBorrado;

                                // An auxiliary value is read only when its property name is
                                // non-null and not blank. Otherwise the property keeps whatever
                                // value it held before.
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                {
                                    Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(datoResultado, null);
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                {
                                    Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(datoResultado, null);
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                {
                                    Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = datoResultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(datoResultado, null);
                                }
                                #region Encendemos controles Relacionados                               
                                // Only a parent touches its children. Each child is emptied (id
                                // -1, blank code and description, null date and auxiliary values)
                                // and enabled, so the user must pick again under the new parent.
                                if (this.g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                                {
                                    //RELACIONADOS Con padre en el mismo formulario
                                    if (this.g_lst_SelsaroF3_Relacionados_Hijos != null)
                                    {
                                        foreach (Selsaro_F3_SoloSeleccion itmHijo in this.g_lst_SelsaroF3_Relacionados_Hijos)
                                        {
                                            itmHijo.Selsaro_F3_SoloSeleccion_Id = -1;
                                            itmHijo.Selsaro_F3_SoloSeleccion_Codigo = "";
                                            itmHijo.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                            itmHijo.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                            itmHijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                            itmHijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                            itmHijo.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;
                                            // The child's background follows this parent's
                                            // mandatory flag, not the child's own.
                                            if (g_bol_Obligatorio)
                                            {
                                                itmHijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                itmHijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                itmHijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                itmHijo.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                            }
                                            // Enables the child even if it was disabled while no
                                            // parent had been chosen.
                                            itmHijo.Enabled = true;
                                        }
                                    }
                                }
                                #endregion
                                #region Hacemos disparo de Busqueda
                                // Compares against the id saved before the assignment above, so
                                // re-selecting the same record does not raise the event.
                                if (lng_tmp_Id != g_lng_id)
                                {
                                    //Disparamos el evento
                                    Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                                }
                                #endregion
                            }
                            else
                            {
                                #region Hacemos disparo de Busqueda
                                //Disparamos el evento
                                Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                                #endregion
                            }
                        }
                        // Runs for every non-cancelled, non-null result, including one whose id
                        // was null.
                        ex_txt_Codigo.Selsaro_TextBox_Foco();
                    }
                }
            }
            catch (Exception ex)
            {
                // Logs with an empty first argument and the method's location, then shows the
                // generic search-error message. The exception does not propagate further.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion/TareaAsincrona_Buscar_RegistroPorId_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());

            }
        }
    }
}
