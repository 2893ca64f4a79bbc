namespace Selsaro_Aplicacion.General
{
    /// <summary>
    /// Nombres de las propiedades de los registros de una opción que usan los campos F3. Lo
    /// implementa cada librería de módulo; un nombre nulo o vacío indica que no se usa.
    /// </summary>
    public abstract class ABS_F3
    {
        public abstract string NOMBRE_CAMPO_ID();
        public abstract string NOMBRE_CAMPO_CODIGO();
        public abstract string NOMBRE_CAMPO_DESCRIPCION();
        public abstract string NOMBRE_CAMPO_FECHABORRADO();
        public abstract string NOMBRE_CAMPO_IDEJERCICIO_BAJA();
        public abstract string NOMBRE_CAMPO_DATOSAUXILIARES_1();
        public abstract string NOMBRE_CAMPO_DATOSAUXILIARES_2();
        public abstract string NOMBRE_CAMPO_DATOSAUXILIARES_3();
    }
}
