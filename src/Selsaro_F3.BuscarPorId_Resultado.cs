/*
 * When a background search by id finishes, this handler copies the found record into the control:
 * id, code, description, deletion date and up to three auxiliary values. Each value is read by
 * reflection, using property names supplied by g_obj_ABS_F3. The background colour of both text
 * boxes follows g_bol_Obligatorio. If this control is a Padre, each related child control is reset
 * and enabled. It then raises Selsaro_F3_Evento_TerminoBusqueda and focuses the code box, and any
 * exception is logged and shown as a search error.
 */
using System;
using Selsaro_Aplicacion.General;

using System.Windows.Forms;

using System.ComponentModel;
using System.Dynamic;

using System.Reflection;
using System.Linq.Expressions;
using Selsaro_Aplicacion;
using Selsaro_General;
using Selsaro_Aplicacion.Visualizacion;

namespace WelneVan
{
    public partial class Selsaro_F3 : UserControl
    {
        #region Tarea Asincrona 01 - Buscar Registro Por Id

        /// <summary>
        ///  Evento que se dispara al terminar la post tarea Buscar_RegistroPorId.
        ///  Muestra los datos cargados en el control.
        /// </summary>
        private void TareaAsincrona_Buscar_RegistroPorId_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A cancelled run does nothing at all: no event, no focus and no message. Checking
                // first also avoids reading e.Result, which BackgroundWorker does not allow after
                // cancellation.
                if (e.Cancelled != true)
                {
                    // If the worker ended with an error, reading e.Result rethrows it, so that
                    // error reaches the catch below and is logged.
                    var resultado = e.Result;
                    // A null result skips everything, including the completion event and the focus
                    // step.
                    if (resultado != null)
                    {
                        // Typing the result as dynamic lets it be of any type, and each value read
                        // from it is bound at run time when assigned.
                        dynamic selsaro_obj_ConsultaBase = resultado;
                        if (selsaro_obj_ConsultaBase != null)
                        {
                            // The property names come from g_obj_ABS_F3. Any exception, including
                            // from a name the result type lacks, ends the handler with an error
                            // logged and shown, so the event and focus steps are skipped.
                            dynamic valorId = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(selsaro_obj_ConsultaBase, null);
                            // If the record's id is null, the completion event is still raised but
                            // the fields keep their earlier values.
                            if (valorId != null)
                            {
                                // Both boxes get the same background, the mandatory colour or the
                                // base colour, whichever g_bol_Obligatorio selects.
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

                                // The runtime binder converts the boxed id to the field's type
                                // here. An id it cannot convert implicitly throws and lands in the
                                // catch.
                                this.g_lng_id = valorId;

                                dynamic valorCodigo = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(selsaro_obj_ConsultaBase, null);
                                // A null code leaves the box's earlier text in place rather than
                                // clearing it.
                                if (valorCodigo != null)
                                {
                                    ex_txt_Codigo.Text = Convert.ToString(valorCodigo);
                                }

                                dynamic valorDescripcion = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(selsaro_obj_ConsultaBase, null);
                                if (valorDescripcion != null)
                                {
                                    // Unlike the code, this value is not passed through Convert,
                                    // so the description property must hold a string for the
                                    // assignment to bind.
                                    ex_txt_Descripcion.Text = valorDescripcion;
                                }

                                // Unlike code and description, the deletion date is always
                                // overwritten, with null when the record has none, so an earlier
                                // record's date does not remain.
                                DateTime? fechaBorrado = null;
                                dynamic valorFechaBorrado = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(selsaro_obj_ConsultaBase, null);
                                if (valorFechaBorrado != null)
                                {
                                    fechaBorrado = valorFechaBorrado;
                                }
                                Selsaro_F3_FechaBorrado = fechaBorrado;

                                // Each auxiliary value is optional. A null or blank name, for
                                // example "  " which trims to length 0, skips the read and leaves
                                // the earlier value untouched.
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null) if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                    {
                                        Selsaro_F3_DatosAuxiliares_1 = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(selsaro_obj_ConsultaBase, null);
                                    }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null) if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                    {
                                        Selsaro_F3_DatosAuxiliares_2 = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(selsaro_obj_ConsultaBase, null);
                                    }

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null) if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                    {
                                        Selsaro_F3_DatosAuxiliares_3 = selsaro_obj_ConsultaBase.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(selsaro_obj_ConsultaBase, null);
                                    }

                                // A new parent selection clears every child. Each child gets id
                                // -1, empty code and description, and null date and auxiliary
                                // values.
                                if (this.g_enum_TipoRelacion == Selsaro_F3_TipoRelacion.Padre)
                                {
                                    if (g_lst_SelsaroF3_Relacionados_Hijos != null)
                                    {
                                        foreach (var einf in g_lst_SelsaroF3_Relacionados_Hijos)
                                        {
                                            einf.Selsaro_F3_Id = -1;
                                            einf.Selsaro_F3_Codigo = "";
                                            einf.Selsaro_F3_Descripcion = "";
                                            einf.Selsaro_F3_FechaBorrado = null;

                                            einf.Selsaro_F3_DatosAuxiliares_1 = null;
                                            einf.Selsaro_F3_DatosAuxiliares_2 = null;
                                            einf.Selsaro_F3_DatosAuxiliares_3 = null;

                                            // The children take their colours from this parent's
                                            // g_bol_Obligatorio flag, not from their own.
                                            if (g_bol_Obligatorio)
                                            {
                                                einf.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                                einf.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                            }
                                            else
                                            {
                                                einf.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                                einf.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                            }

                                            // Children are re-enabled whatever state they were in
                                            // before.
                                            einf.Enabled = true;
                                        }
                                    }
                                }

                                // The null-conditional call raises nothing when no handler is
                                // subscribed.
                                Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                            }
                            else
                            {
                                Selsaro_F3_Evento_TerminoBusqueda?.Invoke(this, new EventArgs());
                            }
                        }

                        // The code box gets focus whether or not an id was found.
                        ex_txt_Codigo.Selsaro_TextBox_Foco();
                    }
                }
            }
            catch (Exception ex)
            {
                // Reflection failures end up here too, because GetProperty returns null for an
                // unknown name and the following GetValue then throws.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3/TareaAsincrona_Buscar_RegistroPorId_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        #endregion

    }
}
