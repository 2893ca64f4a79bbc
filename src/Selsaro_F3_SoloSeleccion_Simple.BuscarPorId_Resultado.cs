/*
 * Handles the end of a background lookup of one record by id and copies that record into this
 * selection control. The record arrives in e.Result, and its fields are read by reflection using
 * property names supplied by g_obj_ABS_F3. They fill the id field, the code text box, the
 * auxiliary label, the deletion date and up to three auxiliary-data properties. The
 * search-finished event is raised when the id changes, or when the record's id is null. Cancelled
 * runs and null results change nothing.
 */
using System;
using Selsaro_Aplicacion.General;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Selsaro_Aplicacion;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_Formularios;
namespace WelneVan
{
    public partial class Selsaro_F3_SoloSeleccion_Simple : UserControl
    {
        #region Tareas Asincronas
        private void TareaAsincrona_Buscar_RegistroPorId_Completed(object sender, RunWorkerCompletedEventArgs e)
        {
            // Any exception here is logged and shown, and a failure partway through can leave some fields
            // updated and others stale, with no event and no focus change.
            try
            {
                // Cancelled is checked before e.Result because reading Result on a cancelled run
                // throws. If the background work itself failed, reading Result rethrows that error
                // wrapped, and it lands in the catch below.
                if (!e.Cancelled)
                {
                    //...SI LA TAREA ASINCRONA FUE COMPLETADA
                    if (e.Result != null)
                    {
                        dynamic registro = e.Result;

                        if (registro != null)
                        {
                            // Field values are read by property name through reflection. A
                            // configured name that the record type lacks makes GetProperty return
                            // null, and the next call throws into the catch below.
                            dynamic objId = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_ID()).GetValue(registro, null);

                            //...SI HAY UN REGISTRO
                            if (objId != null)
                            {
                                // The previous id is kept so that the event fires only when the
                                // lookup lands on a different record. For example, if id 15 is
                                // reloaded as 15, the fields update without raising the event.
                                long lng_IdTmp = g_lng_id;

                                //...LIMPIANDO EL COLOR DEL AREA DE FONDO
                                if (g_bol_Obligatorio)
                                {
                                    // The code box background is reset to the required or the base
                                    // color, depending on g_bol_Obligatorio.
                                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    ex_txt_Codigo.Selsaro_TextBox_Fondo = Colores.G_COLOR_FONDO_BASE;
                                }

                                // ASIGNANDO EL VALOR DEL ID
                                g_lng_id = objId;
                                // ASIGNANDO EL VALOR DEL CODIGO
                                dynamic objCodigo = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_CODIGO()).GetValue(registro, null);
                                // A null code leaves the previous text in the box instead of
                                // blanking it.
                                if (objCodigo != null)
                                {
                                    ex_txt_Codigo.Text = Convert.ToString(objCodigo);
                                }

                                if (g_bol_MostrarDatoAuxiliar)
                                {
                                    // A null, empty or whitespace description name skips the label
                                    // entirely, and a null value further down also keeps the
                                    // label's old text.
                                    if (g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION() != null &&
                                        g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION().Trim().Length > 0)
                                    {
                                        dynamic objValorDatoAuxiliar = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DESCRIPCION()).GetValue(registro, null);

                                        if (objValorDatoAuxiliar != null)
                                        {
                                            ex_lbl_DatoAuxiliar.Text = Convert.ToString(objValorDatoAuxiliar);
                                        }
                                    }
                                }

                                // Unlike the description and auxiliary names, the deletion-date
                                // name is used without an emptiness check, so it must always name
                                // a real property.
                                DateTime? dtm_FechaBorrado = null;

                                dynamic objFechaBorrado = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_FECHABORRADO()).GetValue(registro, null);
                                if (objFechaBorrado != null)
                                {
                                    // Assigning the dynamic value to DateTime? works only when the
                                    // property holds a DateTime; any other type throws at run
                                    // time.
                                    dtm_FechaBorrado = objFechaBorrado;
                                }
                                // A null date is stored as null, so it clears any date left by an
                                // earlier record.
                                Selsaro_F3_SoloSeleccion_Simple_FechaBorrado = dtm_FechaBorrado;

                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1() != null &&
                                    g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1().Trim().Length > 0)
                                {
                                    // Auxiliary values are stored exactly as read, null included,
                                    // so a null field overwrites the earlier value. Blank names
                                    // leave their property untouched.
                                    Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_1 = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_1()).GetValue(registro, null);
                                }
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2() != null &&
                                    g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2().Trim().Length > 0)
                                {
                                    Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_2 = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_2()).GetValue(registro, null);
                                }
                                if (g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3() != null &&
                                    g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3().Trim().Length > 0)
                                {
                                    Selsaro_F3_SoloSeleccion_Simple_DatosAuxiliares_3 = registro.GetType().GetProperty(g_obj_ABS_F3.NOMBRE_CAMPO_DATOSAUXILIARES_3()).GetValue(registro, null);
                                }

                                // This comparison runs after every field is assigned, so listeners
                                // read the new values when the event fires.
                                if (g_lng_id != lng_IdTmp)
                                {
                                    if (Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda != null)
                                    {
                                        Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda.Invoke(this, new EventArgs());
                                    }
                                }
                            }
                            else
                            {
                                // A record whose id is null still raises the event, although no
                                // field was changed, so listeners learn that the search ended with
                                // nothing loaded.
                                if (Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda != null)
                                {
                                    Selsaro_F3_SoloSeleccion_Simple_Evento_TerminoBusqueda.Invoke(this, new EventArgs());
                                }
                            }
                        }

                        //...DANDO EL FOCO AL CONTROL DE TEXTO
                        ex_txt_Codigo.Selsaro_TextBox_Foco();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error goes to the log with this method's path as context, and a fixed
                // search-error message is then shown to the user.
                Control_Errores.Errores_Log("", ex, "Selsaro_F3_SoloSeleccion_Simple/TareaAsincrona_Buscar_RegistroPorId_Completed");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }
        #endregion
    }
}
