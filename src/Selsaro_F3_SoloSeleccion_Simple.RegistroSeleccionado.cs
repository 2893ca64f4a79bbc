/*
 * Handles a record picked in a listing: the selected object's fields are read by reflection, using
 * property names supplied by g_obj_ABS_F3. The ID goes into g_lng_id, the code into ex_txt_Codigo,
 * and optional fields into the control's properties and auxiliary label. The TerminoBusqueda event
 * is raised when the ID changes, or when the picked record has a null ID. Focus always returns to
 * the code textbox at the end, even when nothing was selected.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Aplicacion.General;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion_Simple : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// A null REGISTRO_SELECCIONADO changes no state and raises no event; it only refocuses the
        /// textbox.
        /// </summary>
        private void Evento_RegistroSeleccionado(object sender, INTERNO_EventArgs_Listado e)
        {
            if (e.REGISTRO_SELECCIONADO != null)
            {
                // The record's runtime type must have a property with the configured ID name,
                // because GetProperty returns null when the name is not found.
                var lo_ID = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(e.REGISTRO_SELECCIONADO, null);

                // A null ID leaves g_lng_id, the textbox and the label untouched, but the else
                // branch still raises TerminoBusqueda.
                if (lo_ID != null)
                {
                    // The previous ID is kept here so the end of the method can tell whether the
                    // selection actually changed.
                    Int64 ll_Actual;
                    ll_Actual = g_lng_id;

                    // A valid pick resets the background to the obligatory or base colour,
                    // clearing any other colour the textbox had.
                    if (g_bol_Obligatorio == true)
                    {
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                    }
                    // Convert.ToInt64 accepts int, long or numeric string IDs and throws on values
                    // it cannot convert.
                    g_lng_id = Convert.ToInt64(lo_ID);

                    var lo_Codigo = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (lo_Codigo != null)
                    {
                        ex_txt_Codigo.Text = Convert.ToString(lo_Codigo);
                    }

                    // Each optional field is read only when the configuration gives it a non-blank
                    // name. When the name is set but the record's value is null, the property is
                    // explicitly set to null instead of keeping the earlier value.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO() != null && g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO().Trim().Length > 0)
                    {
                        DateTime? ldt_FechaBorrado = null;

                        var lo_FechaBorrado =
                            e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(e.REGISTRO_SELECCIONADO, null);

                        if (lo_FechaBorrado != null)
                        {
                            ldt_FechaBorrado = Convert.ToDateTime(lo_FechaBorrado);
                        }

                        Selsaro_F3_SoloSeleccion_Simple_FechaBorrado = ldt_FechaBorrado;
                    }

                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                    {
                        Int64? ll_IdEjercicio_Baja = null;

                        var lo_IdEjercicio_Baja =
                            e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(e.REGISTRO_SELECCIONADO, null);

                        if (lo_IdEjercicio_Baja != null)
                        {
                            ll_IdEjercicio_Baja = Convert.ToInt64(lo_IdEjercicio_Baja);
                        }

                        Selsaro_F3_SoloSeleccion_Simple_IdEjercicio_Baja = ll_IdEjercicio_Baja;
                    }

                    // The label shows the description only when auxiliary display is enabled and a
                    // description field is configured. In every other case it is emptied, so a
                    // previous record's text never remains.
                    if (g_bol_MostrarDatoAuxiliar == true && g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION().Trim().Length > 0)
                    {

                        var lo_Descripcion = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(e.REGISTRO_SELECCIONADO, null);

                        if (lo_Descripcion != null)
                        {
                            ex_lbl_DatoAuxiliar.Text = Convert.ToString(lo_Descripcion);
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

                    // Unlike the other fields, the auxiliary values are stored as raw objects
                    // without conversion.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                    {
                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_1 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }

                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                    {
                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_2 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }

                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                    {
                        Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_3 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }

                    // Example: with g_lng_id at 5, picking a record with ID 5 raises nothing,
                    // while picking ID 7 raises TerminoBusqueda once, after all fields are
                    // updated.
                    if (ll_Actual != g_lng_id)
                    {
                        if (Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda != null)
                            Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda(this, new EventArgs());
                    }
                }
                else
                if (Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda != null)
                    Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda(this, new EventArgs());
            }

            // This runs whether or not a record was selected.
            ex_txt_Codigo.Selsaro_TextBox_Foco();

        }
    }
}
