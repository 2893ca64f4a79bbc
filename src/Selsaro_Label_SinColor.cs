using System.ComponentModel;
using System.Windows.Forms;

namespace WelneVan
{
    /// <summary>
    /// Plain label that owns a components container, created in the constructor and released in
    /// Dispose.
    /// </summary>
    public class Selsaro_Label_SinColor : Label
    {
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Libera los recursos que se estén utilizando.
        /// </summary>
        /// <param name="disposing">true si los recursos administrados se deben desechar; false en caso contrario.</param>
        protected override void Dispose(bool disposing)
        {
            // Components are released only on an explicit Dispose, not on the finalizer path.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }

        public Selsaro_Label_SinColor()
        {
            InitializeComponent();
        }
    }
}
