/*
 * Handles the end of the background search run by this selection control. It closes the waiting
 * form, unpacks the result list (the found object or null at index 0, a field name at index 1) and
 * reads the object's properties by reflection, using the property names that g_obj_ABS_F3
 * supplies. When a record is found, it fills the text box opposite the searched one, stores the id
 * and the extra values, resets and enables the child controls, and may copy the selection into
 * g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion. When nothing is found, it clears the
 * opposite box, marks it with the error colour, sets g_lng_id to -1 and disables the children.
 * Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda is raised last, and only when the id differs
 * from the one held before the search.
 */
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
using System;
using Selsaro_Aplicacion.General;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Threading;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// El UserControl Selsaro_F3_SoloSeleccion se utiliza incrustandolo en un formulario, el cual nos permite seleccionar un objeto de otra entidad.
    /// </summary>
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        /// <summary>
        /// Tarea asincrona que se encarga de condicionar el campo, para buscar el registro y visualizar información en los campos.
        /// </summary>
        /// <param name="sender">Parametro Inicial - No es utilizado en el Procedimiento</param>
        /// <param name="e">Parametro Inicial - No es utilizado en el Procedimiento</param>
        private void TareaAsincrona_Buscar_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Everything up to the event sits inside this try, so a failing reflection lookup,
            // cast or list access ends in the catch below instead of escaping the
            // RunWorkerCompleted handler.
            try
            {
                // The waiting form is closed before any result is examined, so it goes away even
                // when the search was cancelled or returned nothing. The field is then set to null
                // so that the finally block does not close it a second time.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
                // Blocks the calling UI thread for 10 milliseconds after the waiting form is
                // closed and before any text box is updated.
                Thread.Sleep(10);

                // A cancelled search or a null Result leaves the text boxes, g_lng_id and the
                // children as they were, and no event is raised.
                if (!e.Cancelled)
                {
                    if (e.Result != null)
                    {
                        // The worker's Result must be a List<object> with at least two items. A
                        // different type or a shorter list throws here or on the next line, and
                        // the catch handles it.
                        List<object> g_lst_Informacion_Resultado = (List<object>)e.Result;
                        // This name is compared below with the description field name, using
                        // string.Equals (ordinal and case-sensitive). The comparison decides which
                        // of the two boxes is filled on success and which is marked on failure.
                        string g_str_Campo = g_lst_Informacion_Resultado[1].ToString();
                        // Snapshot of the id before this result is applied. The final comparison
                        // uses it so that the end-of-search event fires only when the selection
                        // really changes.
                        long g_lng_id_ANTERIOR = g_lng_id;
                        // A null object at index 0 means no record matched. That case takes the
                        // outer else branch further down, which resets the id to -1.
                        if (g_lst_Informacion_Resultado[0] != null)
                        {
                            dynamic g_objeto = g_lst_Informacion_Resultado[0];
                            if (g_objeto != null)
                            {
                                // The id is read by reflection, using the property name from
                                // NOMBRE_CAMPO_ID(). If the object has no public property with
                                // that name, GetProperty yields null and the GetValue call throws,
                                // which ends in the catch.
                                dynamic g_Id = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(g_objeto, null);
                                if (g_Id != null)
                                {
                                    // A successful match clears any earlier error colour. Both
                                    // boxes go back to the mandatory colour when g_bol_Obligatorio
                                    // is set, and to the base colour otherwise.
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

                                    // The dynamic cast converts the boxed id at run time. A value
                                    // that cannot be converted to long throws, and the steps after
                                    // this line are then not applied.
                                    g_lng_id = (long)g_Id;

                                    // Only the box opposite the searched one is filled, so the
                                    // searched text stays as typed. A search whose field name
                                    // equals the description field writes the code, and any other
                                    // field name writes the description. For example, a
                                    // description search that returns a record with code 42 sets
                                    // ex_txt_Codigo.Text to "42".
                                    if (g_str_Campo.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                    {
                                        // Convert.ToString lets a numeric or other non-string code
                                        // property fill the text box.
                                        dynamic g_str_Valor = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(g_objeto, null);
                                        if (g_str_Valor != null)
                                        {
                                            ex_txt_Codigo.Text = Convert.ToString(g_str_Valor);
                                        }
                                    }
                                    else
                                    {
                                        // The description is assigned without conversion, unlike
                                        // the code. The property value must therefore be a string
                                        // at run time, or the dynamic assignment to Text throws.
                                        dynamic g_str_Valor = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(g_objeto, null);
                                        if (g_str_Valor != null)
                                        {
                                            ex_txt_Descripcion.Text = g_str_Valor;
                                        }
                                    }
                                    // The deletion-date property is always looked up, with no
                                    // check on its configured name. Its value, or null when the
                                    // record has none, replaces
                                    // Selsaro_F3_SoloSeleccion_FechaBorrado, so a previous
                                    // record's date never carries over.
                                    dynamic g_FechaBorrado_SOLO = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(g_objeto, null);
                                    if (g_FechaBorrado_SOLO != null)
                                    {
                                        Selsaro_F3_SoloSeleccion_FechaBorrado = (DateTime?)g_FechaBorrado_SOLO;
                                    }
                                    else
                                    {
                                        Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                    }

                                    // The IdEjercicio_Baja property is read only when its
                                    // configured name is non-null and not blank. When it is
                                    // configured, the stored value is replaced even by null. When
                                    // it is not configured, the previous value of
                                    // Selsaro_F3_SoloSeleccion_IdEjercicio_Baja is kept.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                                    {
                                        long? g_IdEjercicio_Baja_SOLO = null;
                                        dynamic g_IdEjercicio_Baja = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(g_objeto, null);
                                        if (g_IdEjercicio_Baja != null)
                                        {
                                            g_IdEjercicio_Baja_SOLO = (long?)g_IdEjercicio_Baja;
                                        }
                                        Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = g_IdEjercicio_Baja_SOLO;
                                    }

                                    // The three auxiliary values follow the same rule. Each is
                                    // read only when its configured name is not blank, and is then
                                    // stored exactly as returned, null included. An unconfigured
                                    // slot keeps whatever it held before.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                    {
                                        dynamic g_DatosAuxiliares_1 = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(g_objeto, null);
                                        Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = g_DatosAuxiliares_1;
                                    }

                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                    {
                                        dynamic g_DatosAuxiliares_2 = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(g_objeto, null);
                                        Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = g_DatosAuxiliares_2;
                                    }

                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                    {
                                        dynamic g_DatosAuxiliares_3 = g_objeto.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(g_objeto, null);
                                        Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = g_DatosAuxiliares_3;
                                    }

                                    // When this control is a parent, a new selection resets every
                                    // dependent child. Each child is emptied (id -1, blank code
                                    // and description, null extra values) and enabled, so a value
                                    // can be chosen under the new parent. The child colours follow
                                    // this control's g_bol_Obligatorio, not the child's own
                                    // setting.
                                    if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                                    {
                                        if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                        {
                                            foreach (Selsaro_F3_SoloSeleccion g_oselsaro in g_lst_SelsaroF3_Relacionados_Hijos)
                                            {
                                                // -1 is the value this code uses for "no selection",
                                                // and it is the same value tested on the copy target
                                                // below.
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_Id = -1;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_Codigo = "";
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = null;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;
                                                if (g_bol_Obligatorio)
                                                {
                                                    g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                    g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                }
                                                else
                                                {
                                                    g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                    g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                }
                                                // Children are enabled here and in the copy branch
                                                // below. The branches for a missing record disable
                                                // them.
                                                g_oselsaro.Enabled = true;
                                            }
                                        }
                                    }

                                    // Optionally mirrors the selection into another control of the
                                    // same type. The copy happens only when that control is still
                                    // empty (id -1) and enabled, and this search produced an id
                                    // greater than -1. A target that already holds a value is
                                    // never overwritten.
                                    if (g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion != null)
                                    {
                                        if (g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Id == -1 && g_lng_id > -1 && g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Enabled)
                                        {
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Id = g_lng_id;
                                            // Code and description are taken from this control's
                                            // text boxes after they were filled above, so the
                                            // target receives both the searched text and the text
                                            // that was looked up.
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Codigo = ex_txt_Codigo.Text;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Descripcion = ex_txt_Descripcion.Text;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_FechaBorrado = Selsaro_F3_SoloSeleccion_FechaBorrado;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = Selsaro_F3_SoloSeleccion_IdEjercicio_Baja;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_1;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_2;
                                            g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_3;
                                            // If the target is itself a parent, its own children
                                            // are emptied and enabled in the same way as this
                                            // control's children above. The difference is that
                                            // each child's colour comes from that child's
                                            // Selsaro_F3_SoloSeleccion_PRINCIPAL_Obligatorio.
                                            if (g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONAL_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                                            {
                                                if (g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONADOS_Objetos_Hijos != null)
                                                {
                                                    foreach (Selsaro_F3_SoloSeleccion g_oselsaro in g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONADOS_Objetos_Hijos)
                                                    {
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Id = -1;
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Codigo = "";
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = null;
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;
                                                        if (g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_Obligatorio)
                                                        {
                                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                        }
                                                        else
                                                        {
                                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                        }
                                                        g_oselsaro.Enabled = true;
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    // The object came back but its id property is null, so the
                                    // text boxes treat it as a failed match. The box opposite the
                                    // searched one is cleared and given the error colour.
                                    if (g_str_Campo.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                    {
                                        ex_txt_Codigo.Text = "";
                                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_ERROR;
                                        // If the searched box is also blank, the error colour is
                                        // replaced, so an empty search is shown as an empty field
                                        // rather than an error. For example, with
                                        // g_bol_Obligatorio true and a description made only of
                                        // spaces, both boxes end with G_COLOR_FONDO_OBLIGATORIO.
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
                                        // Mirror case for a search by code or any other field
                                        // name. The description is cleared and marked with the
                                        // error colour, unless the code box is blank too.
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
                                g_lng_id = -1;
                                if (g_str_Campo.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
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
                                if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                                {
                                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                    {
                                        foreach (Selsaro_F3_SoloSeleccion g_oselsaro in g_lst_SelsaroF3_Relacionados_Hijos)
                                        {
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_Id = -1;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_Codigo = "";
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = null;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;
                                            if (g_bol_Obligatorio)
                                            {
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            }
                                            g_oselsaro.Enabled = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // No object came back, so the selection is dropped by setting g_lng_id
                            // to -1. This also makes the final event fire whenever a record was
                            // selected before the search.
                            g_lng_id = -1;
                            // Same colouring rules as a record without an id. The opposite box is
                            // cleared and gets the error colour, and a blank searched box turns
                            // both boxes back to the mandatory or base colour.
                            if (g_str_Campo.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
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
                            // With no parent selection, the children are emptied and disabled, so
                            // no child value can be picked until this control holds a record
                            // again. The success branch above is where they are enabled again.
                            if (g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                            {
                                if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                {
                                    foreach (Selsaro_F3_SoloSeleccion g_oselsaro in g_lst_SelsaroF3_Relacionados_Hijos)
                                    {
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Id = -1;
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Codigo = "";
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_FechaBorrado = null;
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = null;
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                        g_oselsaro.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;
                                        if (g_bol_Obligatorio)
                                        {
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            g_oselsaro.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }
                                        g_oselsaro.Enabled = false;
                                    }
                                }
                            }
                        }

                        // The event is raised after every box, child and copy target has been
                        // updated, so handlers see the final state. For example: previous id 7 and
                        // the search finds 7 again, no event; previous id 7 and nothing is found,
                        // the id becomes -1 and the event fires; previous id -1 and nothing is
                        // found, no event.
                        if (g_lng_id != g_lng_id_ANTERIOR)
                        {
                            Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure in the steps above is logged with this method's location, and the
                // user sees the generic search error message. Updates made before the failure stay
                // applied.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion/TareaAsincrona_Buscar_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
            finally
            {
                // This runs on every path. After the normal close at the top the field is already
                // null, so this block acts only when the first Close call throws before the field
                // is set to null.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
            }
        }
    }
}
