/*
 * Pairs an id with a description, both given to the constructor; the monthly balance models'
 * idPredefinidoFichero refers to this Id, or is -1.
 */
namespace Selsaro_Aplicacion.General
{
    /// <summary>Fichero predefinido de asientos (apertura, regularización, cierre).</summary>
    public class INTERNO_PredefinidoFichero_Modelo
    {
        public long Id { get; set; }
        public string Descripcion { get; set; }

        public INTERNO_PredefinidoFichero_Modelo(long _lng_Id, string _str_Descripcion)
        {
            Id = _lng_Id;
            Descripcion = _str_Descripcion;
        }
    }
}
