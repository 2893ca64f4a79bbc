/*
 * Applies the outcome of a background record search to this lookup control, which pairs a code
 * text box with a description text box. When the worker finishes, the waiting form is closed and
 * the result list is unpacked. A found record's id, code, description, deletion date and optional
 * extra fields are read by reflection, using property names supplied by g_obj_ABS_F3, and shown in
 * the control. Related controls are then adjusted: children of a parent control are cleared and
 * then either enabled or disabled, and another control may be filled with a copy of the selection.
 * A miss clears the box the user did not type in and colours it as an error. The shared id
 * g_lng_id is compared before and after the update, and the completion event is raised only when
 * it changed.
 */
using Selsaro_Aplicacion.Visualizacion;
using System;
using Selsaro_Aplicacion.General;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {

        /// <summary>
        /// RunWorkerCompleted handler for the search worker. Every outcome (cancelled, found, not
        /// found or failed) passes through the finally block, so the waiting form never outlives
        /// the search.
        /// </summary>
        private void TareaAsincrona_Buscar_Completed(object sender, RunWorkerCompletedEventArgs e)
        {

            try
            {
                // The field is set to null straight after Close, so the same check in the finally
                // block will not close the form a second time.
                if (g_frm_PE_Esperando!=null)
                {
                    g_frm_PE_Esperando.Close(); g_frm_PE_Esperando = null;
                }

                // Blocks the calling thread for 10 ms after the waiting form closes and before any
                // control is changed.
                System.Threading.Thread.Sleep(10);
                

                // A cancelled search changes nothing: the text boxes, g_lng_id and the child
                // controls keep their current state, and no event is raised.
                if (!e.Cancelled)
                {
                    // For a BackgroundWorker, reading e.Result when the worker ended with an error
                    // rethrows that error. The catch block then logs it and shows the search error
                    // message.
                    if (e.Result != null)
                    {
                        // e.Result is expected to be a two-item list: the found record (or null)
                        // first, then the name of the field the user searched from. Any other
                        // shape throws here and the catch below logs it and discards the result.
                        List<object> x_lst_Resultado = e.Result as List<object>;

                        // The name of the field the search started from. It is compared with the
                        // description field name further down to decide which text box to clear
                        // when nothing matches.
                        string x_Campo_Enfocado = x_lst_Resultado[1].ToString();

                        // The id before this result is applied. The check at the end compares it
                        // with the new id: for example, 5 to 5 raises no event, while 5 to -1 (a
                        // miss) does.
                        long x_int_Anterior = g_lng_id;

                        // Held as dynamic, so every GetType/GetProperty/GetValue chain below is
                        // bound at run time. If a configured property name does not exist, the
                        // chain fails at run time and ends in the catch block.
                        dynamic x_dyn_Resultado = x_lst_Resultado[0];


                        // A null record and a record whose id property is null are handled
                        // separately. Only the null-record branch sets g_lng_id to -1 and disables
                        // child controls.
                        if (x_dyn_Resultado != null)
                        {
                            // The record counts as found only when its id property holds a value.
                            // All the field names come from g_obj_ABS_F3, so the same handler
                            // serves whatever entity type that object describes.
                            if (x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(x_dyn_Resultado, null) != null)
                            {
                                // A hit replaces any error colour left from an earlier miss:
                                // mandatory controls get the mandatory background and the others
                                // get the base one.
                                if (g_bol_Obligatorio)
                                {
                                    ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }

                                // El id se toma del valor en base de datos
                                g_lng_id = (long)x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(x_dyn_Resultado, null);


                                // The code and the description are each written only when they
                                // have a value. A null leaves whatever text the box already held.
                                if (x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(x_dyn_Resultado, null) != null)
                                {
                                    // Convert.ToString turns a code stored as a number or another
                                    // type into text for the box.
                                    ex_txt_Codigo.Text = Convert.ToString(x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(x_dyn_Resultado, null));
                                }

                                if (x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(x_dyn_Resultado, null) != null)
                                {
                                    // Assigned through dynamic binding, so the runtime value must
                                    // be convertible to the Text property's string type.
                                    ex_txt_Descripcion.Text = x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(x_dyn_Resultado, null);
                                }

                                // Unlike the code and the description, the deletion date is reset
                                // to null when absent. A date from the previously selected record
                                // therefore cannot carry over.
                                if (x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(x_dyn_Resultado, null) != null)
                                {
                                    Selsaro_F3_FechaBorrado = (DateTime?)x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(x_dyn_Resultado, null);
                                }
                                else
                                {
                                    Selsaro_F3_FechaBorrado = null;
                                }


                                // Mirar si se tiene que cargar la informacion de ejercicio de baja
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                                {
                                    if (x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(x_dyn_Resultado, null) != null)
                                    {
                                        Selsaro_F3_IdEjercicio_Baja = (long?)x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(x_dyn_Resultado, null);
                                    }
                                    else
                                    {
                                        Selsaro_F3_IdEjercicio_Baja = null;
                                    }
                                }


                                // Each extra-data slot is read only when its property name is
                                // configured, but then it is assigned without a null check. A
                                // configured slot whose record value is null becomes null, and an
                                // unconfigured slot keeps its old value.
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                {
                                    Selsaro_F3_DatosAuxiliares_1 = x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(x_dyn_Resultado, null);
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                {
                                    Selsaro_F3_DatosAuxiliares_2 = x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(x_dyn_Resultado, null);
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                {
                                    Selsaro_F3_DatosAuxiliares_3 = x_dyn_Resultado.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(x_dyn_Resultado, null);
                                }



                                // When this control is a parent, a new hit wipes every child's id
                                // (to -1), code, description, dates and extra data, and re-enables
                                // the child. As a result, no child keeps a selection made under
                                // the previous parent.
                                if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                                {
                                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                    {
                                        foreach (Selsaro_F3 x_obj_Hijo in g_lst_SelsaroF3_Relacionados_Hijos)
                                        {
                                            x_obj_Hijo.Selsaro_F3_Id = -1;
                                            x_obj_Hijo.Selsaro_F3_Codigo = "";
                                            x_obj_Hijo.Selsaro_F3_Descripcion = "";
                                            x_obj_Hijo.Selsaro_F3_FechaBorrado = null;
                                            x_obj_Hijo.Selsaro_F3_IdEjercicio_Baja = null;
                                            x_obj_Hijo.Selsaro_F3_DatosAuxiliares_1 = null;
                                            x_obj_Hijo.Selsaro_F3_DatosAuxiliares_2 = null;
                                            x_obj_Hijo.Selsaro_F3_DatosAuxiliares_3 = null;


                                            // The children's colours follow this control's
                                            // mandatory flag here. The copy-target branch below
                                            // uses each child's own
                                            // Selsaro_F3_PRINCIPAL_Obligatorio instead.
                                            if (g_bol_Obligatorio)
                                            {
                                                x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            }

                                            // Children are enabled on a hit. The not-found branch
                                            // disables them.
                                            x_obj_Hijo.Enabled = true;
                                        }
                                    }
                                }


                                #region CON_ORIGEN
                                // Mirrors the selection into a second lookup control when one is
                                // linked.
                                if (g_Selsaro_F3_Objeto_CopiarInformacion != null)
                                {
                                    // The copy happens only when three conditions hold: the target
                                    // is empty (id -1), this control now holds a real id (greater
                                    // than -1) and the target is enabled. For example, a target at
                                    // -1 with g_lng_id 42 receives 42, while a target already at 7
                                    // is left alone.
                                    if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Id == -1 && g_lng_id > -1 && g_Selsaro_F3_Objeto_CopiarInformacion.Enabled == true)
                                    {
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Id = g_lng_id;
                                        // Copies the text box contents, which at this point
                                        // include the code and description just written above.
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Codigo = ex_txt_Codigo.Text;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Descripcion = ex_txt_Descripcion.Text;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_FechaBorrado = Selsaro_F3_FechaBorrado;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_IdEjercicio_Baja = Selsaro_F3_IdEjercicio_Baja;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_1 = Selsaro_F3_DatosAuxiliares_1;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_2 = Selsaro_F3_DatosAuxiliares_2;
                                        g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_3 = Selsaro_F3_DatosAuxiliares_3;


                                        // If the target is itself a parent, its children are reset
                                        // and enabled in the same way as this control's own
                                        // children are above.
                                        if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONAL_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                                        {

                                            if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONADOS_Objetos_Hijos != null)
                                            {
                                                foreach (Selsaro_F3 x_obj_Hijo in g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONADOS_Objetos_Hijos)
                                                {
                                                    x_obj_Hijo.Selsaro_F3_Id = -1;
                                                    x_obj_Hijo.Selsaro_F3_Codigo = "";
                                                    x_obj_Hijo.Selsaro_F3_Descripcion = "";
                                                    x_obj_Hijo.Selsaro_F3_FechaBorrado = null;
                                                    x_obj_Hijo.Selsaro_F3_IdEjercicio_Baja = null;
                                                    x_obj_Hijo.Selsaro_F3_DatosAuxiliares_1 = null;
                                                    x_obj_Hijo.Selsaro_F3_DatosAuxiliares_2 = null;
                                                    x_obj_Hijo.Selsaro_F3_DatosAuxiliares_3 = null;

                                                    // Each child's colour is chosen by that child's own
                                                    // mandatory setting.
                                                    if (x_obj_Hijo.Selsaro_F3_PRINCIPAL_Obligatorio)
                                                    {
                                                        x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                        x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                    }
                                                    else
                                                    {
                                                        x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                        x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                    }

                                                    x_obj_Hijo.Enabled = true;
                                                }
                                            }

                                        }


                                    }
                                }
                                #endregion CON_ORIGEN

                            }
                            else
                            {
                                // The record came back but its id is null. If the user searched
                                // from the description, the code box is cleared and marked as an
                                // error; otherwise the description is cleared and marked. g_lng_id
                                // is not changed in this branch.
                                if (x_Campo_Enfocado.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                {
                                    ex_txt_Codigo.Text = "";
                                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                                    // When the text the user searched with is also blank, the
                                    // error colour is replaced by the mandatory or base colour on
                                    // both boxes. An empty search then shows as a plain empty
                                    // field rather than a failed lookup.
                                    if (ex_txt_Descripcion.Text.Trim() == "")
                                    {
                                        if (g_bol_Obligatorio)
                                        {
                                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }
                                    }
                                }
                                else
                                {
                                    // Searching from the code, or from any field other than the
                                    // description, clears the description and marks it as an
                                    // error. The typed code is kept so the user can correct it.
                                    ex_txt_Descripcion.Text = "";
                                    ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                                    if (ex_txt_Codigo.Text.Trim() == "")
                                    {
                                        if (g_bol_Obligatorio)
                                        {
                                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No record at all: the selection is dropped by setting the id to -1
                            // before the boxes are updated. This makes the change check at the end
                            // fire whenever an id was set before.
                            g_lng_id = -1;
                            // Same clearing rules as the null-id case: the box opposite the one
                            // searched from is emptied and coloured as an error, unless the
                            // searched box is blank too.
                            if (x_Campo_Enfocado.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                            {
                                ex_txt_Codigo.Text = "";
                                ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                                if (ex_txt_Descripcion.Text.Trim() == "")
                                {
                                    if (g_bol_Obligatorio)
                                    {
                                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    }
                                    else
                                    {
                                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    }
                                }
                            }
                            else
                            {
                                ex_txt_Descripcion.Text = "";
                                ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                                if (ex_txt_Codigo.Text.Trim() == "")
                                {
                                    if (g_bol_Obligatorio)
                                    {
                                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    }
                                    else
                                    {
                                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    }
                                }
                            }

                            // On a miss the children are cleared as on a hit, but they are left
                            // disabled, so nothing can be picked in them until the parent holds a
                            // valid record.
                            if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                            {
                                // Bloquear los hijos
                                if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                {
                                    foreach (Selsaro_F3 x_obj_Hijo in g_lst_SelsaroF3_Relacionados_Hijos)
                                    {
                                        x_obj_Hijo.Selsaro_F3_Id = -1;
                                        x_obj_Hijo.Selsaro_F3_Codigo = "";
                                        x_obj_Hijo.Selsaro_F3_Descripcion = "";
                                        x_obj_Hijo.Selsaro_F3_FechaBorrado = null;
                                        x_obj_Hijo.Selsaro_F3_IdEjercicio_Baja = null;
                                        x_obj_Hijo.Selsaro_F3_DatosAuxiliares_1 = null;
                                        x_obj_Hijo.Selsaro_F3_DatosAuxiliares_2 = null;
                                        x_obj_Hijo.Selsaro_F3_DatosAuxiliares_3 = null;

                                        // Colours use this parent's mandatory flag, as in the hit
                                        // branch.
                                        if (g_bol_Obligatorio)
                                        {
                                            x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            x_obj_Hijo.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }

                                        // Bloqueamos el control
                                        x_obj_Hijo.Enabled = false;
                                    }
                                }
                            }



                            
                        }

                        // Subscribers hear of the search only when the selected id actually
                        // changed. Re-finding the same record, or missing twice in a row (-1 to
                        // -1), raises nothing.
                        if (g_lng_id != x_int_Anterior)
                        {
                            // Raised after all fields and child controls have been updated, so
                            // handlers see the final state.
                            Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                        }
                    }
                }


            }
            catch (Exception x_exc_e)
            {
                // Excepcion producida
                Control_Errores.Errores_Log("", x_exc_e, "Selsaro_F3/TareaAsincrona_Buscar_Completed");
                // The error is logged first and then reported to the user with a generic
                // search-failure message. The controls stay as they were when the exception was
                // thrown.
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
            finally
            {
                // Runs on every exit path, including a throw from the first Close. Because both
                // places null the field after closing, the form is closed at most once.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close(); g_frm_PE_Esperando = null;
                }
            }

        }
    }
}
