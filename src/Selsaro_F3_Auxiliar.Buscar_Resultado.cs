/*
 * Finishes a code-or-description lookup run on a BackgroundWorker. The completed handler closes
 * the waiting form and reads the found entity by reflection, using property names that
 * g_obj_ABS_F3 supplies. It writes the result into the control's code and description boxes,
 * g_lng_id and the FechaBorrado, IdEjercicio_Baja and DatosAuxiliares properties. Whichever box
 * was not searched is the one filled, or it is cleared and coloured as an error when nothing
 * usable comes back. When this control is a Padre, its related child controls are reset on a match
 * with an id and on a miss, and a linked control in g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion
 * may receive a copy of the found values; the end-of-search event fires last.
 */
using System;
using Selsaro_Aplicacion.General;
using System.Collections.Generic;
using System.Windows.Forms;
using Selsaro_Aplicacion.Visualizacion;
using System.Reflection;
using System.ComponentModel;
using System.Data;


namespace WelneVan
{
	public partial class Selsaro_F3_Auxiliar : UserControl
	{

        #region Tarea Asincrona - RunWorkerCompleted
        /// <summary>
        /// Handles the end of the background lookup. e.Result is expected to be a
        /// List&lt;object&gt; with [0] the found entity or null and [1] the name of the field that
        /// was searched, code or description. The flow has three outcomes: a record with an id, a
        /// record without an id, and no record. Every path except a cancelled run or a null result
        /// ends by raising Selsaro_F3_Auxiliar_Evento_TerminoBusqueda.
        /// </summary>
        private void TareaAsincrona_Buscar_Completed(System.Object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Any exception is logged and shown, and a failed lookup leaves the field in whatever partial
            // state it reached. The finally block still closes the waiting form.
            try
            {
                // The waiting form is closed before any result is applied, and the field is nulled
                // at once so the same check in the finally block does not close it a second time.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }

                // Blocks the handler's thread for 10 milliseconds before the result is read.
                // Completed is raised through the synchronization context captured when the worker
                // started, which for a form is its UI thread, so the window processes no messages
                // during the pause.
                System.Threading.Thread.Sleep(10);

                // A cancelled run skips everything, including the end-of-search event, so the
                // boxes keep whatever they held. This check has to come before e.Result is read,
                // because reading Result on a cancelled run throws InvalidOperationException.
                if (e.Cancelled == false)
                {

                    // Reading e.Result rethrows any exception the DoWork handler raised, wrapped
                    // in a TargetInvocationException, so a failed worker ends in the catch below
                    // with its cause logged. A null result skips the event as well.
                    if (e.Result != null)
                    {
                        // The cast and the index [1] throw if the worker returned any other shape.
                        // That exception lands in the catch.
                        System.Collections.Generic.List<object> resultado_ = (System.Collections.Generic.List<object>)e.Result;
                        // CampoEncontrado_ decides which box counts as the searched one. Only an
                        // exact, case-sensitive match with NOMBRE_CAMPO_DESCRIPCION() is a
                        // description search, and any other name, including the code field's,
                        // follows the code branches. A null second element throws on ToString().
                        String CampoEncontrado_ = resultado_[1].ToString();

                        // A non-null first element means the worker found an entity. A null one
                        // falls through to the no-record branch further down, which clears the
                        // other box and disables the children.
                        if (resultado_[0] != null)
                        {
                            dynamic entidad_busqueda_ = resultado_[0];
                            if (entidad_busqueda_ != null)
                            {
                                // The id is read by name through reflection. If the entity's type
                                // has no public property called NOMBRE_CAMPO_ID(), GetProperty
                                // returns null and the GetValue call throws, so every entity type
                                // used here must expose that property. The same holds for the
                                // code, description and FechaBorrado names read below.
                                dynamic Id_ = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(entidad_busqueda_, null);
                                // A found entity whose id property holds null is treated like a
                                // miss for the other box. Unlike the no-record branch, it leaves
                                // g_lng_id, the other properties and any child controls untouched.
                                if (Id_ != null)
                                {
                                    // A match replaces any earlier error colour on both boxes with
                                    // the normal background. That is the mandatory colour when
                                    // g_bol_Obligatorio is set and the base colour otherwise.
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

                                    // The dynamic value is converted to the type of g_lng_id at
                                    // run time, and an id whose type has no implicit conversion to
                                    // it throws into the catch. It has to be set before the copy
                                    // step below, which reads g_lng_id.
                                    this.g_lng_id = Id_;
                                    // Only the box that was not searched is overwritten, so the
                                    // user's own entry stays as typed. For example, a search by
                                    // code for A01 fills the description box from the entity,
                                    // while a search by description fills the code box. A null
                                    // property value leaves the target box with its previous text.
                                    if (CampoEncontrado_.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                    {
                                        dynamic valor_Codigo_ = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(entidad_busqueda_, null);
                                        if (valor_Codigo_ != null)
                                        {
                                            // Convert.ToString turns a numeric or other non-string
                                            // code into text for the box.
                                            this.ex_txt_Codigo.Text = Convert.ToString(valor_Codigo_);
                                        }
                                    }
                                    else
                                    {
                                        dynamic valorx_ = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(entidad_busqueda_, null);
                                        if (valorx_ != null)
                                        {
                                            // The description value is assigned straight to Text,
                                            // so the property must hold a string at run time. Any
                                            // other type fails to bind and throws into the catch.
                                            this.ex_txt_Descripcion.Text = valorx_;
                                        }
                                    }
                                    // FechaBorrado is read on every match with an id, with no
                                    // check on its field name, and a null on the entity stays null
                                    // here. A non-null value is converted to DateTime?, so a value
                                    // of another type throws.
                                    DateTime? FechaBorrado_ = null;
                                    dynamic FechaBorrado_x_ = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(entidad_busqueda_, null);
                                    if (FechaBorrado_x_ != null)
                                    {
                                        FechaBorrado_ = FechaBorrado_x_;
                                    }
                                    // The public property is written even when the value is null,
                                    // so a previous record's date does not linger after a new
                                    // match.
                                    Selsaro_F3_Auxiliar_FechaBorrado = FechaBorrado_;

                                    // The IdEjercicio_Baja field is optional. A null or blank name
                                    // skips the read entirely and leaves
                                    // Selsaro_F3_Auxiliar_IdEjercicio_Baja holding whatever value
                                    // it had before this lookup.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA() != null && g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA().Trim().Length > 0)
                                    {
                                        long? IdEjercicio_Baja_ = null;
                                        dynamic IdEjercicio_Baja_x_ = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_IDEJERCICIO_BAJA()).GetValue(entidad_busqueda_, null);
                                        if (IdEjercicio_Baja_x_ != null)
                                        {
                                            // The value must convert implicitly to long, as an int
                                            // or a long does; other types throw.
                                            IdEjercicio_Baja_ = IdEjercicio_Baja_x_;
                                        }
                                        Selsaro_F3_Auxiliar_IdEjercicio_Baja = IdEjercicio_Baja_;
                                    }

                                    // Each DatosAuxiliares slot is read only when its field name
                                    // is set, and the raw value, null included, is stored as
                                    // returned. A slot whose name is blank keeps its old value
                                    // across lookups.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                    {
                                        Selsaro_F3_Auxiliar_DatosAuxiliares_1 = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(entidad_busqueda_, null);
                                    }

                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                    {
                                        Selsaro_F3_Auxiliar_DatosAuxiliares_2 = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(entidad_busqueda_, null);
                                    }

                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null && g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                    {
                                        Selsaro_F3_Auxiliar_DatosAuxiliares_3 = entidad_busqueda_.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(entidad_busqueda_, null);
                                    }


                                    // When this control is a parent, a newly found record discards
                                    // any earlier child selection. Every child is reset to id -1,
                                    // empty texts and null extra data, and is re-enabled so it can
                                    // be filled under the new parent. The colours follow this
                                    // control's own g_bol_Obligatorio, not each child's.
                                    if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                                    {
                                        if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                                        {
                                            foreach (WelneVan.Selsaro_F3_Auxiliar objeto_Auxiliar_ in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                                            {
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_Id = -1;
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_Codigo = "";
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_Descripcion = "";
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                                objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                                if (g_bol_Obligatorio)
                                                {
                                                    objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                    objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                }
                                                else
                                                {
                                                    objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                    objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                }

                                                // Children are switched on here by a parent match,
                                                // while the no-record branch below switches them
                                                // off.
                                                objeto_Auxiliar_.Enabled = true;
                                            }
                                        }                                        
                                    }

                                    // The copy target receives this control's values only when it
                                    // is still empty (id -1), this control now holds an id above
                                    // -1, and the target is enabled. For example, a target with id
                                    // -1 and g_lng_id 42 gets 42 with both texts, while a target
                                    // already holding id 7 is left alone. The texts are read from
                                    // the boxes after they were filled above.
                                    if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion != null)
                                    {
                                        if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Id == -1 && g_lng_id > -1)
                                        {
                                            if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Enabled == true)
                                            {
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Id = g_lng_id;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Codigo = this.ex_txt_Codigo.Text;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_Descripcion = this.ex_txt_Descripcion.Text;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_FechaBorrado = Selsaro_F3_Auxiliar_FechaBorrado;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_IdEjercicio_Baja = Selsaro_F3_Auxiliar_IdEjercicio_Baja;
                                                // The three DatosAuxiliares slots are not copied.
                                                // The target's slots are cleared instead, whatever
                                                // this control just read.
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                                g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                                // If the target is itself a parent, its children are
                                                // reset the same way. Here each child's colour
                                                // follows its own
                                                // Selsaro_F3_Auxiliar_PRINCIPAL_Obligatorio flag
                                                // rather than this control's.
                                                if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONAL_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                                                {
                                                    if (g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONADOS_Objetos_Hijos != null)
                                                    {
                                                        foreach (WelneVan.Selsaro_F3_Auxiliar objeto_Auxiliar_ in g_Selsaro_F3_Auxiliar_Objeto_CopiarInformacion.Selsaro_F3_Auxiliar_RELACIONADOS_Objetos_Hijos)
                                                        {
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Id = -1;
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Codigo = "";
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Descripcion = "";
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                                            if (objeto_Auxiliar_.Selsaro_F3_Auxiliar_PRINCIPAL_Obligatorio)
                                                            {
                                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                            }
                                                            else
                                                            {
                                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                            }

                                                            // The target's children are enabled, matching the
                                                            // reset done for this control's own children above.
                                                            objeto_Auxiliar_.Enabled = true;
                                                        }
                                                    }
                                                }
                                            }                                            
                                        }
                                    }
                                }
                                else
                                {
                                    // For a description search, the code box is emptied and given
                                    // the error colour. If the description box is itself blank
                                    // after trimming, the error colour is replaced by the
                                    // mandatory or base colour, so an empty pair is not shown as
                                    // an error.
                                    if (CampoEncontrado_.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                    {
                                        this.ex_txt_Codigo.Text = "";
                                        this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                        if (this.ex_txt_Descripcion.Text.Trim() == "")
                                        {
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
                                        }
                                    }
                                    else
                                    {
                                        // A code search is the mirror case: the description box is
                                        // cleared and marked as an error unless the code box is
                                        // blank. For example, searching code X9 leaves X9 in
                                        // place, empties the description and colours it as an
                                        // error.
                                        this.ex_txt_Descripcion.Text = "";
                                        this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                        if (this.ex_txt_Codigo.Text.Trim() == "")
                                        {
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
                                        }
                                    }
                                }
                            }
                            else
                            {
                                g_lng_id = -1;
                                if (CampoEncontrado_.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                                {
                                    this.ex_txt_Codigo.Text = "";
                                    this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                    if (this.ex_txt_Descripcion.Text.Trim() == "")
                                    {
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
                                    }
                                }
                                else
                                {
                                    this.ex_txt_Descripcion.Text = "";
                                    this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                    if (this.ex_txt_Codigo.Text.Trim() == "")
                                    {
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
                                    }
                                }

                                if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                                {
                                    if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                                    {
                                        foreach (WelneVan.Selsaro_F3_Auxiliar objeto_Auxiliar_ in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                                        {
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Id = -1;
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Codigo = "";
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_Descripcion = "";

                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                            objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                            if (g_bol_Obligatorio)
                                            {
                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                                objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                            }

                                            objeto_Auxiliar_.Enabled = false;
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With no entity at all, the id is reset to -1, the value the copy
                            // step and the child resets use for an empty control. The other box is
                            // then cleared and coloured the same way as for an entity without an
                            // id.
                            g_lng_id = -1;
                            if (CampoEncontrado_.Equals(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()))
                            {
                                this.ex_txt_Codigo.Text = "";
                                this.ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                if (this.ex_txt_Descripcion.Text.Trim() == "")
                                {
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
                                }
                            }
                            else
                            {
                                this.ex_txt_Descripcion.Text = "";
                                this.ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_ERROR;
                                if (this.ex_txt_Codigo.Text.Trim() == "")
                                {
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
                                }
                            }

                            // After a miss, a parent's children are cleared the same way as after
                            // a match, but they are left disabled rather than enabled.
                            if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                            {
                                if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                                {
                                    foreach (WelneVan.Selsaro_F3_Auxiliar objeto_Auxiliar_ in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                                    {
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_Id = -1;
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_Codigo = "";
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_Descripcion = "";

                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_IdEjercicio_Baja = null;
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                        objeto_Auxiliar_.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                        if (g_bol_Obligatorio)
                                        {
                                            objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                        }
                                        else
                                        {
                                            objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                            objeto_Auxiliar_.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                        }

                                        objeto_Auxiliar_.Enabled = false;
                                    }
                                }
                            }
                        }

                        // Handlers run after the boxes, g_lng_id and the related controls have
                        // been updated, so they see the final state. An exception thrown by a
                        // handler is caught and logged below like any other.
                        Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception is logged with this method's location as its tag before the
                // generic search-error message is shown, so the log entry exists even if showing
                // the message fails.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_Auxiliar/TareaAsincrona_Buscar_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
            finally
            {
                // This close only runs when the one at the top did not finish, for instance when
                // Close threw, since that block nulls the field right after a successful close.
                if (g_frm_PE_Esperando != null)
                {
                    g_frm_PE_Esperando.Close();
                    g_frm_PE_Esperando = null;
                }
            }
        }
        #endregion
	}
}
