/*
 * Handles the choice of a record from a listing in the auxiliary lookup control. It reads the id,
 * code, description, deletion date and optional extra values from the chosen object by reflection,
 * using property names that g_obj_ABS_F3 supplies, and stores them in the control's text boxes and
 * properties. When this control is a parent, its linked child controls are reset, and a linked
 * copy target that is still empty receives the same values. The end-of-search event fires only
 * when the id changes or the record has no id, and the code box always takes focus at the end.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Selsaro_Aplicacion.Visualizacion;


namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : System.Windows.Forms.UserControl
    {
        #region FUNCTIONS - EVENTS

        /// <summary>
        /// Every read below uses the same pattern: ask g_obj_ABS_F3 for a property name, then get
        /// that property's value from the record by reflection. The record's runtime type must
        /// expose a public property with each requested name.
        /// </summary>
        private void Evento_RegistroSeleccionado(object sender, Selsaro_Aplicacion.General.INTERNO_EventArgs_Listado e)
        {
            // When no record arrives, none of the state changes, but the code box still takes
            // focus at the end.
            if (e.REGISTRO_SELECCIONADO != null)
            {
                
                dynamic _dynamic = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(e.REGISTRO_SELECCIONADO, null);

                if (_dynamic != null)
                {
                    // Saves the current id before it is overwritten so that the id check at the
                    // end can tell whether the selection really changed.
                    long _lng_id = this.g_lng_id;

                    // Resets both boxes to the mandatory or base background on each new choice, so
                    // no earlier highlight stays on them.
                    if(g_bol_Obligatorio)
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                    }
                    
                    // The dynamic value is converted to long at run time, so an id property of a
                    // type that cannot become a long fails here, after the colours have already
                    // changed.
                    this.g_lng_id = (dynamic)_dynamic;
                    
                    dynamic _dynamic_Codigo = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (_dynamic_Codigo != null)
                    {
                        // Convert.ToString lets a numeric code be shown. When the code is null,
                        // the box keeps the text of the previous choice.
                        ex_txt_Codigo.Text = Convert.ToString(_dynamic_Codigo);
                    }

                    dynamic _dynamic_Descripcion = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (_dynamic_Descripcion != null)
                    {
                        // Unlike the code, the description is assigned without conversion, so at
                        // run time it must already be a string. A null description leaves the
                        // earlier text in place.
                        ex_txt_Descripcion.Text = _dynamic_Descripcion;
                    }

                    // Starting from null means a record with no deletion date clears any date kept
                    // from a previous choice.
                    DateTime? _FechaBorrado = null;

                    dynamic _dynamic_FechaBorrado = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(e.REGISTRO_SELECCIONADO, null);

                    if (_dynamic_FechaBorrado != null)
                    {
                        _FechaBorrado = (DateTime?)_dynamic_FechaBorrado;
                    }

                    Selsaro_F3_Auxiliar_FechaBorrado = _FechaBorrado;

                    // The year-of-removal field is optional. When its name is null or blank, no
                    // reflection is tried and the property keeps its earlier value.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                    {

                        long? _IdEjercicio_Baja = null;

                        dynamic _dynamic_IdEjercicio_Baja = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(e.REGISTRO_SELECCIONADO, null);

                        if (_dynamic_IdEjercicio_Baja != null)
                        {
                            _IdEjercicio_Baja = (long?)_dynamic_IdEjercicio_Baja;
                        }

                        Selsaro_F3_Auxiliar_IdEjercicio_Baja = _IdEjercicio_Baja;
                    }
                    // The three auxiliary data fields follow the same rule: each is read only when
                    // its name is configured. Each stores the raw object without conversion.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                    {
                        Selsaro_F3_Auxiliar_DatosAuxiliares_1 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                    {
                        Selsaro_F3_Auxiliar_DatosAuxiliares_2 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                    {
                        Selsaro_F3_Auxiliar_DatosAuxiliares_3 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    // A new parent value makes any child choice stale. Each child gets id -1 and
                    // empty values, has its colours reset from its own mandatory flag, and is
                    // enabled so it can be searched again.
                    if(g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                    {
                        //Si tiene hijos, limpiamos los campos, para que no puedan detallar sin realiza solo la búsqueda del padre.
                        if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                        {
                            foreach (Selsaro_F3_Auxiliar item in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                            {
                                item.Selsaro_F3_Auxiliar_Id = -1;
                                item.Selsaro_F3_Auxiliar_Codigo = "";
                                item.Selsaro_F3_Auxiliar_Descripcion = "";
                                item.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                item.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                item.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                item.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                item.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;
                                if (item.Selsaro_F3_Auxiliar_PRINCIPAL_Obligatorio)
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
                    // Copies this choice into a second control, but only when that control is
                    // still empty (id -1), this control now holds a real id (greater than -1), and
                    // the target is enabled. For example, with the target at -1 and this id at 12,
                    // the values are copied. With the target already at 7, nothing is copied.
                    if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion != null)
                    {
                        if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Id == -1 && g_lng_id > -1 && (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Enabled == true))
                        {
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Id = g_lng_id;
                            // The code and description come from this control's text boxes after
                            // the update above. If the record had a null code, the copied text is
                            // whatever the box already held.
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Codigo = ex_txt_Codigo.Text;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Descripcion = ex_txt_Descripcion.Text;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_FechaBorrado = Selsaro_F3_Auxiliar_FechaBorrado;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_IdEjercicio_Baja = Selsaro_F3_Auxiliar_IdEjercicio_Baja;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = Selsaro_F3_Auxiliar_DatosAuxiliares_1;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = Selsaro_F3_Auxiliar_DatosAuxiliares_2;
                            g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = Selsaro_F3_Auxiliar_DatosAuxiliares_3;
                            // When the copy target is itself a parent, its children are cleared
                            // the same way as this control's, because the target's value has just
                            // changed.
                            if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONAL_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                            {
                                if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONADOS_Objetos_Hijos != null)
                                {
                                    //Si tiene hijos, limpiamos los campos, para que no puedan detallar sin realiza solo la búsqueda del padre.
                                    foreach (Selsaro_F3_Auxiliar item in g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONADOS_Objetos_Hijos)
                                    {
                                        item.Selsaro_F3_Auxiliar_Id = -1;
                                        item.Selsaro_F3_Auxiliar_Codigo = "";
                                        item.Selsaro_F3_Auxiliar_Descripcion = "";
                                        item.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                        item.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                        item.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                        item.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                        item.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;
                                        if (item.Selsaro_F3_Auxiliar_PRINCIPAL_Obligatorio)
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
                    // Raises the end-of-search event only on a real change. An old id of 5 and a
                    // new id of 5 raises nothing, while -1 followed by 12 raises it. The event
                    // comes after all fields, children and the copy target are updated, so
                    // handlers see the final state.
                    if(_lng_id != this.g_lng_id)
                    {
                        this.Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new System.EventArgs());
                    }
                }
                else
                {
                    // A record whose id property is null still ends the search, but this branch
                    // changes no field first.
                    Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new System.EventArgs());
                }

                
            }
            // Runs whether or not a record was chosen, returning focus to the code box after every
            // selection.
            this.ex_txt_Codigo.Selsaro_TextBox_Foco();
        }

        #endregion 
    }
}
