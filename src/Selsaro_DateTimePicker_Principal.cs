/*
 * Subclasses the standard DateTimePicker so that, by default, it shows only the month name with
 * spin arrows and draws its own text. Focus, resize, enable and value changes are passed out
 * through two events. The enclosing panel subscribes to both in its constructor: refresh events
 * make the panel repaint its border in the focus or normal color, and value changes are re-raised
 * as the panel's own event.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WelneVan
{
    partial class Selsaro_DateTimePicker
    {
        internal class DateTimePicker_Principal : DateTimePicker
        {
            #region Eventos
            public event EventHandler DateTimePicker_Inicial_ValueChanged;
            public event EventHandler DateTimePicker_Inicial_Refresh;
            #endregion

            #region Propiedades
            public override Color BackColor
            {
                get
                {
                    return base.BackColor;
                }
                set
                {
                    base.BackColor = value;
                }
            }

            public override Color ForeColor
            {
                get
                {
                    return base.ForeColor;
                }
                set
                {
                    base.ForeColor = value;
                }
            }

            public DateTimePickerFormat DTP_Format
            {
                set
                {
                    Format = value;
                }
                get
                {
                    return Format;
                }
            }

            public string DTP_CustomFormat
            {
                set
                {
                    CustomFormat = value;
                }
                get
                {
                    return CustomFormat;
                }
            }

            public bool DTP_ShowUpDown
            {
                set
                {
                    ShowUpDown = value;
                }
                get
                {
                    return ShowUpDown;
                }
            }

            /// <summary>
            /// Maps straight onto Enabled, so false disables the picker. The resulting
            /// EnabledChanged raises the refresh event, and the outer border repaints.
            /// </summary>
            public bool DTP_NoBloquer
            {
                set
                {
                    this.Focus();
                    this.Enabled = value;
                }
                get
                {
                    return this.Enabled;
                }
            }

            public bool g_bol_TieneFoco = false;

            /// <summary>
            /// Focusing raises Enter, which fires the refresh event so the outer panel redraws its
            /// border in the focus color.
            /// </summary>
            public void DTP_Foco()
            {
                this.Focus();
                this.Invalidate();
            }
            #endregion

            #region Constructor
            public DateTimePicker_Principal()
            {
                #region Opciones de vista
                Dock = DockStyle.Fill;
                // With "MMMM" and ShowUpDown the field shows only the full month name, changed
                // with up/down arrows instead of a drop-down calendar; a value in March shows the
                // culture's name for March.
                Format = DateTimePickerFormat.Custom;
                CustomFormat = "MMMM";
                ShowUpDown = true;
                #endregion

                #region Opciones de eventos
                // The outer OnPaint picks the border color from Focused, so Enter and Leave must
                // trigger a repaint or the border would keep its old color.
                this.Enter += dtp_Refresh;
                this.Leave += dtp_Refresh;
                this.Resize += dtp_Refresh;
                this.EnabledChanged += dtp_Refresh;
                ValueChanged += dtp_ValueChanged;
                #endregion

                // UserPaint makes the OnPaint override below draw the control instead of the
                // native rendering.
                this.SetStyle(System.Windows.Forms.ControlStyles.UserPaint, true);
            }
            #endregion

            #region Pintado
            /// <summary>
            /// Draws only the formatted Text, 3 pixels right and 2 pixels down, in ForeColor.
            /// </summary>
            protected override void OnPaint(PaintEventArgs e)
            {
                e.Graphics.DrawString(this.Text, this.Font, new SolidBrush(this.ForeColor), 3, 2);
            }
            #endregion

            #region Metodos
            void dtp_Refresh(object sender, EventArgs e)
            {
                DateTimePicker_Inicial_Refresh?.Invoke(this, e);
            }

            void dtp_ValueChanged(object sender, EventArgs e)
            {
                DateTimePicker_Inicial_ValueChanged?.Invoke(this, e);
            }
            #endregion
        }
    }
}
