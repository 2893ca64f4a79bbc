namespace WelneVan
{
    partial class Selsaro_F3_SoloSeleccion
    {
        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


        private Selsaro_Label ex_lbl_Titulo;
        private Selsaro_TextBox ex_txt_Codigo;
        private Selsaro_TextBox ex_txt_Descripcion;
        private Selsaro_Button ex_btn_F3_Descripcion;
        private Selsaro_Button ex_btn_F3_Codigo;
    }
}
