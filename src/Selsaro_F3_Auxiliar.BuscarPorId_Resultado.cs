/*
 * Finishes a background lookup of a record by id. When the lookup was not cancelled and returned
 * an object, the method reads the id, code, description, deletion date and up to three optional
 * extra values from it by reflection, using property names supplied by g_obj_ABS_F3, and copies
 * them into the control's fields and text boxes. When this control is the parent in a relation,
 * each linked child control is cleared and enabled again. The search-finished event is raised only
 * when the id changed or the record has no id, and any exception is logged and reported to the
 * user.
 */
namespace WelneVan
{
    using Selsaro_Aplicacion.Visualizacion;
    using WelneVan.Properties;
    using System;
    using Selsaro_Aplicacion.General;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class Selsaro_F3_Auxiliar : UserControl
    {
        /// <summary>
        /// Handler for the worker's RunWorkerCompleted event. It runs after the background lookup
        /// ends, and only the first non-null id path changes any state.
        /// </summary>
        private void TareaAsincrona_Buscar_RegistroPorId_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cancelled lookup changes nothing, not even the focus.
                if (!e.Cancelled)
                {
                    // Reading Result on a worker that ended with an error rethrows that error,
                    // which sends the flow to the catch block below.
                    if (e.Result != null)
                    {
                        dynamic registroEncontradoPorId = e.Result;

                        if (registroEncontradoPorId != null)
                        {
                            // If the object has no public property with the configured id name,
                            // GetProperty returns null and the call throws, which also ends in the
                            // catch block.
                            dynamic idRecuperado = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(registroEncontradoPorId, null);

                            if (idRecuperado != null)
                            {
                                // The previous id is kept so the event below fires only on a real
                                // change. For example, a stored id of 5 and a found id of 5 raise
                                // no event, but a found id of 7 does.
                                long id_original = this.g_lng_id;

                                //Obligatorios / Color por defecto TextBoxs
                                if (this.g_bol_Obligatorio)
                                {
                                    // Both boxes get the required-field background when
                                    // g_bol_Obligatorio is set, otherwise the base background,
                                    // whatever colour they had before.
                                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }

                                //Campo id
                                this.g_lng_id = (long)idRecuperado;

                                //Campo codigo
                                dynamic codigoRecuperado = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(registroEncontradoPorId, null);
                                // A null code leaves the earlier text in place. Convert.ToString
                                // lets numeric codes be shown too.
                                if (codigoRecuperado != null)
                                {
                                    this.ex_txt_Codigo.Text = Convert.ToString(codigoRecuperado);
                                }

                                //Campo descripcion
                                dynamic descripcionRecuperado = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(registroEncontradoPorId, null);
                                // The description is assigned through dynamic binding, so a
                                // non-null value that is not a string throws at run time. A null
                                // value keeps the old text.
                                if (descripcionRecuperado != null)
                                {
                                    this.ex_txt_Descripcion.Text = descripcionRecuperado;
                                }

                                //Campo fecha borrado
                                dynamic fechaborradoRecuperado = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(registroEncontradoPorId, null);
                                // A null value clears the deletion date. Any other value must
                                // convert to DateTime.
                                Selsaro_F3_Auxiliar_FechaBorrado = (fechaborradoRecuperado != null) ? (DateTime?)fechaborradoRecuperado : default(DateTime?);

                                //Campos Auxiliares
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                {
                                    // Each extra value is read only when its configured name is
                                    // not blank. A name of "  " trims to length 0, so it is
                                    // skipped and the previous value stays.
                                    dynamic auxRecoperado1 = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(registroEncontradoPorId, null);

                                    // The value is stored as found, including null.
                                    this.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = auxRecoperado1;
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                {
                                    dynamic auxRecoperado2 = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(registroEncontradoPorId, null);

                                    this.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = auxRecoperado2;
                                }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                {
                                    dynamic auxRecoperado3 = registroEncontradoPorId.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(registroEncontradoPorId, null);

                                    this.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = auxRecoperado3;
                                }

                                //Condicion Relacionados
                                if (this.g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                                {
                                    // A null list means there are no children to reset.
                                    if (this.g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                                    {
                                        foreach (Selsaro_F3_Auxiliar hijoRelacionado in this.g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                                        {
                                            // Each child loses its selection: id -1, empty code
                                            // and description, no deletion date and no extra
                                            // values, so it cannot keep data chosen under the
                                            // previous parent.
                                            hijoRelacionado.Selsaro_F3_Auxiliar_Id = -1;
                                            hijoRelacionado.Selsaro_F3_Auxiliar_Codigo = "";
                                            hijoRelacionado.Selsaro_F3_Auxiliar_Descripcion = "";
                                            hijoRelacionado.Selsaro_F3_Auxiliar_FechaBorrado = default(DateTime?);

                                            //Campos Auxiliares
                                            hijoRelacionado.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                            hijoRelacionado.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                            hijoRelacionado.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                            //Obligatorios / Color por defecto TextBoxs
                                            if (this.g_bol_Obligatorio)
                                            {
                                                // The children's backgrounds follow this control's
                                                // g_bol_Obligatorio, not a setting of their own.
                                                hijoRelacionado.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                hijoRelacionado.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                hijoRelacionado.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                hijoRelacionado.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            }

                                            // The child is enabled again so a new value can be
                                            // picked under the new parent.
                                            hijoRelacionado.Enabled = true;
                                        }
                                    }
                                }

                                // Listeners are told only when the selected id actually changed.
                                if (this.g_lng_id != id_original)
                                {
                                    this.Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                                }
                            }
                            else
                            {
                                // A record whose id is null still raises the event, even though
                                // g_lng_id and the text boxes stay as they were.
                                this.Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                            }
                        }

                        // Focus returns to the code box after any non-null result, whether or not
                        // its id was null.
                        this.ex_txt_Codigo.Selsaro_TextBox_Foco();
                    }
                }
            }
            catch (System.Exception ex)
            {
                // The error is logged under this method's path, and then the user sees the generic
                // search error message.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_Auxiliar/TareaAsincrona_Buscar_RegistroPorId_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }
    }
}
