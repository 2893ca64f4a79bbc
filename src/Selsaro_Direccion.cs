/*
 * A user control that edits one address: a street line, a postal code and four chained lookups for
 * country, province, municipality and town. CargarDatos fills the controls from a GEN_Direcciones
 * model and keeps that model so its id can be reused. VaciarDatos clears the controls, and Copiar
 * loads another address while keeping this control's id. The ValidarDatos methods check the
 * entries, and the Obtener_Modelo methods build new models for saving or copying. The Actualizar_
 * methods cascade down the chain: each lookup is enabled only when the level above holds an id
 * above zero, and it is filtered by that parent id. Two events report copy-button clicks and
 * country changes to the hosting screen.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;
using Selsaro_Aplicacion.Visualizacion;
using Selsaro_EntityFramework;
using Selsaro_Formularios;

namespace WelneVan
{
  public partial class Selsaro_Direccion : UserControl
  {
    #region 1. INICIALIZACION.
    #region 1.1. Eventos.
    //******************
    //*   EVENTOS      *
    //******************
    public event EventHandler<INTERNO_EventArgs> boton_Copiar_Click;
    /// <summary>
    /// Raised when the country lookup finishes a search, carrying the new country code. It fires
    /// before the province, municipality and town are cleared, so subscribers still see the old
    /// lower levels.
    /// </summary>
    public event EventHandler<INTERNO_EventArgs_String> Selsaro_Direccion_Pais_Actualizado;
    #endregion
    #endregion

    #region 2. DECLARACION DE VARIABLES. (PRIVADAS/GETs Y SETs).
    #region 2.2. Generales.
    //*************************
    //*   CONTROLES GENERALES *
    //*************************
    //MODELOS
    private GEN_Direcciones g_mdl_GEN_Direcciones = null;

    //************************
    //*   VARIBLES GENERALES *
    //************************
    private int g_int_TipoDireccion;

    /// <summary>
    /// Backing field for Selsaro_Direccion_RELACIONADOS_Objeto. It is internal, so other code in
    /// the assembly can set it directly without going through the property.
    /// </summary>
    internal List<Selsaro_Direccion> g_lst_Selsaro_Direccion;

    #region 2.2.3. GETs Y SETs.
    #region 2.2.3.1. PUBLICAS.
    /// <summary>
    /// Passes through whatever code the country lookup currently shows, with no check that it
    /// resolved to a record; it returns the same value as CodigoPais.
    /// </summary>
    public string Selsaro_F3_Pais_Codigo => ex_usc_F3_Pais.Selsaro_F3_Codigo;

    /// <summary>
    /// TIPO DIRECCIÓN
    /// </summary>
    public int int_TIPODIRECCION
    {
      // The stored address type is sent with the copy-button event and is written as a string into
      // the model built by Obtener_Modelo_A_Copiar; this control never sets it itself.
      get { return g_int_TipoDireccion; }
      set { g_int_TipoDireccion = value; }
    }

    /// <summary>
    /// RELACIONAL DE LOS OBJETOS DE SELSARO_DIRECCIÓN.
    /// </summary>
    public List<Selsaro_Direccion> Selsaro_Direccion_RELACIONADOS_Objeto
    {
      get { return g_lst_Selsaro_Direccion; }
      set { g_lst_Selsaro_Direccion = value; }
    }

    /// <summary>
    /// Backing field for Selsaro_DireccionFiscal_RELACIONADOS_Objeto; like the list above, it is
    /// internal and settable from inside the assembly.
    /// </summary>
    internal List<Selsaro_DireccionFiscal> g_lst_Selsaro_DireccionFiscal;

    /// <summary>
    /// RELACIONAL DE LOS OBJETOS DE SELSARO_DIRECCIÓN_FISCAL.
    /// </summary>
    public List<Selsaro_DireccionFiscal> Selsaro_DireccionFiscal_RELACIONADOS_Objeto
    {
      get { return g_lst_Selsaro_DireccionFiscal; }
      set { g_lst_Selsaro_DireccionFiscal = value; }
    }
    #endregion
    #endregion
    #endregion
    #endregion

    /// <summary>
    /// The designer-created child controls exist only after InitializeComponent, so
    /// Repintar.Empezar(this) runs after it, when the control tree is complete.
    /// </summary>
    public Selsaro_Direccion()
    {
      InitializeComponent();
      Repintar.Empezar(this);
    }

    #region 3. METODOS.
    #region 3.1. Publicos.
    /// <summary>
    /// ACTUALIZACIÓN DE REGISTROS.
    /// </summary>
    public void ActualizarRegistros(P_Base _frm_Pantalla_DeDondeHereda)
    {
      // The designer leaves every lookup's search option empty and sets no containing screen. This
      // method wires each lookup to its search option and to the hosting form, so it has to run
      // before the user searches.
      ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_PAIS;
      ex_usc_F3_Pais.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
      ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_PROVINCIA;
      ex_usc_F3_Provincia.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
      ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_MUNICIPIO;
      ex_usc_F3_Municipio.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
      ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_Opcion_BuscarDatos = Variables.G_STR_OPCION_GEN_POBLACION;
      ex_usc_F3_Poblacion.Selsaro_F3_PantallaContenedora = _frm_Pantalla_DeDondeHereda;
    }

    /// <summary>
    /// CARGA DE DATOS.
    /// </summary>
    /// <param name="_mdl_GEN_Direcciones">MODELO CON LA INFORMACION.</param>
    public void CargarDatos(GEN_Direcciones _mdl_GEN_Direcciones)
    {
      try
      {
        g_mdl_GEN_Direcciones = _mdl_GEN_Direcciones;
        // Country and province are read without a null check. If either navigation object is null,
        // the exception is caught below and only logged. By then g_mdl_GEN_Direcciones already
        // points at the new model, so its id is what later saves and copies will use, even though
        // the controls are only partly filled.
        ex_usc_F3_Pais.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Paises.id;
        ex_usc_F3_Pais.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Paises.codigo_ISO2D;
        ex_usc_F3_Pais.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Paises.descripcion;
        ex_usc_F3_Pais.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Paises.fechaBorrado;

        ex_usc_F3_Provincia.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Provincias.id;
        ex_usc_F3_Provincia.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Provincias.codigo;
        ex_usc_F3_Provincia.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Provincias.descripcion;
        ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Provincias.fechaBorrado;

        // Municipality and town are optional in the model. When either is null, its lookup keeps
        // whatever it held before. Copiar calls VaciarDatos first so that stale values are reset
        // to id -1.
        if (_mdl_GEN_Direcciones.GEN_Municipios != null)
        {
          ex_usc_F3_Municipio.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Municipios.id;
          ex_usc_F3_Municipio.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Municipios.codigoINE;
          ex_usc_F3_Municipio.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Municipios.descripcion;
          ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Municipios.fechaBorrado;
        }

        if (_mdl_GEN_Direcciones.GEN_Poblaciones != null)
        {
          ex_usc_F3_Poblacion.Selsaro_F3_Id = _mdl_GEN_Direcciones.GEN_Poblaciones.id;
          ex_usc_F3_Poblacion.Selsaro_F3_Codigo = _mdl_GEN_Direcciones.GEN_Poblaciones.codigo;
          ex_usc_F3_Poblacion.Selsaro_F3_Descripcion = _mdl_GEN_Direcciones.GEN_Poblaciones.descripcion;
          ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado = _mdl_GEN_Direcciones.GEN_Poblaciones.fechaBorrado;
        }

        // After the texts are set, the cascade runs with _bol_Vaciar false. It keeps the loaded
        // values and only recalculates which lookups are enabled and their parent filters. For
        // example, a country id of 5 and a province id of 12 enable the province lookup filtered
        // by 5 and the municipality lookup filtered by 12.
        ex_txt_Direccion.Text = _mdl_GEN_Direcciones.nombreVia;
        ex_txt_CodigoPostal.Text = _mdl_GEN_Direcciones.codigoPostal;

        //Activar o desactivar los controles que no apliquen
        Actualizar_Provincia(false);
      }
      catch (Exception ex)
      {
        // Errors are logged and not rethrown, so the caller gets no signal that loading failed and
        // may see a partly filled control.
        Control_Errores.Errores_Log("", ex, "Selsaro_DireccionFiscal/CargarDatos");
      }
    }

    /// <summary>
    /// VACIADo DE DATOS.
    /// </summary>
    public void VaciarDatos()
    {
      // Dropping the stored model makes the next Obtener_Modelo or Copiar call use id -1. Only the
      // country is cleared here; the Actualizar_Provincia(true) call that follows clears province,
      // municipality and town. Because the country id is now -1, that call also disables all three
      // lookups.
      g_mdl_GEN_Direcciones = null;
      ex_usc_F3_Pais.Selsaro_F3_Id = -1;
      ex_usc_F3_Pais.Selsaro_F3_Codigo = string.Empty;
      ex_usc_F3_Pais.Selsaro_F3_Descripcion = string.Empty;
      ex_usc_F3_Pais.Selsaro_F3_FechaBorrado = null;

      //Activar o desactivar los controles que no apliquen
      Actualizar_Provincia(true);
      // The text boxes are cleared after the cascade. The cascade never reads them, so this order
      // has no effect on the lookups.
      ex_txt_CodigoPostal.Text = "";
      ex_txt_Direccion.Text = "";
    }

    /// <summary>
    /// VALIDAR DATOS.
    /// </summary>
    /// <returns>TRUE/TODO CORRECTO. FALSE/SE HA PRODUCIDO ALGÚN ERROR.</returns>
    public INTERNO_ValorDevuelto_Modelo ValidarDatos()
    {
      INTERNO_ValorDevuelto_Modelo _mdl_ValorDevuelto = new INTERNO_ValorDevuelto_Modelo();
      _mdl_ValorDevuelto.TodoCorrecto = true;

      //************************
      //*   VALIDACIONES VACIOS  *
      //************************
      if (ex_txt_Direccion.Text.Trim().Length > 0 ||
            ex_txt_CodigoPostal.Text.Trim().Length > 0 || ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length > 0 ||
            ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length > 0 || ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length > 0 ||
            ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length > 0 || ex_usc_F3_Municipio.Selsaro_F3_Codigo.Trim().Length > 0 ||
            ex_usc_F3_Municipio.Selsaro_F3_Descripcion.Trim().Length > 0 || ex_usc_F3_Poblacion.Selsaro_F3_Codigo.Trim().Length > 0 ||
            ex_usc_F3_Poblacion.Selsaro_F3_Descripcion.Trim().Length > 0)
      {
        //COUNTRY
        if (_mdl_ValorDevuelto.TodoCorrecto && ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length == 0 &&
          ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length == 0)
        {
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }

        // Text in a lookup with Selsaro_F3_Id still at -1 means the typed code or description
        // never resolved to a record. Such a lookup gets the incorrect-value message rather than
        // the empty one.
        if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length != 0 ||
          ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Pais.Selsaro_F3_Id == -1)
        {
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }

        //PROVINCE
        if (_mdl_ValorDevuelto.TodoCorrecto && ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length == 0 &&
          ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length == 0)
        {
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }

        if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length != 0 ||
          ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Provincia.Selsaro_F3_Id == -1)
        {
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }

        //MUNICIPALITY
        if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Municipio.Selsaro_F3_Codigo.Trim().Length != 0 ||
          ex_usc_F3_Municipio.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Municipio.Selsaro_F3_Id == -1)
        {
          // Municipality and town have no empty check here, so they may be left blank. They fail
          // only when text was typed but did not resolve to an id.
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Municipio.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }

        //VILLAGE
        if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Poblacion.Selsaro_F3_Codigo.Trim().Length != 0 ||
          ex_usc_F3_Poblacion.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Poblacion.Selsaro_F3_Id == -1)
        {
          _mdl_ValorDevuelto.TodoCorrecto = false;
          _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Poblacion.Selsaro_F3_Titulo);
          _mdl_ValorDevuelto.Objeto = ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
        }
      }

      return _mdl_ValorDevuelto;
    }

    /// <summary>
    /// VALIDAR DATOS.
    /// </summary>
    /// <returns>TRUE/TODO CORRECTO. FALSE/SE HA PRODUCIDO ALGÚN ERROR.</returns>
    public INTERNO_ValorDevuelto_Modelo ValidarDatos_Obligatorios()
    {
      // The same checks as ValidarDatos, but they always run, and a non-blank street comes first.
      // The street message is built from the label text, since the text box has no lookup title.
      // An entirely empty control therefore fails on the street.
      INTERNO_ValorDevuelto_Modelo _mdl_ValorDevuelto = new INTERNO_ValorDevuelto_Modelo();
      _mdl_ValorDevuelto.TodoCorrecto = true;

      //************************
      //*   VALIDACIONES VACIOS  *
      //************************
      if (ex_txt_Direccion.Text.Trim().Length == 0)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_lbl_Direccion.Text);
        _mdl_ValorDevuelto.Objeto = ex_txt_Direccion;
      }

      //COUNTRY
      if (_mdl_ValorDevuelto.TodoCorrecto && ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length == 0 &&
        ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length == 0)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Pais.Selsaro_F3_Codigo.Trim().Length != 0 ||
        ex_usc_F3_Pais.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Pais.Selsaro_F3_Id == -1)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Pais.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Pais.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      //PROVINCE
      if (_mdl_ValorDevuelto.TodoCorrecto && ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length == 0 &&
        ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length == 0)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_VACIO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Provincia.Selsaro_F3_Codigo.Trim().Length != 0 ||
        ex_usc_F3_Provincia.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Provincia.Selsaro_F3_Id == -1)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Provincia.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Provincia.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      //MUNICIPALITY
      if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Municipio.Selsaro_F3_Codigo.Trim().Length != 0 ||
        ex_usc_F3_Municipio.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Municipio.Selsaro_F3_Id == -1)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Municipio.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Municipio.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      //VILLAGE
      if (_mdl_ValorDevuelto.TodoCorrecto && (ex_usc_F3_Poblacion.Selsaro_F3_Codigo.Trim().Length != 0 ||
        ex_usc_F3_Poblacion.Selsaro_F3_Descripcion.Trim().Length != 0) && ex_usc_F3_Poblacion.Selsaro_F3_Id == -1)
      {
        _mdl_ValorDevuelto.TodoCorrecto = false;
        _mdl_ValorDevuelto.Mensaje = Mensajes.G_STR_GENERAL_VALIDACIONES_F3_INCORRECTO(ex_usc_F3_Poblacion.Selsaro_F3_Titulo);
        _mdl_ValorDevuelto.Objeto = ex_usc_F3_Poblacion.Selsaro_F3_PRINCIPAL_TextBox_Codigo;
      }

      //*********************
      //*   VALIDACIONES OK *
      //*********************
      return _mdl_ValorDevuelto;
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa)
    {
      // Each shorter overload calls the thirteen-argument version directly, passing null for every
      // owner id it does not take. Here the last seven are null.
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, null, null, null, null, null, null, null);
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador)
    {
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, _lng_idEmpresaInstaladora, _lng_idOrganismoCentificador, null, null, null, null, null);
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador, long? _lng_idCliente_HPV)
    {
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, _lng_idEmpresaInstaladora, _lng_idOrganismoCentificador, _lng_idCliente_HPV, null, null, null, null);
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador, long? _lng_idCliente_HPV, long? _lng_idInstalacionCabecera)
    {
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, _lng_idEmpresaInstaladora, _lng_idOrganismoCentificador, _lng_idCliente_HPV, _lng_idInstalacionCabecera, null, null, null);
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador, long? _lng_idCliente_HPV, long? _lng_idInstalacionCabecera, long? _lng_idAdministrador)
    {
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, _lng_idEmpresaInstaladora, _lng_idOrganismoCentificador, _lng_idCliente_HPV, _lng_idInstalacionCabecera, _lng_idAdministrador, null, null);
    }

    /// <summary>
    ///  OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador, long? _lng_idCliente_HPV, long? _lng_idInstalacionCabecera, long? _lng_idAdministrador, long? _lng_idJuzgado)
    {
      return Obtener_Modelo_Para_Grabacion(_str_TipoDireccion, _lng_idCliente, _lng_idProveedor, _lng_idEmpleado, _lng_idSocio, _lng_idEmpresa, _lng_idEmpresaInstaladora, _lng_idOrganismoCentificador, _lng_idCliente_HPV, _lng_idInstalacionCabecera, _lng_idAdministrador, _lng_idJuzgado, null);
    }

    /// <summary>
    /// OBTENCIÓN DEL MODELO PARA LA GRABACIÓN.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_Para_Grabacion(string _str_TipoDireccion, long? _lng_idCliente, long? _lng_idProveedor, long? _lng_idEmpleado, long? _lng_idSocio, long? _lng_idEmpresa, long? _lng_idEmpresaInstaladora, long? _lng_idOrganismoCentificador, long? _lng_idCliente_HPV, long? _lng_idInstalacionCabecera, long? _lng_idAdministrador, long? _lng_idJuzgado, long? _lng_idAgenciaHermes)
    {
      // The id comes from the loaded model, or -1 when nothing was loaded or VaciarDatos ran
      // since. All other fields are filled only when the street is non-blank. Otherwise the model
      // carries just the id and an empty street name, with no owner, country or province ids.
      GEN_Direcciones _mdl_GEN_Direcciones = new GEN_Direcciones();
      _mdl_GEN_Direcciones.id = g_mdl_GEN_Direcciones != null ? g_mdl_GEN_Direcciones.id : -1;

      if (ex_txt_Direccion.Text.Trim().Length > 0)
      {
        _mdl_GEN_Direcciones.idCliente = _lng_idCliente;
        _mdl_GEN_Direcciones.idProveedor = _lng_idProveedor;
        _mdl_GEN_Direcciones.idEmpleado = _lng_idEmpleado;
        _mdl_GEN_Direcciones.idSocio = _lng_idSocio;
        _mdl_GEN_Direcciones.idEmpresa = _lng_idEmpresa;
        _mdl_GEN_Direcciones.idEmpresaInstaladora = _lng_idEmpresaInstaladora;
        _mdl_GEN_Direcciones.idOrganismoCertificador = _lng_idOrganismoCentificador;
        _mdl_GEN_Direcciones.idCliente_HPV = _lng_idCliente_HPV;
        _mdl_GEN_Direcciones.idInstalacionCabecera = _lng_idInstalacionCabecera;
        _mdl_GEN_Direcciones.idAdministrador = _lng_idAdministrador;
        _mdl_GEN_Direcciones.idJuzgado = _lng_idJuzgado;
        _mdl_GEN_Direcciones.idAgenciaHermes = _lng_idAgenciaHermes;
        // Every owner id is copied as given. This method does not check how many are non-null or
        // whether they agree with the stored model.
        _mdl_GEN_Direcciones.tipoDireccion = _str_TipoDireccion;
        _mdl_GEN_Direcciones.nombreVia = ex_txt_Direccion.Text;
        _mdl_GEN_Direcciones.codigoPostal = ex_txt_CodigoPostal.Text;
        // Country and province ids are copied as is, so an unresolved lookup yields -1.
        // Municipality and town turn -1 into null instead. For example, a municipality id of -1
        // saves as null and an id of 37 saves as 37. An id of 0 passes this test, although the
        // cascade needs an id above zero before it enables the next level.
        _mdl_GEN_Direcciones.idPais = ex_usc_F3_Pais.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.idProvincia = ex_usc_F3_Provincia.Selsaro_F3_Id;
        if (ex_usc_F3_Municipio.Selsaro_F3_Id > -1)
        {
          _mdl_GEN_Direcciones.idMunicipio = ex_usc_F3_Municipio.Selsaro_F3_Id;
        }
        else
          _mdl_GEN_Direcciones.idMunicipio = null;

        if (ex_usc_F3_Poblacion.Selsaro_F3_Id > -1)
        {
          _mdl_GEN_Direcciones.idPoblacion = ex_usc_F3_Poblacion.Selsaro_F3_Id;
        }
        else
          _mdl_GEN_Direcciones.idPoblacion = null;
      }
      else
      {
        _mdl_GEN_Direcciones.nombreVia = "";
      }

      return _mdl_GEN_Direcciones;
    }

    /// <summary>
    /// OBTENER MODELO PARA COPIAR.
    /// </summary>
    /// <returns></returns>
    public GEN_Direcciones Obtener_Modelo_A_Copiar()
    {
      // Builds a detached model whose navigation objects are always created and filled.
      // CargarDatos on another control reads GEN_Paises and GEN_Provincias directly, so they must
      // not be null. The id follows the same rule as the save model, but Copiar on the receiving
      // control replaces it with its own.
      GEN_Direcciones _mdl_GEN_Direcciones = new GEN_Direcciones();
      _mdl_GEN_Direcciones.id = g_mdl_GEN_Direcciones != null ? g_mdl_GEN_Direcciones.id : -1;

      _mdl_GEN_Direcciones.GEN_Paises = new GEN_Paises();
      _mdl_GEN_Direcciones.GEN_Provincias = new GEN_Provincias();
      _mdl_GEN_Direcciones.GEN_Municipios = new GEN_Municipios();
      _mdl_GEN_Direcciones.GEN_Poblaciones = new GEN_Poblaciones();

      _mdl_GEN_Direcciones.idTipoVia = null;
      // The integer address type is stored as text, so a type of 2 becomes "2".
      _mdl_GEN_Direcciones.tipoDireccion = g_int_TipoDireccion.ToString();
      _mdl_GEN_Direcciones.nombreVia = ex_txt_Direccion.Text;
      // The detail fields this control does not edit are set to empty strings, so the copy carries
      // no values for them.
      _mdl_GEN_Direcciones.calificadorNumero = string.Empty;
      _mdl_GEN_Direcciones.numeroCasa = string.Empty;
      _mdl_GEN_Direcciones.bloque = string.Empty;
      _mdl_GEN_Direcciones.portal = string.Empty;
      _mdl_GEN_Direcciones.escalera = string.Empty;
      _mdl_GEN_Direcciones.planta = string.Empty;
      _mdl_GEN_Direcciones.puerta = string.Empty;
      _mdl_GEN_Direcciones.codigoPostal = ex_txt_CodigoPostal.Text;
      _mdl_GEN_Direcciones.datosComplementariosDomicilio = string.Empty;
      _mdl_GEN_Direcciones.idPais = ex_usc_F3_Pais.Selsaro_F3_Id;
      // When a lookup is unresolved, its nested entity gets id -1 and empty text. A control that
      // loads this copy then shows a blank lookup instead of keeping its previous text.
      if (ex_usc_F3_Pais.Selsaro_F3_Id > -1)
      {
        _mdl_GEN_Direcciones.GEN_Paises.id = ex_usc_F3_Pais.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Paises.codigo_ISO2D = ex_usc_F3_Pais.Selsaro_F3_Codigo;
        _mdl_GEN_Direcciones.GEN_Paises.descripcion = ex_usc_F3_Pais.Selsaro_F3_Descripcion;
        _mdl_GEN_Direcciones.GEN_Paises.fechaBorrado = ex_usc_F3_Pais.Selsaro_F3_FechaBorrado;
      }
      else
      {
        _mdl_GEN_Direcciones.GEN_Paises.id = -1;
        _mdl_GEN_Direcciones.GEN_Paises.codigo_ISO2D = string.Empty;
        _mdl_GEN_Direcciones.GEN_Paises.descripcion = string.Empty;
        _mdl_GEN_Direcciones.GEN_Paises.fechaBorrado = null;
      }
      _mdl_GEN_Direcciones.idProvincia = ex_usc_F3_Provincia.Selsaro_F3_Id;
      if (ex_usc_F3_Provincia.Selsaro_F3_Id > -1)
      {
        _mdl_GEN_Direcciones.GEN_Provincias.id = ex_usc_F3_Provincia.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Provincias.codigo = ex_usc_F3_Provincia.Selsaro_F3_Codigo;
        _mdl_GEN_Direcciones.GEN_Provincias.descripcion = ex_usc_F3_Provincia.Selsaro_F3_Descripcion;
        _mdl_GEN_Direcciones.GEN_Provincias.fechaBorrado = ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado;
      }
      else
      {
        _mdl_GEN_Direcciones.GEN_Provincias.id = -1;
        _mdl_GEN_Direcciones.GEN_Provincias.codigo = string.Empty;
        _mdl_GEN_Direcciones.GEN_Provincias.descripcion = string.Empty;
        _mdl_GEN_Direcciones.GEN_Provincias.fechaBorrado = null;
      }
      // Unlike country and province, the municipality and town foreign ids are set only inside
      // these branches, becoming null when the lookup is unresolved. This matches the rule in the
      // save model.
      if (ex_usc_F3_Municipio.Selsaro_F3_Id > -1)
      {
        _mdl_GEN_Direcciones.idMunicipio = ex_usc_F3_Municipio.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Municipios.id = ex_usc_F3_Municipio.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Municipios.codigoINE = ex_usc_F3_Municipio.Selsaro_F3_Codigo;
        _mdl_GEN_Direcciones.GEN_Municipios.descripcion = ex_usc_F3_Municipio.Selsaro_F3_Descripcion;
        _mdl_GEN_Direcciones.GEN_Municipios.fechaBorrado = ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado;
      }
      else
      {
        _mdl_GEN_Direcciones.idMunicipio = null;
        _mdl_GEN_Direcciones.GEN_Municipios.id = -1;
        _mdl_GEN_Direcciones.GEN_Municipios.codigoINE = string.Empty;
        _mdl_GEN_Direcciones.GEN_Municipios.descripcion = string.Empty;
        _mdl_GEN_Direcciones.GEN_Municipios.fechaBorrado = null;
      }
      if (ex_usc_F3_Poblacion.Selsaro_F3_Id > -1)
      {
        _mdl_GEN_Direcciones.idPoblacion = ex_usc_F3_Poblacion.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Poblaciones.id = ex_usc_F3_Poblacion.Selsaro_F3_Id;
        _mdl_GEN_Direcciones.GEN_Poblaciones.codigo = ex_usc_F3_Poblacion.Selsaro_F3_Codigo;
        _mdl_GEN_Direcciones.GEN_Poblaciones.descripcion = ex_usc_F3_Poblacion.Selsaro_F3_Descripcion;
        _mdl_GEN_Direcciones.GEN_Poblaciones.fechaBorrado = ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado;
      }
      else
      {
        _mdl_GEN_Direcciones.idPoblacion = null;
        _mdl_GEN_Direcciones.GEN_Poblaciones.id = -1;
        _mdl_GEN_Direcciones.GEN_Poblaciones.codigo = string.Empty;
        _mdl_GEN_Direcciones.GEN_Poblaciones.descripcion = string.Empty;
        _mdl_GEN_Direcciones.GEN_Poblaciones.fechaBorrado = null;
      }

      return _mdl_GEN_Direcciones;
    }
    #endregion

    #region 3.2. Privados.
    /// <summary>
    /// SELECCIÓN DEL PAÍS.
    /// </summary>
    private void ex_usc_F3_Pais_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
    {
      // The country code is published before the cascade below clears the province and the levels
      // under it.
      Selsaro_Direccion_Pais_Actualizado?.Invoke(sender, new INTERNO_EventArgs_String(ex_usc_F3_Pais.Selsaro_F3_Codigo));
      Actualizar_Provincia(true);
    }

    /// <summary>
    /// SELECCIÓN DE LA PROVINCIA.
    /// </summary>
    private void ex_usc_F3_Provincia_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
    {
      // A new province invalidates the municipality and town below it, so both are cleared and
      // re-filtered. The country is left as it is.
      Actualizar_Municipio(true);
    }

    /// <summary>
    /// SELECCIÓN DE LA POBLACIÓN.
    /// </summary>
    private void ex_usc_F3_Municipio_Selsaro_F3_Evento_TerminoBusqueda(object sender, EventArgs e)
    {
      // A new municipality clears the town and sets the municipality as the town lookup's parent
      // filter.
      Actualizar_Poblacion(true);
    }

    /// <summary>
    /// ACTUALIZACIÓN DE LA PROVINCIA SEGÚN EL PAÍS.
    /// </summary>
    public void Actualizar_Provincia(bool _bol_Vaciar)
    {
      // With _bol_Vaciar true, the province is reset to id -1 and empty text. False keeps the
      // loaded values, as CargarDatos needs. Either way the same flag is passed on to
      // Actualizar_Municipio, so one call decides whether the whole lower chain is cleared.
      if (_bol_Vaciar)
      {
        ex_usc_F3_Provincia.Selsaro_F3_Id = -1;
        ex_usc_F3_Provincia.Selsaro_F3_Codigo = "";
        ex_usc_F3_Provincia.Selsaro_F3_Descripcion = "";
        ex_usc_F3_Provincia.Selsaro_F3_FechaBorrado = null;
      }

      // The province lookup is enabled only for a country id above zero. It then gets the country
      // as its parent option and id, which filter its searches. When it is disabled, the previous
      // parent option and id are left in place.
      if (ex_usc_F3_Pais.Selsaro_F3_Id > 0)
      {
        ex_usc_F3_Provincia.Enabled = true;
        ex_usc_F3_Provincia.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_PAIS;
        ex_usc_F3_Provincia.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Pais.Selsaro_F3_Id;
      }
      else
      {
        ex_usc_F3_Provincia.Enabled = false;
      }

      Actualizar_Municipio(_bol_Vaciar);
    }

    /// <summary>
    /// ACTUALIZACIÓN DEL MUNICIPIO SEGÚN LA PROVINCIA.
    /// </summary>
    public void Actualizar_Municipio(bool _bol_Vaciar)
    {
      // Works the same way one level down: the flag clears the municipality, and the province id
      // decides whether the municipality lookup is enabled and what its parent filter is.
      if (_bol_Vaciar)
      {
        ex_usc_F3_Municipio.Selsaro_F3_Id = -1;
        ex_usc_F3_Municipio.Selsaro_F3_Codigo = "";
        ex_usc_F3_Municipio.Selsaro_F3_Descripcion = "";
        ex_usc_F3_Municipio.Selsaro_F3_FechaBorrado = null;
      }

      // For example, after VaciarDatos the province id is -1, so the municipality lookup is
      // disabled. A province id of 12 enables it, filtered by province 12.
      if (ex_usc_F3_Provincia.Selsaro_F3_Id > 0)
      {
        ex_usc_F3_Municipio.Enabled = true;
        ex_usc_F3_Municipio.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_PROVINCIA;
        ex_usc_F3_Municipio.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Provincia.Selsaro_F3_Id;
      }
      else
      {
        ex_usc_F3_Municipio.Enabled = false;
      }

      Actualizar_Poblacion(_bol_Vaciar);
    }

    /// <summary>
    /// ACTUALIZACIÓN DE LA POBLACIÓN.
    /// </summary>
    public void Actualizar_Poblacion(bool _bol_Vaciar)
    {
      // The last level of the cascade: it clears the town when asked and does not call any further
      // method.
      if (_bol_Vaciar)
      {
        ex_usc_F3_Poblacion.Selsaro_F3_Id = -1;
        ex_usc_F3_Poblacion.Selsaro_F3_Codigo = "";
        ex_usc_F3_Poblacion.Selsaro_F3_Descripcion = "";
        ex_usc_F3_Poblacion.Selsaro_F3_FechaBorrado = null;
      }

      // The town lookup is enabled and filtered only when the municipality id is above zero. A
      // loaded address with no municipality therefore leaves the town disabled, even if a town was
      // loaded into it.
      if (ex_usc_F3_Municipio.Selsaro_F3_Id > 0)
      {
        ex_usc_F3_Poblacion.Enabled = true;
        ex_usc_F3_Poblacion.Selsaro_F3_RELACIONADOS_Padre_OPCION = Variables.G_STR_OPCION_GEN_MUNICIPIO;
        ex_usc_F3_Poblacion.Selsaro_F3_RELACIONADOS_Padre_ID = ex_usc_F3_Municipio.Selsaro_F3_Id;
      }
      else
      {
        ex_usc_F3_Poblacion.Enabled = false;
      }
    }

    /// <summary>
    /// OBTENCIÓN DEL CÓDIGO DEL PAIS.
    /// </summary>
    public string CodigoPais
    {
      get
      {
        // Returns the country lookup's current code, the same value as Selsaro_F3_Pais_Codigo.
        string _str_Valor = "";

        _str_Valor = ex_usc_F3_Pais.Selsaro_F3_Codigo;

        return _str_Valor;
      }
    }

    /// <summary>
    /// CLICK DEL BOTÓN COPIAR.
    /// </summary>
    private void ex_btn_Copiar_click(object sender, EventArgs e)
    {
      // The event carries this control's address type, so a screen hosting several address
      // controls can tell which copy button was clicked. That screen is then expected to call
      // Copiar on the target control.
      boton_Copiar_Click?.Invoke(sender, new INTERNO_EventArgs(g_int_TipoDireccion));
    }

    /// <summary>
    /// COPIAR DIRECCION.
    /// </summary>
    public void Copiar(GEN_Direcciones _mdl_GEN_Direcciones)
    {
      // The temporary model only holds this control's current id, or -1. It is read before
      // VaciarDatos sets g_mdl_GEN_Direcciones to null; after that the id would be lost.
      GEN_Direcciones _mdl_GEN_Direcciones_Aux = new GEN_Direcciones();
      _mdl_GEN_Direcciones_Aux.id = g_mdl_GEN_Direcciones != null ? g_mdl_GEN_Direcciones.id : -1;

      // The passed-in model is changed in place: its id becomes this control's id. A later save
      // then updates this control's own record, not the source address. The caller's object keeps
      // the new id afterwards.
      _mdl_GEN_Direcciones.id = _mdl_GEN_Direcciones_Aux.id;

      // Clearing first resets municipality and town to -1, so a source address without them does
      // not leave old values behind. CargarDatos then stores the argument as the loaded model, now
      // carrying the preserved id.
      VaciarDatos();
      CargarDatos(_mdl_GEN_Direcciones);
    }
    #endregion
    #endregion
  }
}
