// Stand-in for the program's module library of master records: the record's property names for the F3 fields.
using Selsaro_Aplicacion.General;

namespace Selsaro_Maestros
{
    public class ABS_F3_Registro : ABS_F3
    {
        public override string NOMBRE_CAMPO_ID() { return "Id"; }
        public override string NOMBRE_CAMPO_CODIGO() { return "Codigo"; }
        public override string NOMBRE_CAMPO_DESCRIPCION() { return "Descripcion"; }
        public override string NOMBRE_CAMPO_FECHABORRADO() { return "FechaBorrado"; }
        public override string NOMBRE_CAMPO_IDEJERCICIO_BAJA() { return "IdEjercicioBaja"; }
        public override string NOMBRE_CAMPO_DATOSAUXILIARES_1() { return "Dato1"; }
        public override string NOMBRE_CAMPO_DATOSAUXILIARES_2() { return "OpcionPadre"; }
        public override string NOMBRE_CAMPO_DATOSAUXILIARES_3() { return "IdPadre"; }
    }
}
