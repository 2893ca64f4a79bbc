using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Selsaro_Aplicacion.General;

namespace WelneVan
{
   /// <summary>
   /// Button whose caption comes from Selsaro_Button_Vertical_TextoVertical drawn rotated 90
   /// degrees; the standard Text is cleared on every paint.
   /// </summary>
   public class Selsaro_Button_Vertical : Button
    {
       /// <summary>
       /// Texto vertical.
       /// </summary>
       public string Selsaro_Button_Vertical_TextoVertical { get { return (g_str_TextoVertical); } set { g_str_TextoVertical = value; Invalidate(); } }

       /// <summary>
       /// Imágen
       /// </summary>
       public Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES Selsaro_Button_Vertical_Imagen { get { return g_Imagen; } set { g_Imagen = value; } }

       //Variables como global
       private bool g_bol_PrimeraCarga = true;
       /// <summary>
       /// Copy of the last non-null background image assigned while enabled, kept so a disabled
       /// button can be greyed and later restored in colour.
       /// </summary>
       private System.Drawing.Bitmap g_bmp_Original;
       private System.Drawing.StringFormat g_stf_Fmt = new System.Drawing.StringFormat();
       private string g_str_TextoVertical;
       private Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES g_Imagen = Imagenes.G_ENUM_IMAGENES.ICONO;

       /// <summary>
       /// Constructor del botón personalizado Selsaro para la navegación.
       /// </summary>
       public Selsaro_Button_Vertical()
        {
            //Indicamos como han de quedar alineados los textos verticales para que queden centrados
            g_stf_Fmt.Alignment = StringAlignment.Center;
            g_stf_Fmt.LineAlignment = StringAlignment.Center;

            //Indicamos que el botón NO tenga foco
            TabStop = false;

            //Modificamos como ha de verse el botón
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;


         //Eventos para el correcto funcionamiento de los botones.
         EnabledChanged += Selsaro_Button_Vertical_EnabledChanged;
         // Must be hooked before any BackgroundImage is assigned so the first image is cached.
         BackgroundImageChanged += Selsaro_Button_Vertical_BackgroundImageChanged;
         Paint += Selsaro_Button_Vertical_Paint;

      }

      /// <summary>
      /// Cachear la primera imagen que se ha cargado.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void Selsaro_Button_Vertical_BackgroundImageChanged(object sender, EventArgs e)
      {
         // The first image, and any image assigned while enabled, is cached; the grey one set on
         // disable is not, so re-enabling restores the last image assigned.
         if ((g_bol_PrimeraCarga || Enabled) && (BackgroundImage != null)) { g_bmp_Original = new Bitmap(BackgroundImage); g_bol_PrimeraCarga = false; }
      }

      /// <summary>
      /// Evento que se ejecuta cuando se habilita o se deshabilita un boton.
      /// </summary>
      /// <param name="sender">ID Objeto que lanza el evento</param>
      /// <param name="e">Argumentos del evento</param>
      private void Selsaro_Button_Vertical_EnabledChanged(object sender, EventArgs e)
      {
         // With no background image nothing is cached to grey, so enable changes only affect the
         // default painting.
         if (BackgroundImage != null)
         {
            if (!Enabled)
            {
               // A new grey bitmap is built on every disable; assigning it raises
               // BackgroundImageChanged, which ignores it while disabled.
               Bitmap bmpDeshabilitado = Funciones.Bitmap_EscalaGrises(g_bmp_Original);
               BackgroundImage = bmpDeshabilitado;
               Update();
            }
            else
            {
               BackgroundImage = g_bmp_Original;
               Update();
            }
         }
      }

      

      /// <summary>
      /// Evento que se lanza cuando el botón debe repintarse; dibuja el texto en vertical.
      /// </summary>
      /// <param name="sender">ID Objeto que lanza el evento</param>
      /// <param name="e">Argumentos del evento</param>
      private void Selsaro_Button_Vertical_Paint(object sender, PaintEventArgs e)
      {
         // Clearing Text stops the base button from drawing a horizontal caption; it runs during
         // paint, so any Text value set elsewhere is lost.
         Text = "";
         Graphics g = e.Graphics;
         SolidBrush brush = new SolidBrush(this.BackColor);
         // The whole client area is refilled with BackColor, covering what the base paint drew,
         // including the border; the background image, if any, is then drawn again stretched.
         g.FillRectangle(brush, ((Button)sender).ClientRectangle);
         if (BackgroundImage != null) { g.DrawImage(BackgroundImage, ((Button)sender).ClientRectangle); }
         System.Drawing.SizeF stfTamanyo;
         string strTexto = Selsaro_Button_Vertical_TextoVertical;

         stfTamanyo = g.MeasureString(strTexto, Font);
         // Moves the origin so the rotated text is centred: x is the middle plus half the text
         // height, y is the middle minus half the text width. Example: a 30x200 button and 80x14
         // text give an origin of (22, 60).
         g.TranslateTransform(((Button)sender).ClientRectangle.Width / 2.0F + stfTamanyo.Height / 2.0F, ((Button)sender).ClientRectangle.Height / 2.0F - (float)stfTamanyo.Width / 2.0F);
         // After a 90 degree rotation text runs top to bottom, and the measured width lies along
         // the height, which is why the offsets above swap width and height.
         g.RotateTransform(90);

         SolidBrush brushTexto = new SolidBrush(this.ForeColor);
         g.DrawString(strTexto, Font, brushTexto, 0f, 0f);
      }

      /// <summary>
      /// Sobreescritura del evento click.
      /// </summary>
      /// <param name="e">Argumentos del evento click.</param>
      protected override void OnClick(EventArgs e)
      {
         base.OnClick(e);
      }


   }
}
