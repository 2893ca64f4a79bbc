/*
 * Handles the pick of a record in a listing. It reads the id, code, description, deletion date,
 * optional baja exercise id and up to three auxiliary fields from the record by reflection, using
 * property names supplied by g_obj_ABS_F3, and stores them in this control's textboxes and
 * properties. When this control is a parent in a relation, each related child control is cleared
 * to an empty, enabled state so the user can choose again. When a copy target is set, enabled and
 * still empty, the new selection is copied into it, and its own children are cleared if it is a
 * parent too. The end-of-search event fires when the id changed or when the record had no id, and
 * focus always returns to the code textbox.
 */
using System;

using System.Windows.Forms;

using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion : UserControl
    {
        #region "Eventos_Configurados"

        /// <summary>
        /// The record's type is not known at compile time, so every field is looked up by a name
        /// from g_obj_ABS_F3 and read through GetProperty and GetValue. A null record loads nothing
        /// and raises no event, and only the focus step at the end runs.
        /// </summary>
        private void Evento_RegistroSeleccionado(object sender, INTERNO_EventArgs_Listado e)
        {
            if (e.REGISTRO_SELECCIONADO != null)  //Comprobación de validación de datos
            {
                // GetProperty returns null when the configured name is not a property of the
                // record's type, so GetValue then throws instead of giving a null id. The id is
                // dynamic, so converting it to long for g_lng_id is checked at run time.
                dynamic obj_id = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(e.REGISTRO_SELECCIONADO, null);
                // A record whose id is null skips all loading and goes to the else branch, which
                // only raises the end-of-search event.
                if (obj_id != null)
                {
                    //0.- Mantiene el identificador anterior.
                    long lngid_anterior = this.g_lng_id;

                    //1.- Cargamos los controles.
                    if (g_bol_Obligatorio)
                    {
                        // The background colour is set again on every selection from
                        // g_bol_Obligatorio, so changing that flag takes effect at the next pick.
                        this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                        this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                        this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                    }

                    //2.- Cargamos los controles.
                    this.g_lng_id = obj_id; //Identificador único global del registro.
                    // Convert.ToString accepts a numeric or text code. If the code is null the
                    // textbox keeps the text of the earlier selection.
                    dynamic obj_codigo = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    if (obj_codigo != null)
                    {
                        this.ex_txt_Codigo.Text = Convert.ToString(obj_codigo);
                    }

                    // The description is assigned as dynamic, so at run time it must be a string
                    // or implicitly convertible to one. A null description leaves the earlier text
                    // in place.
                    dynamic obj_descripcion = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    if (obj_descripcion != null)
                    {
                        this.ex_txt_Descripcion.Text = obj_descripcion;
                    }
                    // Starting from null means a record with no deletion date clears any date left
                    // by an earlier pick; unlike code and description, this property is written on
                    // every selection.
                    DateTime? dtm_FechaBorrado = default(DateTime?);
                    dynamic cmp_FechaBorrado = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    if (cmp_FechaBorrado != null)
                    {
                        // Conversion from dynamic to DateTime? happens at run time, so a DateTime
                        // value converts and a value of another type throws here.
                        dtm_FechaBorrado = cmp_FechaBorrado;
                    }
                    this.Selsaro_F3_SoloSeleccion_FechaBorrado = dtm_FechaBorrado;

                    //Salvamos la información de baja.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                    {
                        // This block runs only when a baja field name is configured and not blank;
                        // otherwise Selsaro_F3_SoloSeleccion_IdEjercicio_Baja keeps whatever it
                        // held before.
                        long? lng_idejercicio_baja = default(long?);
                        dynamic obj_idejercicio_baja = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(e.REGISTRO_SELECCIONADO, null);
                        if (obj_idejercicio_baja != null)
                        {
                            // Same run-time conversion as the date: a long converts to long?,
                            // other numeric types rely on the binder's implicit conversions.
                            lng_idejercicio_baja = obj_idejercicio_baja;
                        }
                        this.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = lng_idejercicio_baja;
                    }
                    //Fin de salvamos la información de baja.

                    //Salvamos la información de campos auxiliares.
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                    {
                        // Each auxiliary value is copied as it comes, null included, but only when
                        // its field name is configured; an unconfigured slot keeps its previous
                        // value.
                        this.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                    {
                        this.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                    {
                        this.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = e.REGISTRO_SELECCIONADO.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(e.REGISTRO_SELECCIONADO, null);
                    }
                    //Fin de salvamos la información de campos auxiliares.

                    //ROL ESPECIAL COMPUESTO.
                    //Si es compuesto el objeto relacional tiene que tener una relación padre.
                    if (this.g_enum_TipoRelacion == Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                    {
                        //ROL COMPUESTO 1. --> Tienen que ser relacionales padres.
                        if (this.g_lst_SelsaroF3_Relacionados_Hijos != null)
                        {
                            // A new parent selection makes the children's choices stale. Each
                            // child is set to id -1 with empty code and description and every
                            // extra field reset; -1 is the same no-record marker that the copy
                            // step below tests for.
                            foreach (Selsaro_F3_SoloSeleccion m_selsaro_F3_SoloSeleccion in this.g_lst_SelsaroF3_Relacionados_Hijos)
                            {
                                //Set Padre --> hijo
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Id = -1;
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Codigo = "";
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Descripcion = "";

                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_FechaBorrado = default(DateTime?);
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = default(long?);
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;

                                // Here the children's colour follows this parent's mandatory flag,
                                // while the copy-target branch below uses each child's own flag.
                                if (this.g_bol_Obligatorio)
                                {
                                    m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                    m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }

                                // Enabling the child lets the user make a fresh choice that
                                // matches the new parent.
                                m_selsaro_F3_SoloSeleccion.Enabled = true;
                            }
                        }
                    }
                    //-------------------------

                    //ROL ESPECIAL DE COPIAR INFO.
                    //Si tiene que copiar información en el alta.
                    //CopiarInformacion -> Control al que se copia la selección cuando aún no tiene registro.
                    if (this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion != null)
                    {
                        //ROL COMPUESTO 1. --> Tienen que ser relacionales padres.
                        if (this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Id == -1
                            && this.g_lng_id > -1
                            && this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Enabled)
                        {
                            //Set Padre --> hijo
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Id = this.g_lng_id;
                            // The copy runs only when the target holds no record (id -1), this
                            // control holds one (id above -1) and the target is enabled, so a
                            // target that already has a selection is never overwritten. Code and
                            // description come from the textboxes, so if the record had a null
                            // code, the target receives the text left from the earlier pick.
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Codigo = ex_txt_Codigo.Text;
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_Descripcion = ex_txt_Descripcion.Text;

                            // These properties were loaded above in this same call, so the loading
                            // steps must stay ahead of the copy or the target would receive stale
                            // values.
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_FechaBorrado = Selsaro_F3_SoloSeleccion_FechaBorrado;
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = Selsaro_F3_SoloSeleccion_IdEjercicio_Baja;
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_1;
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_2;
                            this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = Selsaro_F3_SoloSeleccion_DatosAuxiliares_3;

                            //ROL COMPUESTO 2. --> Si se heredan los compondedores por ser padre--> Setear también hijos
                            if (this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONAL_TipoRelacion == Selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_TipoRelacion.Padre)
                            {
                                //COPIAMOS TODOS LOS ROLES COMPUESTOS.
                                if (this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONADOS_Objetos_Hijos != null)
                                {
                                    // When the copy target is itself a parent, its children are
                                    // cleared the same way, since its new value invalidates them.
                                    foreach (Selsaro_F3_SoloSeleccion m_selsaro_F3_SoloSeleccion in this.g_Selsaro_F3_SoloSeleccion_Objeto_CopiarInformacion.Selsaro_F3_SoloSeleccion_RELACIONADOS_Objetos_Hijos)
                                    {
                                        //Set Padre --> hijo
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Id = -1;
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Codigo = "";
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_Descripcion = "";
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_FechaBorrado = default(DateTime?);
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_IdEjercicio_Baja = default(long?);
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_1 = null;
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_2 = null;
                                        m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_DatosAuxiliares_3 = null;

                                        // Each child's colour here follows that child's own
                                        // mandatory flag.
                                        if (m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_Obligatorio)
                                        {
                                            m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            m_selsaro_F3_SoloSeleccion.Selsaro_F3_SoloSeleccion_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                        }

                                        // Children of the copy target are enabled so they can be
                                        // filled against the copied parent.
                                        m_selsaro_F3_SoloSeleccion.Enabled = true;
                                    }
                                }
                            }
                        }
                    }
                    //-------------

                    if (lngid_anterior != this.g_lng_id)
                    {
                        // The event fires only when the id actually changed: picking id 7 while 7
                        // is already held raises nothing, while going from -1 to 7 raises it. The
                        // null check skips the call when nothing is subscribed.
                        if (this.Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda != null)
                        {
                            this.Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda(this, new EventArgs());
                        }
                    }
                }
                else
                {
                    // With a null id the event fires without comparing ids, and g_lng_id and the
                    // textboxes keep their earlier values.
                    if (this.Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda != null)
                    {
                        this.Selsaro_F3_SoloSeleccion_Evento_TerminoBusqueda(this, new EventArgs());
                    }
                }
            }

            // This runs after every call, including a null record, so the code textbox gets focus
            // again after the listing closes.
            ex_txt_Codigo.Selsaro_TextBox_Foco();
        }
        #endregion
    }
}
