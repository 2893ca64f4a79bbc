/*
 * Handles a record picked from a listing. It reads the record's id, code, description, deletion
 * date, the optional IdEjercicio_Baja value and up to three auxiliary values by reflection, using
 * property names supplied by g_obj_ABS_F3, and stores them in this control's text boxes and
 * properties. If this control is a parent, its related child controls are cleared. If a
 * copy-target control is set, still empty and enabled, the same values are pushed into it and its
 * own children are cleared. The end-of-search event is raised when the id changes or the record's
 * id is null, and focus then returns to the code box.
 */
using System;
using System.Data.Entity;
using System.Reflection;
using System.Windows.Forms;
using Selsaro_Aplicacion;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Aplicacion.General;

namespace WelneVan
{
    public partial class Selsaro_F3
    {
        #region "Eventos"
        
        /// <summary>
        /// Runs when the listing reports a selection. If no record is selected, the only effect is
        /// the final refocus.
        /// </summary>
        private void Evento_RegistroSeleccionado(object sender, INTERNO_EventArgs_Listado e)
        {
            if (e.REGISTRO_SELECCIONADO != null)
            {
                // Keeps the id held before this selection, so the end-of-search event fires only
                // on a real change. For example, picking the record with id 7 again while 7 is
                // already held raises nothing.
                long lng_controlid = g_lng_id;

                long? lng_Respuesta_nulleable = null;
                DateTime? dt_Respuesta_nulleable = null;

                // The record's type must expose a property named by NOMBRE_CAMPO_ID(). A null id
                // value skips all reading and goes straight to the else branch.
                if (e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(e.REGISTRO_SELECCIONADO, null) != null)
                {
                    // The background is set from g_bol_Obligatorio on every valid selection,
                    // replacing any colour the boxes had before.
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

                    // The cast unboxes to long, so the id property must hold a long value; an
                    // int-typed property would fail the cast.
                    g_lng_id = (long) e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    
                    var valor = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(e.REGISTRO_SELECCIONADO, null);                                        
                    // A null code or description leaves the text box as it was, so text from an
                    // earlier record can stay visible.
                    if(valor != null)
                        ex_txt_Codigo.Text = Convert.ToString(valor);

                    // Unlike the code, which goes through Convert.ToString, the description is
                    // cast straight to string, so that property must be a string.
                    var valor2  = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(e.REGISTRO_SELECCIONADO, null);                     
                    if (valor2 != null)
                        ex_txt_Descripcion.Text = (string) valor2;
                    

                    // Starting from null means a null deletion date on the record clears
                    // Selsaro_F3_FechaBorrado instead of keeping the previous value.
                    dt_Respuesta_nulleable = null;
                    if (e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(e.REGISTRO_SELECCIONADO, null) != null)
                        dt_Respuesta_nulleable = (DateTime?)e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    Selsaro_F3_FechaBorrado = dt_Respuesta_nulleable;


                    // This field is optional. When the configured name is null or blank, the read
                    // is skipped and Selsaro_F3_IdEjercicio_Baja keeps its current value.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                    {
                        lng_Respuesta_nulleable = null;
                        if (e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(e.REGISTRO_SELECCIONADO, null) != null)
                            lng_Respuesta_nulleable = (long?)e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(e.REGISTRO_SELECCIONADO, null);
                        Selsaro_F3_IdEjercicio_Baja = lng_Respuesta_nulleable;
                    }

                    // Each auxiliary value is stored as the raw object with no conversion, and
                    // only when its property name is configured.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                        Selsaro_F3_DatosAuxiliares_1 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                        Selsaro_F3_DatosAuxiliares_2 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                        Selsaro_F3_DatosAuxiliares_3 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(e.REGISTRO_SELECCIONADO, null);


                    // A parent's children depend on its selection, so each child is reset to an
                    // empty state: id -1, empty code and description, null optional values, and
                    // enabled again. Their colour follows this control's g_bol_Obligatorio, not
                    // their own flag.
                    if (g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                    {
                        if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                        {
                            foreach (var item in g_lst_SelsaroF3_Relacionados_Hijos)
                            {
                                //LIMPIEZA TOTAL DE TODOS LOS OBJETOS HIJOS RELACIONADOS                            
                                item.Selsaro_F3_Id = -1;
                                item.Selsaro_F3_Codigo = "";
                                item.Selsaro_F3_Descripcion = "";
                                item.Selsaro_F3_FechaBorrado = null;
                                item.Selsaro_F3_IdEjercicio_Baja = null;
                                item.Selsaro_F3_DatosAuxiliares_1 = null;
                                item.Selsaro_F3_DatosAuxiliares_2 = null;
                                item.Selsaro_F3_DatosAuxiliares_3 = null;
                                if (g_bol_Obligatorio)
                                {
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }
                                item.Enabled = true;
                            }
                        }
                    }

                    //COPIAR INFORMACION DEL F3 QUE SALE POR EVENTO DESDE LA PANTALLA
                    if (g_Selsaro_F3_Objeto_CopiarInformacion != null)
                    {
                        // The copy happens only when the target is empty (id -1, the same marker
                        // the resets use), this control holds an id of 0 or more, and the target
                        // is enabled. A target that already has a selection is left untouched.
                        if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Id == -1 && g_lng_id > -1 && g_Selsaro_F3_Objeto_CopiarInformacion.Enabled == true)
                        {
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Id = g_lng_id;
                            // The code and description come from the text boxes, not from the
                            // record. If the record's code was null, whatever the box already
                            // showed is what gets copied.
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Codigo = ex_txt_Codigo.Text;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_Descripcion = ex_txt_Descripcion.Text;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_FechaBorrado = Selsaro_F3_FechaBorrado;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_IdEjercicio_Baja = Selsaro_F3_IdEjercicio_Baja;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_1 = Selsaro_F3_DatosAuxiliares_1;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_2 = Selsaro_F3_DatosAuxiliares_2;
                            g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_DatosAuxiliares_3 = Selsaro_F3_DatosAuxiliares_3;
                                                        
                            // If the copy target is itself a parent, its children are cleared the
                            // same way, so they match the value just pushed into it. Here each
                            // child's colour follows its own Selsaro_F3_PRINCIPAL_Obligatorio.
                            if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONAL_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                            {
                                if (g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONADOS_Objetos_Hijos != null)
                                {
                                    foreach (var item in g_Selsaro_F3_Objeto_CopiarInformacion.Selsaro_F3_RELACIONADOS_Objetos_Hijos)
                                    {
                                        //LIMPIEZA TOTAL DE TODOS LOS OBJETOS HIJOS RELACIONADOS                            
                                        item.Selsaro_F3_Id = -1;
                                        item.Selsaro_F3_Codigo = "";
                                        item.Selsaro_F3_Descripcion = "";
                                        item.Selsaro_F3_FechaBorrado = null;
                                        item.Selsaro_F3_IdEjercicio_Baja = null;
                                        item.Selsaro_F3_DatosAuxiliares_1 = null;
                                        item.Selsaro_F3_DatosAuxiliares_2 = null;
                                        item.Selsaro_F3_DatosAuxiliares_3 = null;
                                        if (item.Selsaro_F3_PRINCIPAL_Obligatorio)
                                        {
                                            item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            item.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            item.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }
                                        item.Enabled = true;
                                    }
                                }
                            }
                        }
                    }

                    // This compares against the id saved on entry. Selecting a different record
                    // raises the event; re-selecting the current one does not.
                    if (g_lng_id != lng_controlid)
                        Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                }
                else
                {
                    // A record whose id is null still signals the end of the search, but g_lng_id
                    // and the text boxes stay unchanged.
                    Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                }
            }

            // Focus returns to the code box in every case, including when the event carried no
            // record.
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }



        #endregion
    }
}
