/*
 * Finishes a background search for this selection control and fills the control from its result.
 * It first closes the waiting form. It then reads the result list, where index 0 holds the found
 * object and index 1 holds the name of the field that was searched. Through reflection, using
 * field names supplied by g_obj_ABS_F3, it copies the record's id, code, description, deleted
 * date, closing exercise and three auxiliary values into the control. When no record comes back,
 * the code box background and label are reset, but only if the code box is empty. Errors are
 * logged and a search error message is shown, and the waiting form is closed again in finally.
 */
using System;
using Selsaro_Aplicacion.General;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;


using System.ComponentModel.Design;
using Selsaro_Aplicacion;
using Selsaro_General;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl
    {
        /// <summary>
        /// Receives the BackgroundWorker completion arguments, so e.Result carries whatever the
        /// search work left there and e.Cancelled tells whether the search was cancelled.
        /// </summary>
        private void TareaAsincrona_Buscar_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                #region Cerramos "Esperando".
                // Setting the field to null after closing lets the same check in finally skip a
                // second Close on the normal path.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
                #endregion

                System.Threading.Thread.Sleep(10);

                // If the search was cancelled or produced no result, nothing is filled, the
                // search-finished event is not raised, and only the finally block runs.
                if (!e.Cancelled)
                {
                    if (e.Result != null)
                    {//Tenemos el objeto, así que rellenamos controles.
                        // If Result is not a List<object>, the cast gives null and the indexing
                        // below throws. The same happens with fewer than two items. In both cases
                        // the catch block logs the error and shows the search error message.
                        List<object> lObjeto = e.Result as List<object>;

                        // A null at index 1 makes ToString throw, which also ends in the catch
                        // block.
                        String pCampoBuscado = lObjeto[1].ToString();

                        if (lObjeto[0] != null)
                        {//Si tenemos datos en lObjeto[0]...
                            // Because the object is dynamic, values read from it are converted to
                            // the target field types at run time when they are assigned below.
                            dynamic objeto = lObjeto[0];

                            if (objeto != null)
                            {
                                // The id property is found by the name g_obj_ABS_F3 supplies. If
                                // no property has that name, GetProperty returns null and calling
                                // GetValue on it throws into the catch block.
                                var tempId = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(objeto, null);
                                // A record whose id is null is treated as not found. In that
                                // branch g_lng_id is left as it was.
                                if (tempId != null)
                                {//Si hemos encontrado datos...

                                    #region Código.
                                    // Resets the code box background from any earlier state to the
                                    // mandatory colour or the base colour, depending on
                                    // g_bol_Obligatorio.
                                    if (g_bol_Obligatorio) { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO; }
                                    else { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE; }

                                    #endregion
                                    g_lng_id = tempId;

                                    #region Descripción con color base.
                                    // The code box is overwritten with the record's code only when
                                    // the search was by description. For example, a user types a
                                    // description, the search matches a record, and the code box
                                    // then shows that record's code. When the search was by code,
                                    // the typed text stays.
                                    if (pCampoBuscado.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                    {

                                        var tempCampoBuscado = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(objeto, null);
                                        if (tempCampoBuscado != null)
                                        {
                                            ex_txt_Codigo.Text = Convert.ToString(tempCampoBuscado);
                                        }
                                    }
                                    #endregion

                                    #region Dato auxiliar
                                    // The label shows the description only when auxiliary display
                                    // is on and a description field name is configured. Every
                                    // other path clears it, so text from an earlier record is not
                                    // left behind.
                                    if (g_bol_MostrarDatoAuxiliar && g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION().Trim().Length > 0)
                                    {
                                        var tempCampoBuscado = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(objeto, null);
                                        if (tempCampoBuscado != null)
                                        {
                                            ex_lbl_DatoAuxiliar.Text = Convert.ToString(tempCampoBuscado);
                                        }
                                        else
                                        {
                                            ex_lbl_DatoAuxiliar.Text = "";
                                        }
                                    }
                                    else
                                    {
                                        ex_lbl_DatoAuxiliar.Text = "";
                                    }
                                    #endregion
                                    #region Fecha borrado
                                    // The deleted-date property is updated only when a field name
                                    // is configured; otherwise it keeps its previous value. A null
                                    // value clears it to null.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO() != null && g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO().Trim().Length > 0)
                                    {
                                        DateTime? tempDate = null;
                                        var tempCampoBuscado = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(objeto, null);
                                        if (tempCampoBuscado != null)
                                        {
                                            // The assignment from dynamic converts at run time. A
                                            // stored value that is not a DateTime throws and ends
                                            // in the catch block.
                                            tempDate = tempCampoBuscado;
                                        }
                                        Selsaro_F3_SoloSeleccion_Simple_FechaBorrado = tempDate;
                                    }
                                    #endregion
                                    #region Ejercicio de baja
                                    // Same pattern as the deleted date: the property is written
                                    // only when the field name is configured, and the value is
                                    // converted to long? at run time.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                                    {
                                        long? idEjercicioBaja = null;
                                        var tempCampoBuscado = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(objeto, null);
                                        if (tempCampoBuscado != null)
                                        {
                                            idEjercicioBaja = tempCampoBuscado;
                                        }
                                        Selsaro_F3_SoloSeleccion_Simple_IdEjercicio_Baja = idEjercicioBaja;
                                    }
                                    #endregion

                                    #region Datos auxiliares
                                    // Each of the three auxiliary values is stored as read, null
                                    // included. An auxiliary property without a configured field
                                    // name keeps its earlier value.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                    {
                                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_1 = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(objeto, null);
                                    }
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                    {
                                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_2 = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(objeto, null);
                                    }
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                    {
                                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_3 = objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(objeto, null);
                                    }
                                    #endregion
                                }
                                else
                                {
                                    // Resets happen only when the code box is empty. A code that
                                    // is typed but not matched keeps its current background and
                                    // label.
                                    if (ex_txt_Codigo.Text.Trim() == "")
                                    {
                                        if (g_bol_Obligatorio) { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO; }
                                        else { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE; }

                                        ex_lbl_DatoAuxiliar.Text = "";
                                    }
                                }
                            }
                            else
                            {
                                // -1 marks that no record is selected.
                                g_lng_id = -1;
                                if (ex_txt_Codigo.Text.Trim() == "")
                                {
                                    if (g_bol_Obligatorio) { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO; }
                                    else { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE; }

                                    ex_lbl_DatoAuxiliar.Text = "";
                                }
                            }
                        }
                        else
                        {//Si no tenemos datos en lObjeto[0]...
                            // The search returned no object at all, so the id is set to -1 to mark
                            // that no record is selected, and an empty code box is reset as in the
                            // other not-found cases.
                            g_lng_id = -1;
                            if (ex_txt_Codigo.Text.Trim() == "")
                            {
                                if (g_bol_Obligatorio) { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO; }
                                else { ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE; }

                                ex_lbl_DatoAuxiliar.Text = "";
                            }
                        }
                        //Evento de búsqueda terminada.
                        if (Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda != null)
                            Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda(this, new System.EventArgs());
                    }
                }
            }//Por si no eperamos o ha habido algún error.
            catch (Exception ex) { Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion_Simple/TareaAsincrona_Buscar_Completed"); Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR()); }
            finally
            {
                #region Cerramos "Esperando".
                // Runs after an exception too, for example one thrown while closing the waiting
                // form above. On the normal path the field is already null, so this block is
                // skipped.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
                #endregion
            }

        }
    }
}
