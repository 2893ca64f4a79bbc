namespace WelneVan
{
    partial class Selsaro_CalendarioMes
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void Configurar_Panel_Dia(System.Windows.Forms.Panel _pnl_Dia, Selsaro_Label_SinColor _ex_lbl_Dia, string _str_Nombre, int _int_X, int _int_Y, int _int_TabIndex_Panel, int _int_TabIndex_Label)
        {
            _pnl_Dia.BackColor = System.Drawing.Color.White;
            _pnl_Dia.Controls.Add(_ex_lbl_Dia);
            _pnl_Dia.Location = new System.Drawing.Point(_int_X, _int_Y);
            _pnl_Dia.Name = "pnl_Dia_" + _str_Nombre;
            _pnl_Dia.Size = new System.Drawing.Size(27, 15);
            _pnl_Dia.TabIndex = _int_TabIndex_Panel;
            _pnl_Dia.Click += new System.EventHandler(this.Evento_Dia_Click);
            _ex_lbl_Dia.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            _ex_lbl_Dia.BackColor = System.Drawing.Color.White;
            _ex_lbl_Dia.Location = new System.Drawing.Point(1, 1);
            _ex_lbl_Dia.Name = "ex_lbl_Dia_" + _str_Nombre;
            _ex_lbl_Dia.Size = new System.Drawing.Size(25, 13);
            _ex_lbl_Dia.TabIndex = _int_TabIndex_Label;
            _ex_lbl_Dia.Text = "1";
            _ex_lbl_Dia.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            _ex_lbl_Dia.Click += new System.EventHandler(this.Evento_Dia_Click);
        }

        private void Configurar_Semana(Selsaro_Label_SinColor _ex_lbl_Semana, string _str_Numero, int _int_Y, int _int_TabIndex)
        {
            _ex_lbl_Semana.BackColor = System.Drawing.Color.White;
            _ex_lbl_Semana.Location = new System.Drawing.Point(7, _int_Y);
            _ex_lbl_Semana.Name = "ex_lbl_Semana_" + _str_Numero;
            _ex_lbl_Semana.Size = new System.Drawing.Size(40, 15);
            _ex_lbl_Semana.TabIndex = _int_TabIndex;
            _ex_lbl_Semana.Tag = _str_Numero;
            _ex_lbl_Semana.Text = "Sem. " + _str_Numero;
            _ex_lbl_Semana.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            _ex_lbl_Semana.Click += new System.EventHandler(this.Evento_Semana_Click);
        }

        private void Configurar_Cabecera(Selsaro_Label_SinColor _ex_lbl_Cabecera, string _str_Nombre, int _int_X, int _int_TabIndex, string _str_Texto)
        {
            _ex_lbl_Cabecera.Location = new System.Drawing.Point(_int_X, 54);
            _ex_lbl_Cabecera.Name = _str_Nombre;
            _ex_lbl_Cabecera.Size = new System.Drawing.Size(24, 13);
            _ex_lbl_Cabecera.TabIndex = _int_TabIndex;
            _ex_lbl_Cabecera.Text = _str_Texto;
            _ex_lbl_Cabecera.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
        }

        private void Configurar_Boton(Selsaro_Button _ex_btn, string _str_Nombre, int _int_X, int _int_Y, int _int_TabIndex, string _str_Texto, System.EventHandler _evh_Click)
        {
            _ex_btn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            _ex_btn.Selsaro_Button_Bloqueable = true;
            _ex_btn.Selsaro_Button_Imagen = default(Selsaro_Aplicacion.General.Imagenes.G_ENUM_IMAGENES);
            _ex_btn.Selsaro_Button_Permitir_CambioFuenteAutomatico = false;
            _ex_btn.Selsaro_Button_ReadOnly = false;
            _ex_btn.Selsaro_Button_TabStop = true;
            _ex_btn.Selsaro_Button_ToolTip = "";
            _ex_btn.FlatAppearance.BorderSize = 0;
            _ex_btn.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            _ex_btn.Font = new System.Drawing.Font("Fuentes_SigmaERP", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            _ex_btn.Location = new System.Drawing.Point(_int_X, _int_Y);
            _ex_btn.Margin = new System.Windows.Forms.Padding(0);
            _ex_btn.Name = _str_Nombre;
            _ex_btn.Size = new System.Drawing.Size(23, 23);
            _ex_btn.TabIndex = _int_TabIndex;
            _ex_btn.Text = _str_Texto;
            _ex_btn.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            _ex_btn.UseVisualStyleBackColor = true;
            _ex_btn.Click += _evh_Click;
        }

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.selsaro_Label_SinColor52 = new Selsaro_Label_SinColor();
            this.pnl_Dia_1 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_1 = new Selsaro_Label_SinColor();
            this.pnl_Dia_2 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_2 = new Selsaro_Label_SinColor();
            this.pnl_Dia_3 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_3 = new Selsaro_Label_SinColor();
            this.pnl_Dia_4 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_4 = new Selsaro_Label_SinColor();
            this.pnl_Dia_5 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_5 = new Selsaro_Label_SinColor();
            this.pnl_Dia_6 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_6 = new Selsaro_Label_SinColor();
            this.pnl_Dia_7 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_7 = new Selsaro_Label_SinColor();
            this.pnl_Dia_14 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_14 = new Selsaro_Label_SinColor();
            this.pnl_Dia_13 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_13 = new Selsaro_Label_SinColor();
            this.pnl_Dia_12 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_12 = new Selsaro_Label_SinColor();
            this.pnl_Dia_11 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_11 = new Selsaro_Label_SinColor();
            this.pnl_Dia_10 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_10 = new Selsaro_Label_SinColor();
            this.pnl_Dia_9 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_9 = new Selsaro_Label_SinColor();
            this.pnl_Dia_8 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_8 = new Selsaro_Label_SinColor();
            this.pnl_Dia_15 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_15 = new Selsaro_Label_SinColor();
            this.pnl_Dia_21 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_21 = new Selsaro_Label_SinColor();
            this.pnl_Dia_20 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_20 = new Selsaro_Label_SinColor();
            this.pnl_Dia_19 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_19 = new Selsaro_Label_SinColor();
            this.pnl_Dia_18 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_18 = new Selsaro_Label_SinColor();
            this.pnl_Dia_17 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_17 = new Selsaro_Label_SinColor();
            this.pnl_Dia_16 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_16 = new Selsaro_Label_SinColor();
            this.pnl_Dia_29 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_29 = new Selsaro_Label_SinColor();
            this.pnl_Dia_22 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_22 = new Selsaro_Label_SinColor();
            this.pnl_Dia_35 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_35 = new Selsaro_Label_SinColor();
            this.pnl_Dia_28 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_28 = new Selsaro_Label_SinColor();
            this.pnl_Dia_34 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_34 = new Selsaro_Label_SinColor();
            this.pnl_Dia_33 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_33 = new Selsaro_Label_SinColor();
            this.pnl_Dia_27 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_27 = new Selsaro_Label_SinColor();
            this.pnl_Dia_32 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_32 = new Selsaro_Label_SinColor();
            this.pnl_Dia_31 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_31 = new Selsaro_Label_SinColor();
            this.pnl_Dia_30 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_30 = new Selsaro_Label_SinColor();
            this.pnl_Dia_26 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_26 = new Selsaro_Label_SinColor();
            this.pnl_Dia_25 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_25 = new Selsaro_Label_SinColor();
            this.pnl_Dia_24 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_24 = new Selsaro_Label_SinColor();
            this.pnl_Dia_23 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_23 = new Selsaro_Label_SinColor();
            this.pnl_Dia_36 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_36 = new Selsaro_Label_SinColor();
            this.pnl_Dia_42 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_42 = new Selsaro_Label_SinColor();
            this.pnl_Dia_41 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_41 = new Selsaro_Label_SinColor();
            this.pnl_Dia_40 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_40 = new Selsaro_Label_SinColor();
            this.pnl_Dia_39 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_39 = new Selsaro_Label_SinColor();
            this.pnl_Dia_38 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_38 = new Selsaro_Label_SinColor();
            this.pnl_Dia_37 = new System.Windows.Forms.Panel();
            this.ex_lbl_Dia_37 = new Selsaro_Label_SinColor();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ex_lbl_Semana_6 = new Selsaro_Label_SinColor();
            this.ex_lbl_Semana_5 = new Selsaro_Label_SinColor();
            this.ex_lbl_Semana_4 = new Selsaro_Label_SinColor();
            this.ex_lbl_Semana_3 = new Selsaro_Label_SinColor();
            this.ex_lbl_Semana_2 = new Selsaro_Label_SinColor();
            this.ex_lbl_Semana_1 = new Selsaro_Label_SinColor();
            this.ex_lbl_Hoy = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor53 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor51 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor44 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor37 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor30 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor23 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor16 = new Selsaro_Label_SinColor();
            this.selsaro_Label_SinColor3 = new Selsaro_Label_SinColor();
            this.ex_btn_Mes_Adelante = new Selsaro_Button();
            this.ex_btn_Mes_Atras = new Selsaro_Button();
            this.ex_btn_Anyo_Atras = new Selsaro_Button();
            this.ex_btn_Anyo_Adelante = new Selsaro_Button();
            this.ex_lbl_Mes = new Selsaro_Label_SinColor();
            this.ex_lbl_Anyo = new Selsaro_Label_SinColor();
            this.panel1.SuspendLayout();
            this.pnl_Dia_1.SuspendLayout();
            this.pnl_Dia_2.SuspendLayout();
            this.pnl_Dia_3.SuspendLayout();
            this.pnl_Dia_4.SuspendLayout();
            this.pnl_Dia_5.SuspendLayout();
            this.pnl_Dia_6.SuspendLayout();
            this.pnl_Dia_7.SuspendLayout();
            this.pnl_Dia_14.SuspendLayout();
            this.pnl_Dia_13.SuspendLayout();
            this.pnl_Dia_12.SuspendLayout();
            this.pnl_Dia_11.SuspendLayout();
            this.pnl_Dia_10.SuspendLayout();
            this.pnl_Dia_9.SuspendLayout();
            this.pnl_Dia_8.SuspendLayout();
            this.pnl_Dia_15.SuspendLayout();
            this.pnl_Dia_21.SuspendLayout();
            this.pnl_Dia_20.SuspendLayout();
            this.pnl_Dia_19.SuspendLayout();
            this.pnl_Dia_18.SuspendLayout();
            this.pnl_Dia_17.SuspendLayout();
            this.pnl_Dia_16.SuspendLayout();
            this.pnl_Dia_29.SuspendLayout();
            this.pnl_Dia_22.SuspendLayout();
            this.pnl_Dia_35.SuspendLayout();
            this.pnl_Dia_28.SuspendLayout();
            this.pnl_Dia_34.SuspendLayout();
            this.pnl_Dia_33.SuspendLayout();
            this.pnl_Dia_27.SuspendLayout();
            this.pnl_Dia_32.SuspendLayout();
            this.pnl_Dia_31.SuspendLayout();
            this.pnl_Dia_30.SuspendLayout();
            this.pnl_Dia_26.SuspendLayout();
            this.pnl_Dia_25.SuspendLayout();
            this.pnl_Dia_24.SuspendLayout();
            this.pnl_Dia_23.SuspendLayout();
            this.pnl_Dia_36.SuspendLayout();
            this.pnl_Dia_42.SuspendLayout();
            this.pnl_Dia_41.SuspendLayout();
            this.pnl_Dia_40.SuspendLayout();
            this.pnl_Dia_39.SuspendLayout();
            this.pnl_Dia_38.SuspendLayout();
            this.pnl_Dia_37.SuspendLayout();
            this.SuspendLayout();
            //
            // panel1
            //
            this.panel1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.panel1.Controls.Add(this.selsaro_Label_SinColor52);
            this.panel1.Location = new System.Drawing.Point(101, 186);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(22, 15);
            this.panel1.TabIndex = 60;
            this.selsaro_Label_SinColor52.BackColor = System.Drawing.Color.White;
            this.selsaro_Label_SinColor52.Location = new System.Drawing.Point(1, 1);
            this.selsaro_Label_SinColor52.Name = "selsaro_Label_SinColor52";
            this.selsaro_Label_SinColor52.Size = new System.Drawing.Size(20, 13);
            this.selsaro_Label_SinColor52.TabIndex = 15;
            this.selsaro_Label_SinColor52.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Días
            //
            this.Configurar_Panel_Dia(this.pnl_Dia_1, this.ex_lbl_Dia_1, "1", 58, 70, 61, 15);
            this.pnl_Dia_1.BackColor = System.Drawing.Color.DeepSkyBlue;
            this.ex_lbl_Dia_1.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.Configurar_Panel_Dia(this.pnl_Dia_2, this.ex_lbl_Dia_2, "2", 88, 70, 62, 15);
            this.Configurar_Panel_Dia(this.pnl_Dia_3, this.ex_lbl_Dia_3, "3", 118, 70, 63, 98);
            this.Configurar_Panel_Dia(this.pnl_Dia_4, this.ex_lbl_Dia_4, "4", 148, 70, 63, 99);
            this.Configurar_Panel_Dia(this.pnl_Dia_5, this.ex_lbl_Dia_5, "5", 178, 70, 63, 100);
            this.Configurar_Panel_Dia(this.pnl_Dia_6, this.ex_lbl_Dia_6, "6", 208, 70, 63, 101);
            this.Configurar_Panel_Dia(this.pnl_Dia_7, this.ex_lbl_Dia_7, "7", 238, 70, 63, 102);
            this.Configurar_Panel_Dia(this.pnl_Dia_14, this.ex_lbl_Dia_14, "14", 238, 89, 65, 109);
            this.Configurar_Panel_Dia(this.pnl_Dia_13, this.ex_lbl_Dia_13, "13", 208, 89, 66, 108);
            this.Configurar_Panel_Dia(this.pnl_Dia_12, this.ex_lbl_Dia_12, "12", 178, 89, 67, 107);
            this.Configurar_Panel_Dia(this.pnl_Dia_11, this.ex_lbl_Dia_11, "11", 148, 89, 68, 106);
            this.Configurar_Panel_Dia(this.pnl_Dia_10, this.ex_lbl_Dia_10, "10", 118, 89, 69, 105);
            this.Configurar_Panel_Dia(this.pnl_Dia_9, this.ex_lbl_Dia_9, "9", 88, 89, 64, 104);
            this.Configurar_Panel_Dia(this.pnl_Dia_8, this.ex_lbl_Dia_8, "8", 58, 89, 65, 103);
            this.Configurar_Panel_Dia(this.pnl_Dia_15, this.ex_lbl_Dia_15, "15", 58, 108, 71, 110);
            this.Configurar_Panel_Dia(this.pnl_Dia_21, this.ex_lbl_Dia_21, "21", 238, 108, 72, 116);
            this.Configurar_Panel_Dia(this.pnl_Dia_20, this.ex_lbl_Dia_20, "20", 208, 108, 73, 115);
            this.Configurar_Panel_Dia(this.pnl_Dia_19, this.ex_lbl_Dia_19, "19", 178, 108, 74, 114);
            this.Configurar_Panel_Dia(this.pnl_Dia_18, this.ex_lbl_Dia_18, "18", 148, 108, 75, 113);
            this.Configurar_Panel_Dia(this.pnl_Dia_17, this.ex_lbl_Dia_17, "17", 118, 108, 76, 112);
            this.Configurar_Panel_Dia(this.pnl_Dia_16, this.ex_lbl_Dia_16, "16", 88, 108, 70, 111);
            this.Configurar_Panel_Dia(this.pnl_Dia_29, this.ex_lbl_Dia_29, "29", 58, 146, 85, 124);
            this.Configurar_Panel_Dia(this.pnl_Dia_22, this.ex_lbl_Dia_22, "22", 58, 127, 78, 117);
            this.Configurar_Panel_Dia(this.pnl_Dia_35, this.ex_lbl_Dia_35, "35", 238, 146, 86, 130);
            this.Configurar_Panel_Dia(this.pnl_Dia_28, this.ex_lbl_Dia_28, "28", 238, 127, 79, 123);
            this.Configurar_Panel_Dia(this.pnl_Dia_34, this.ex_lbl_Dia_34, "34", 208, 146, 87, 129);
            this.Configurar_Panel_Dia(this.pnl_Dia_33, this.ex_lbl_Dia_33, "33", 178, 146, 88, 128);
            this.Configurar_Panel_Dia(this.pnl_Dia_27, this.ex_lbl_Dia_27, "27", 208, 127, 80, 122);
            this.Configurar_Panel_Dia(this.pnl_Dia_32, this.ex_lbl_Dia_32, "32", 148, 146, 89, 127);
            this.Configurar_Panel_Dia(this.pnl_Dia_31, this.ex_lbl_Dia_31, "31", 118, 146, 90, 126);
            this.Configurar_Panel_Dia(this.pnl_Dia_30, this.ex_lbl_Dia_30, "30", 88, 146, 84, 125);
            this.Configurar_Panel_Dia(this.pnl_Dia_26, this.ex_lbl_Dia_26, "26", 178, 127, 81, 121);
            this.Configurar_Panel_Dia(this.pnl_Dia_25, this.ex_lbl_Dia_25, "25", 148, 127, 82, 120);
            this.Configurar_Panel_Dia(this.pnl_Dia_24, this.ex_lbl_Dia_24, "24", 118, 127, 83, 119);
            this.Configurar_Panel_Dia(this.pnl_Dia_23, this.ex_lbl_Dia_23, "23", 88, 127, 77, 118);
            this.Configurar_Panel_Dia(this.pnl_Dia_36, this.ex_lbl_Dia_36, "36", 58, 165, 92, 131);
            this.Configurar_Panel_Dia(this.pnl_Dia_42, this.ex_lbl_Dia_42, "42", 238, 165, 93, 137);
            this.Configurar_Panel_Dia(this.pnl_Dia_41, this.ex_lbl_Dia_41, "41", 208, 165, 94, 136);
            this.Configurar_Panel_Dia(this.pnl_Dia_40, this.ex_lbl_Dia_40, "40", 178, 165, 95, 135);
            this.Configurar_Panel_Dia(this.pnl_Dia_39, this.ex_lbl_Dia_39, "39", 148, 165, 96, 134);
            this.Configurar_Panel_Dia(this.pnl_Dia_38, this.ex_lbl_Dia_38, "38", 118, 165, 97, 133);
            this.Configurar_Panel_Dia(this.pnl_Dia_37, this.ex_lbl_Dia_37, "37", 88, 165, 91, 132);
            //
            // panel2
            //
            this.panel2.BackColor = System.Drawing.Color.LightGray;
            this.panel2.Location = new System.Drawing.Point(53, 53);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1, 130);
            this.panel2.TabIndex = 98;
            //
            // Semanas
            //
            this.Configurar_Semana(this.ex_lbl_Semana_6, "6", 165, 103);
            this.Configurar_Semana(this.ex_lbl_Semana_5, "5", 146, 102);
            this.Configurar_Semana(this.ex_lbl_Semana_4, "4", 127, 101);
            this.Configurar_Semana(this.ex_lbl_Semana_3, "3", 108, 100);
            this.Configurar_Semana(this.ex_lbl_Semana_2, "2", 89, 99);
            this.Configurar_Semana(this.ex_lbl_Semana_1, "1", 70, 16);
            //
            // ex_lbl_Hoy
            //
            this.ex_lbl_Hoy.Location = new System.Drawing.Point(153, 186);
            this.ex_lbl_Hoy.Name = "ex_lbl_Hoy";
            this.ex_lbl_Hoy.Size = new System.Drawing.Size(70, 13);
            this.ex_lbl_Hoy.TabIndex = 59;
            this.ex_lbl_Hoy.Text = "28/12/2020";
            this.ex_lbl_Hoy.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // selsaro_Label_SinColor53
            //
            this.selsaro_Label_SinColor53.Location = new System.Drawing.Point(125, 186);
            this.selsaro_Label_SinColor53.Name = "selsaro_Label_SinColor53";
            this.selsaro_Label_SinColor53.Size = new System.Drawing.Size(30, 13);
            this.selsaro_Label_SinColor53.TabIndex = 58;
            this.selsaro_Label_SinColor53.Text = "Hoy:";
            this.selsaro_Label_SinColor53.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Cabecera de los días
            //
            this.Configurar_Cabecera(this.selsaro_Label_SinColor51, "selsaro_Label_SinColor51", 238, 50, "do.");
            this.Configurar_Cabecera(this.selsaro_Label_SinColor44, "selsaro_Label_SinColor44", 208, 43, "sa.");
            this.Configurar_Cabecera(this.selsaro_Label_SinColor37, "selsaro_Label_SinColor37", 178, 36, "vi.");
            this.Configurar_Cabecera(this.selsaro_Label_SinColor30, "selsaro_Label_SinColor30", 148, 29, "ju.");
            this.Configurar_Cabecera(this.selsaro_Label_SinColor23, "selsaro_Label_SinColor23", 118, 22, "mi.");
            this.Configurar_Cabecera(this.selsaro_Label_SinColor16, "selsaro_Label_SinColor16", 88, 15, "ma.");
            this.selsaro_Label_SinColor16.Margin = new System.Windows.Forms.Padding(0);
            this.selsaro_Label_SinColor16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Configurar_Cabecera(this.selsaro_Label_SinColor3, "selsaro_Label_SinColor3", 58, 8, "lu.");
            //
            // Botones
            //
            this.Configurar_Boton(this.ex_btn_Mes_Adelante, "ex_btn_Mes_Adelante", 174, 25, 7, "2", new System.EventHandler(this.ex_btn_Mes_Adelante_Click));
            this.Configurar_Boton(this.ex_btn_Mes_Atras, "ex_btn_Mes_Atras", 79, 26, 6, "1", new System.EventHandler(this.ex_btn_Mes_Atras_Click));
            this.Configurar_Boton(this.ex_btn_Anyo_Atras, "ex_btn_Anyo_Atras", 79, 3, 5, "1", new System.EventHandler(this.ex_btn_Anyo_Atras_Click));
            this.Configurar_Boton(this.ex_btn_Anyo_Adelante, "ex_btn_Anyo_Adelante", 174, 4, 4, "2", new System.EventHandler(this.ex_btn_Anyo_Adelante_Click));
            //
            // ex_lbl_Mes
            //
            this.ex_lbl_Mes.Location = new System.Drawing.Point(105, 26);
            this.ex_lbl_Mes.Name = "ex_lbl_Mes";
            this.ex_lbl_Mes.Size = new System.Drawing.Size(66, 23);
            this.ex_lbl_Mes.TabIndex = 3;
            this.ex_lbl_Mes.Text = "Noviembre";
            this.ex_lbl_Mes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // ex_lbl_Anyo
            //
            this.ex_lbl_Anyo.Location = new System.Drawing.Point(105, 4);
            this.ex_lbl_Anyo.Name = "ex_lbl_Anyo";
            this.ex_lbl_Anyo.Size = new System.Drawing.Size(66, 23);
            this.ex_lbl_Anyo.TabIndex = 2;
            this.ex_lbl_Anyo.Text = "2000";
            this.ex_lbl_Anyo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            // Selsaro_CalendarioMes
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.ex_lbl_Semana_6);
            this.Controls.Add(this.ex_lbl_Semana_5);
            this.Controls.Add(this.ex_lbl_Semana_4);
            this.Controls.Add(this.ex_lbl_Semana_3);
            this.Controls.Add(this.ex_lbl_Semana_2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ex_lbl_Semana_1);
            this.Controls.Add(this.pnl_Dia_36);
            this.Controls.Add(this.pnl_Dia_29);
            this.Controls.Add(this.pnl_Dia_42);
            this.Controls.Add(this.pnl_Dia_15);
            this.Controls.Add(this.pnl_Dia_41);
            this.Controls.Add(this.pnl_Dia_22);
            this.Controls.Add(this.pnl_Dia_40);
            this.Controls.Add(this.pnl_Dia_39);
            this.Controls.Add(this.pnl_Dia_8);
            this.Controls.Add(this.pnl_Dia_38);
            this.Controls.Add(this.pnl_Dia_35);
            this.Controls.Add(this.pnl_Dia_37);
            this.Controls.Add(this.pnl_Dia_21);
            this.Controls.Add(this.pnl_Dia_28);
            this.Controls.Add(this.pnl_Dia_14);
            this.Controls.Add(this.pnl_Dia_34);
            this.Controls.Add(this.pnl_Dia_20);
            this.Controls.Add(this.pnl_Dia_33);
            this.Controls.Add(this.pnl_Dia_7);
            this.Controls.Add(this.pnl_Dia_27);
            this.Controls.Add(this.pnl_Dia_19);
            this.Controls.Add(this.pnl_Dia_32);
            this.Controls.Add(this.pnl_Dia_13);
            this.Controls.Add(this.pnl_Dia_31);
            this.Controls.Add(this.pnl_Dia_18);
            this.Controls.Add(this.pnl_Dia_30);
            this.Controls.Add(this.pnl_Dia_17);
            this.Controls.Add(this.pnl_Dia_26);
            this.Controls.Add(this.pnl_Dia_6);
            this.Controls.Add(this.pnl_Dia_25);
            this.Controls.Add(this.pnl_Dia_24);
            this.Controls.Add(this.pnl_Dia_16);
            this.Controls.Add(this.pnl_Dia_23);
            this.Controls.Add(this.pnl_Dia_12);
            this.Controls.Add(this.pnl_Dia_5);
            this.Controls.Add(this.pnl_Dia_11);
            this.Controls.Add(this.pnl_Dia_4);
            this.Controls.Add(this.pnl_Dia_10);
            this.Controls.Add(this.pnl_Dia_3);
            this.Controls.Add(this.pnl_Dia_9);
            this.Controls.Add(this.pnl_Dia_2);
            this.Controls.Add(this.pnl_Dia_1);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.ex_lbl_Hoy);
            this.Controls.Add(this.selsaro_Label_SinColor53);
            this.Controls.Add(this.selsaro_Label_SinColor51);
            this.Controls.Add(this.selsaro_Label_SinColor44);
            this.Controls.Add(this.selsaro_Label_SinColor37);
            this.Controls.Add(this.selsaro_Label_SinColor30);
            this.Controls.Add(this.selsaro_Label_SinColor23);
            this.Controls.Add(this.selsaro_Label_SinColor16);
            this.Controls.Add(this.selsaro_Label_SinColor3);
            this.Controls.Add(this.ex_btn_Mes_Adelante);
            this.Controls.Add(this.ex_btn_Mes_Atras);
            this.Controls.Add(this.ex_btn_Anyo_Atras);
            this.Controls.Add(this.ex_btn_Anyo_Adelante);
            this.Controls.Add(this.ex_lbl_Mes);
            this.Controls.Add(this.ex_lbl_Anyo);
            this.Name = "Selsaro_CalendarioMes";
            this.Size = new System.Drawing.Size(274, 206);
            this.panel1.ResumeLayout(false);
            this.pnl_Dia_1.ResumeLayout(false);
            this.pnl_Dia_2.ResumeLayout(false);
            this.pnl_Dia_3.ResumeLayout(false);
            this.pnl_Dia_4.ResumeLayout(false);
            this.pnl_Dia_5.ResumeLayout(false);
            this.pnl_Dia_6.ResumeLayout(false);
            this.pnl_Dia_7.ResumeLayout(false);
            this.pnl_Dia_14.ResumeLayout(false);
            this.pnl_Dia_13.ResumeLayout(false);
            this.pnl_Dia_12.ResumeLayout(false);
            this.pnl_Dia_11.ResumeLayout(false);
            this.pnl_Dia_10.ResumeLayout(false);
            this.pnl_Dia_9.ResumeLayout(false);
            this.pnl_Dia_8.ResumeLayout(false);
            this.pnl_Dia_15.ResumeLayout(false);
            this.pnl_Dia_21.ResumeLayout(false);
            this.pnl_Dia_20.ResumeLayout(false);
            this.pnl_Dia_19.ResumeLayout(false);
            this.pnl_Dia_18.ResumeLayout(false);
            this.pnl_Dia_17.ResumeLayout(false);
            this.pnl_Dia_16.ResumeLayout(false);
            this.pnl_Dia_29.ResumeLayout(false);
            this.pnl_Dia_22.ResumeLayout(false);
            this.pnl_Dia_35.ResumeLayout(false);
            this.pnl_Dia_28.ResumeLayout(false);
            this.pnl_Dia_34.ResumeLayout(false);
            this.pnl_Dia_33.ResumeLayout(false);
            this.pnl_Dia_27.ResumeLayout(false);
            this.pnl_Dia_32.ResumeLayout(false);
            this.pnl_Dia_31.ResumeLayout(false);
            this.pnl_Dia_30.ResumeLayout(false);
            this.pnl_Dia_26.ResumeLayout(false);
            this.pnl_Dia_25.ResumeLayout(false);
            this.pnl_Dia_24.ResumeLayout(false);
            this.pnl_Dia_23.ResumeLayout(false);
            this.pnl_Dia_36.ResumeLayout(false);
            this.pnl_Dia_42.ResumeLayout(false);
            this.pnl_Dia_41.ResumeLayout(false);
            this.pnl_Dia_40.ResumeLayout(false);
            this.pnl_Dia_39.ResumeLayout(false);
            this.pnl_Dia_38.ResumeLayout(false);
            this.pnl_Dia_37.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private Selsaro_Label_SinColor ex_lbl_Anyo;
        private Selsaro_Label_SinColor ex_lbl_Mes;
        private Selsaro_Button ex_btn_Anyo_Adelante;
        private Selsaro_Button ex_btn_Anyo_Atras;
        private Selsaro_Button ex_btn_Mes_Atras;
        private Selsaro_Button ex_btn_Mes_Adelante;
        private Selsaro_Label_SinColor selsaro_Label_SinColor3;
        private Selsaro_Label_SinColor selsaro_Label_SinColor16;
        private Selsaro_Label_SinColor selsaro_Label_SinColor23;
        private Selsaro_Label_SinColor selsaro_Label_SinColor30;
        private Selsaro_Label_SinColor selsaro_Label_SinColor37;
        private Selsaro_Label_SinColor selsaro_Label_SinColor44;
        private Selsaro_Label_SinColor selsaro_Label_SinColor51;
        private Selsaro_Label_SinColor selsaro_Label_SinColor53;
        private Selsaro_Label_SinColor ex_lbl_Hoy;
        private System.Windows.Forms.Panel panel1;
        private Selsaro_Label_SinColor selsaro_Label_SinColor52;
        private System.Windows.Forms.Panel pnl_Dia_1;
        private Selsaro_Label_SinColor ex_lbl_Dia_1;
        private System.Windows.Forms.Panel pnl_Dia_2;
        private Selsaro_Label_SinColor ex_lbl_Dia_2;
        private System.Windows.Forms.Panel pnl_Dia_3;
        private System.Windows.Forms.Panel pnl_Dia_4;
        private System.Windows.Forms.Panel pnl_Dia_5;
        private System.Windows.Forms.Panel pnl_Dia_6;
        private System.Windows.Forms.Panel pnl_Dia_7;
        private System.Windows.Forms.Panel pnl_Dia_14;
        private System.Windows.Forms.Panel pnl_Dia_13;
        private System.Windows.Forms.Panel pnl_Dia_12;
        private System.Windows.Forms.Panel pnl_Dia_11;
        private System.Windows.Forms.Panel pnl_Dia_10;
        private System.Windows.Forms.Panel pnl_Dia_9;
        private System.Windows.Forms.Panel pnl_Dia_8;
        private System.Windows.Forms.Panel pnl_Dia_15;
        private System.Windows.Forms.Panel pnl_Dia_21;
        private System.Windows.Forms.Panel pnl_Dia_20;
        private System.Windows.Forms.Panel pnl_Dia_19;
        private System.Windows.Forms.Panel pnl_Dia_18;
        private System.Windows.Forms.Panel pnl_Dia_17;
        private System.Windows.Forms.Panel pnl_Dia_16;
        private System.Windows.Forms.Panel pnl_Dia_29;
        private System.Windows.Forms.Panel pnl_Dia_22;
        private System.Windows.Forms.Panel pnl_Dia_35;
        private System.Windows.Forms.Panel pnl_Dia_28;
        private System.Windows.Forms.Panel pnl_Dia_34;
        private System.Windows.Forms.Panel pnl_Dia_33;
        private System.Windows.Forms.Panel pnl_Dia_27;
        private System.Windows.Forms.Panel pnl_Dia_32;
        private System.Windows.Forms.Panel pnl_Dia_31;
        private System.Windows.Forms.Panel pnl_Dia_30;
        private System.Windows.Forms.Panel pnl_Dia_26;
        private System.Windows.Forms.Panel pnl_Dia_25;
        private System.Windows.Forms.Panel pnl_Dia_24;
        private System.Windows.Forms.Panel pnl_Dia_23;
        private System.Windows.Forms.Panel pnl_Dia_36;
        private System.Windows.Forms.Panel pnl_Dia_42;
        private System.Windows.Forms.Panel pnl_Dia_41;
        private System.Windows.Forms.Panel pnl_Dia_40;
        private System.Windows.Forms.Panel pnl_Dia_39;
        private System.Windows.Forms.Panel pnl_Dia_38;
        private System.Windows.Forms.Panel pnl_Dia_37;
        private Selsaro_Label_SinColor ex_lbl_Dia_3;
        private Selsaro_Label_SinColor ex_lbl_Dia_4;
        private Selsaro_Label_SinColor ex_lbl_Dia_6;
        private Selsaro_Label_SinColor ex_lbl_Dia_5;
        private Selsaro_Label_SinColor ex_lbl_Dia_7;
        private Selsaro_Label_SinColor ex_lbl_Dia_12;
        private Selsaro_Label_SinColor ex_lbl_Dia_11;
        private Selsaro_Label_SinColor ex_lbl_Dia_10;
        private Selsaro_Label_SinColor ex_lbl_Dia_9;
        private Selsaro_Label_SinColor ex_lbl_Dia_8;
        private Selsaro_Label_SinColor ex_lbl_Dia_14;
        private Selsaro_Label_SinColor ex_lbl_Dia_13;
        private Selsaro_Label_SinColor ex_lbl_Dia_21;
        private Selsaro_Label_SinColor ex_lbl_Dia_20;
        private Selsaro_Label_SinColor ex_lbl_Dia_19;
        private Selsaro_Label_SinColor ex_lbl_Dia_18;
        private Selsaro_Label_SinColor ex_lbl_Dia_17;
        private Selsaro_Label_SinColor ex_lbl_Dia_16;
        private Selsaro_Label_SinColor ex_lbl_Dia_15;
        private Selsaro_Label_SinColor ex_lbl_Dia_28;
        private Selsaro_Label_SinColor ex_lbl_Dia_27;
        private Selsaro_Label_SinColor ex_lbl_Dia_26;
        private Selsaro_Label_SinColor ex_lbl_Dia_25;
        private Selsaro_Label_SinColor ex_lbl_Dia_24;
        private Selsaro_Label_SinColor ex_lbl_Dia_23;
        private Selsaro_Label_SinColor ex_lbl_Dia_22;
        private Selsaro_Label_SinColor ex_lbl_Dia_35;
        private Selsaro_Label_SinColor ex_lbl_Dia_34;
        private Selsaro_Label_SinColor ex_lbl_Dia_33;
        private Selsaro_Label_SinColor ex_lbl_Dia_32;
        private Selsaro_Label_SinColor ex_lbl_Dia_31;
        private Selsaro_Label_SinColor ex_lbl_Dia_30;
        private Selsaro_Label_SinColor ex_lbl_Dia_29;
        private Selsaro_Label_SinColor ex_lbl_Dia_42;
        private Selsaro_Label_SinColor ex_lbl_Dia_41;
        private Selsaro_Label_SinColor ex_lbl_Dia_40;
        private Selsaro_Label_SinColor ex_lbl_Dia_39;
        private Selsaro_Label_SinColor ex_lbl_Dia_38;
        private Selsaro_Label_SinColor ex_lbl_Dia_37;
        private Selsaro_Label_SinColor ex_lbl_Dia_36;
        private Selsaro_Label_SinColor ex_lbl_Semana_1;
        private System.Windows.Forms.Panel panel2;
        private Selsaro_Label_SinColor ex_lbl_Semana_2;
        private Selsaro_Label_SinColor ex_lbl_Semana_3;
        private Selsaro_Label_SinColor ex_lbl_Semana_4;
        private Selsaro_Label_SinColor ex_lbl_Semana_5;
        private Selsaro_Label_SinColor ex_lbl_Semana_6;
    }
}
