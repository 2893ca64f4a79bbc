/*
 * Runs a record search on a background worker while a modal wait dialog blocks the form. Buscar
 * stops any running search, waits for the worker to go idle, packs the filter text and search
 * field into a list and starts the worker. TareaAsincrona_Buscar_DoWork reads that list by
 * position, picks an optional parent filter, loads an options library by reflection and calls its
 * non-public lookup method. It hands the data and the search field back as a two-item list in
 * e.Result.
 */
using Selsaro_Aplicacion.General;
using Selsaro_Formularios;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace WelneVan
{
    public partial class Selsaro_F3_Auxiliar : UserControl
    {

        /// <summary>
        /// Does not return until the wait dialog is closed, because ShowDialog blocks the caller.
        /// </summary>
        private void Buscar(String _str_filtro, String _str_CampoBusqueda)
        {
            try
            {
                //#1. Lanzar el efecto de espera para la busqueda de registros
                g_frm_PE_Esperando = new PE_Esperando();

                //#2. Lanzar la tarea de la busqueda de registros
                g_TareaAsincrona_Buscar.CancelAsync();
                while (g_TareaAsincrona_Buscar.IsBusy) System.Windows.Forms.Application.DoEvents();

                // The order is read back by DoWork: index 0 is the filter and index 1 is the
                // search field.
                List<Object> objListaBusqueda = new List<Object>();
                objListaBusqueda.Add(_str_filtro);
                objListaBusqueda.Add(_str_CampoBusqueda);

                g_TareaAsincrona_Buscar.RunWorkerAsync(objListaBusqueda);

                g_frm_PE_Esperando.ShowDialog();
            }
            catch (Exception ex)
            {
                // Closes and clears the dialog so a failed start does not leave the wait effect
                // open.
                if (g_frm_PE_Esperando != null) { g_frm_PE_Esperando.Close(); g_frm_PE_Esperando = null; }
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3/Buscar");
                Mensajes.MostrarMensaje(Mensajes.G_SELSARO_F3_ERROR_BUSCAR());
            }
        }

        private void TareaAsincrona_Buscar_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // If the argument is not a list, this gives null and the indexing below throws,
                // which the general catch logs.
                List<Object> objListaBusqueda = e.Argument as List<Object>;

                String strFiltroBusqueda = objListaBusqueda[0].ToString();
                String strCampoBusqueda = objListaBusqueda[1].ToString();

                Object ObjDatos = null;
                // A blank or whitespace-only filter skips the lookup, so the result carries null
                // data with the field.
                if (strFiltroBusqueda.Trim().Length > 0)
                {
                    List<INTERNO_Filtro_OpcionPadre_Modelo> mdl_INTERNO_Filtro_OpcionPadre_Modelo = null;
                    // An explicit parent option takes precedence. Otherwise only a Hijo relation
                    // with a parent control set adds a filter, and the lookup receives null when
                    // neither applies.
                    if (g_str_SelsaroF3_Relacionado_Padre_OPCION != "")
                    {
                        mdl_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                        mdl_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_str_SelsaroF3_Relacionado_Padre_OPCION, g_lng_SelsaroF3_Relacionado_Padre_ID));
                    }
                    else
                    {
                        if (g_enum_TipoRelacion == Selsaro_F3_Auxiliar_TipoRelacion.Hijo)
                        {
                            if (g_obj_SelsaroF3_Auxiliar_Relacionado_Padre != null)
                            {
                                mdl_INTERNO_Filtro_OpcionPadre_Modelo = new List<INTERNO_Filtro_OpcionPadre_Modelo>();
                                mdl_INTERNO_Filtro_OpcionPadre_Modelo.Add(new INTERNO_Filtro_OpcionPadre_Modelo(g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_PRINCIPAL_Opcion_BuscarDatos, g_obj_SelsaroF3_Auxiliar_Relacionado_Padre.Selsaro_F3_Auxiliar_Id));
                            }
                        }
                    }

                    // For a library named X, this loads X.dll from the root path and the type X
                    // followed by the options class name.
                    System.Reflection.Assembly obj_Ensamblado_OpcionesAplicacion = System.Reflection.Assembly.LoadFrom(Variables.G_STR_LIBRERIA_RUTAINICIAL + "\\" + g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + ".dll");
                    Type Obj_Tipo_OpcionesAplicacion = obj_Ensamblado_OpcionesAplicacion.GetType(g_mdl_INTERNO_OpcionesDetalle_Modelo.nombreLibreria + "." + Variables.G_STR_LIBRERIA_OPCIONES);
                    Object obj_Instancia_OpcionesAplicacion = Activator.CreateInstance(Obj_Tipo_OpcionesAplicacion);
                    // The lookup must be a non-public instance method. If none matches, GetMethod
                    // returns null and the Invoke call below fails and is logged.
                    System.Reflection.MethodInfo metodo = obj_Instancia_OpcionesAplicacion.GetType().GetMethod(Variables.G_STR_LIBRERIA_OPCIONES_PROCEDIMIENTO_OBTENER_REGISTRO_F3, System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance);
                    // Company and active year fall back to -1 when general values or the active
                    // year are missing.
                    Object[] argumentos = { g_str_NombreOpcion_BuscarDatos, strFiltroBusqueda, strCampoBusqueda, (g_P_Base_Contenedor.P_Base_ValoresGenerales != null) ? g_P_Base_Contenedor.P_Base_ValoresGenerales.lng_idEmpresa : -1, (g_P_Base_Contenedor.P_Base_ValoresGenerales != null && g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo != null) ? g_P_Base_Contenedor.P_Base_ValoresGenerales.EjercicioActivo.id : -1, mdl_INTERNO_Filtro_OpcionPadre_Modelo, null, g_obj_Filtro_Auxiliar };
                    // Exceptions thrown inside the invoked method arrive wrapped in
                    // TargetInvocationException, so they reach the general catch rather than the
                    // Control_Errores one.
                    ObjDatos = metodo.Invoke(obj_Instancia_OpcionesAplicacion, argumentos);
                }

                // Mirrors the input layout: index 0 holds the data and index 1 the search field.
                List<Object> objDatos = new List<Object>();
                objDatos.Add(ObjDatos);
                objDatos.Add(strCampoBusqueda);

                e.Result = objDatos;
            }
            catch (System.Threading.ThreadAbortException)
            {
                // With Cancel set, BackgroundWorker reports the run as cancelled and drops
                // e.Result.
                e.Cancel = true;
            }
            catch (Control_Errores)
            {
                e.Cancel = true;
            }
            catch (Exception ex)
            {
                // Only this branch writes to the error log. The two catches above just cancel.
                Control_Errores.Errores_Log(ex.Message, "Selsaro_F3_Auxiliar/TareaAsincrona_Buscar_DoWork");
                e.Cancel = true;
            }
        }
    }
}
