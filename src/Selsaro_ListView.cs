using System.ComponentModel;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// List view subclass with no behaviour of its own yet.
    /// </summary>
    public class Selsaro_ListView : ListView
    {
        public Selsaro_ListView()
            : base()
        {
        }
        /// <summary>
        /// InitializeComponent is never called by the constructor, so components stays null and
        /// this check keeps Dispose from failing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Código generado por el Diseñador de componentes

        /// <summary> 
        /// Variable del diseñador necesaria.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Método necesario para admitir el Diseñador. No se puede modificar
        /// el contenido de este método con el editor de código.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        #endregion
    }
}
