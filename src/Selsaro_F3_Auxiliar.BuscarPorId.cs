using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using WelneVan;
using Selsaro_Formularios;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using System.Reflection;

namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : UserControl
    {

        public void Selsaro_F3_Auxiliar_ActualizarRegistro(long _lng_id, Selsaro_Aplicacion.General.Enumerados.G_ENUM_TIPOACCION _enum_TipoAccion)
        {
            try
            {
				// A "new" action only clears the fields, a "finish" action only raises the end
				// event, and any other action starts the background search for _lng_id.
				if (_enum_TipoAccion == Selsaro_Aplicacion.General.Enumerados.G_ENUM_TIPOACCION.Nuevo)
                {

                    if (g_bol_Obligatorio == true)
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                    }
                    else
                    {
                        ex_txt_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                        ex_txt_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                    }

                    // -1 marks "no record selected", the same value children receive when their
                    // parent is cleared.
                    g_lng_id = -1;

					//Establecemos los valores a su valor por defecto.
					ex_txt_Codigo.Text = "";
                    ex_txt_Descripcion.Text = "";

                    //Si resulta de ser un padre, esto lo limpiaremos todo.
                    if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Padre)
                    {
                        //Obtenemos los hijos y les actualizamos el referencialpadre.
                        if (g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos != null)
                        {
                            foreach (Selsaro_F3_Auxiliar r in g_lst_SelsaroF3_Auxiliar_Relacionados_Hijos)
                            {
                                // Children are reset through their public properties only; their
                                // own text boxes keep their text, and they are disabled until the
                                // parent gets a value again.
                                r.Selsaro_F3_Auxiliar_Id = -1;
                                r.Selsaro_F3_Auxiliar_Codigo = "";
                                r.Selsaro_F3_Auxiliar_Descripcion = "";
                                r.Selsaro_F3_Auxiliar_FechaBorrado = null;
                                r.Selsaro_F3_Auxiliar_DatosAuxiliares_1 = null;
                                r.Selsaro_F3_Auxiliar_DatosAuxiliares_2 = null;
                                r.Selsaro_F3_Auxiliar_DatosAuxiliares_3 = null;

                                // The children's background colour follows this control's required
                                // flag, not their own.
                                if (g_bol_Obligatorio == true)
                                {
                                    r.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                    r.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_OBLIGATORIO;
                                }
                                else
                                {
                                    r.Selsaro_F3_PRINCIPAL_TextBox_Descripcion.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                    r.Selsaro_F3_PRINCIPAL_TextBox_Codigo.Selsaro_TextBox_Fondo = Selsaro_Aplicacion.Visualizacion.Colores.G_COLOR_FONDO_BASE;
                                }

                                r.Enabled = false;

                            }
                        }
                    }

                    //Place the cursor on the first control
                    ex_txt_Codigo.Selsaro_TextBox_Foco();
                }
				else if (_enum_TipoAccion == Selsaro_Aplicacion.General.Enumerados.G_ENUM_TIPOACCION.Terminar)
				{
                    //Place the cursor on the first control
                    ex_txt_Codigo.Selsaro_TextBox_Foco();

					//Lanzamos el evento final.
					Selsaro_F3_Auxiliar_Evento_TerminoBusqueda?.Invoke(this, new EventArgs()); 
				}
                else
                {
                    // RunWorkerAsync throws InvalidOperationException if a previous search is
                    // still running; that ends up in the catch below and shows the search error
                    // message.
                    g_TareaAsincrona_Buscar_RegistroPorId.RunWorkerAsync(_lng_id);
                }
            }
            catch (Exception ee)
            {
                // Only the message is logged; the user sees the generic search error whatever the
                // cause.
                Selsaro_Aplicacion.General.Control_Errores.Errores_Log(ee.Message, "Selsaro_F3/Selsaro_F3_Auxiliar_ActualizarRegistro");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        private void TareaAsincrona_Buscar_RegistroPorId_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                // The argument is always the id passed to RunWorkerAsync by
                // Selsaro_F3_Auxiliar_ActualizarRegistro, so the unboxing cast to long matches
                // it.
                long _lngId = (long)e.Argument;

                //Añadimos los filtros de relaciones.
                List<INTERNO_Filtro_OpcionPadre_Modelo> _lstFiltro_OpcionPadre_Modelo = null;

                //Este filtro es para el caso de que no haya una relacion y se haya agregado directamente en esta pestaña, es decir es el padre de si mismo.
                if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                {
                    _lstFiltro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                    _lstFiltro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                }
                else if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Hijo)
                {
                    if (g_obj_SelsaroF3_Auxiliar_Relacionado_Padre != null)
                    {
                        _lstFiltro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        // The child is filtered by the parent's current Selsaro_F3_Auxiliar_Id,
                        // which is -1 after the parent was cleared by a "new" action.
                        _lstFiltro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_Id));
                    }
                }
                
                //Cargamos la librería.
                Assembly _asmLibreriaSeleccionada = Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                // The type is looked up as "<library name>.<options class>", so the library's
                // namespace must match its file name; if it does not, GetType returns null and
                // CreateInstance throws, which ends up in the general catch below.
                Type _asmTipo_LibreriaSeleccionada = _asmLibreriaSeleccionada.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                //Create an object of the class library
                Object _asmPrincipal_LibreriaSeleccionada = Activator.CreateInstance(_asmTipo_LibreriaSeleccionada);
                //Cargamos el método para ejecutarlo.
                MethodInfo _asmMetodoDetalle_LibreriaSeleccionada = _asmPrincipal_LibreriaSeleccionada.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3_PORID, BindingFlags.NonPublic | BindingFlags.Instance);
                // Parameter order must match the loaded method's signature exactly. Missing
                // general values or active fiscal year are sent as -1.
                Object[] _params = new object[] { g_str_NombreOpcion_BuscarDatos, _lngId, g_P_Base_Contenedor.P_Base_ValoresGenerales?.lng_idEmpresa ?? -1, g_P_Base_Contenedor.P_Base_ValoresGenerales?.EjercicioActivo?.id ?? -1, _lstFiltro_OpcionPadre_Modelo, null};

                //Run the method
                e.Result = _asmMetodoDetalle_LibreriaSeleccionada.Invoke(_asmPrincipal_LibreriaSeleccionada, _params);
            }
            catch (ThreadAbortException)
            {
                // Every failure sets Cancel and leaves Result unset, so the completion handler
                // must check Cancelled before reading Result.
                e.Cancel = true;
                // ResetAbort stops the abort from being raised again at the end of the catch
                // block, so the pooled worker thread keeps running.
                System.Threading.Thread.ResetAbort();
                return;
            }
            catch (Control_Errores)
            {
                e.Cancel = true;
                return;
            }
            catch (Exception ex)
            {
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_Auxiliar/TareaAsincrona_Buscar_RegistroPorId_DoWork");
                e.Cancel = true;
                return;
            }
        }
    }
}
