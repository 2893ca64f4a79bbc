/*
 * Plain entity for one postal address. It holds the street parts (via type, name, numbering, house
 * number, block, portal, staircase, floor, door, extra details), the postal code, and the ids of
 * its via type, country, province, municipality and locality, each paired with a navigation
 * property to the matching entity. The owner of the address is given by one of many nullable ids,
 * such as customer, supplier or employee. The class itself does not check how many of them are
 * set.
 */
using System;

namespace Selsaro_EntityFramework
{
    /// <summary>Entidad de las direcciones de la base de datos del programa.</summary>
    public class GEN_Direcciones
    {
        public long id { get; set; }
        public string tipoDireccion { get; set; }
        public long? idCliente { get; set; }
        public long? idProveedor { get; set; }
        public long? idEmpleado { get; set; }
        public long? idSocio { get; set; }
        public long? idEmpresa { get; set; }
        public long? idEmpresaInstaladora { get; set; }
        public long? idOrganismoCertificador { get; set; }
        public long? idAdministrador { get; set; }
        public long? idJuzgado { get; set; }
        public long? idAgenciaHermes { get; set; }
        public long? idCliente_HPV { get; set; }
        public long? idInstalacionCabecera { get; set; }
        public long? idTipoVia { get; set; }
        public string nombreVia { get; set; }
        public string tipoNumeracion { get; set; }
        /// <summary>
        /// The house number and the parts after it are free strings; none of them is validated
        /// here.
        /// </summary>
        public string numeroCasa { get; set; }
        public string calificadorNumero { get; set; }
        public string bloque { get; set; }
        public string portal { get; set; }
        public string escalera { get; set; }
        public string planta { get; set; }
        public string puerta { get; set; }
        public string datosComplementariosDomicilio { get; set; }
        public string codigoPostal { get; set; }
        public long? idPais { get; set; }
        public long? idProvincia { get; set; }
        public long? idMunicipio { get; set; }
        public long? idPoblacion { get; set; }
        public GEN_TiposVias GEN_TiposVias { get; set; }
        public GEN_Paises GEN_Paises { get; set; }
        public GEN_Provincias GEN_Provincias { get; set; }
        public GEN_Municipios GEN_Municipios { get; set; }
        public GEN_Poblaciones GEN_Poblaciones { get; set; }
    }
}
