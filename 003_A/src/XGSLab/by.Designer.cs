using A;
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace XGSLab
{
    public partial class BY
    {

        //NOTA: el generador de diseñador de componentes requiere el siguiente procedimiento
        // Se puede modificar con el diseñador de componentes.
        // No lo modifique con el editor de código.

        //Limpieza final
        protected override void Dispose(bool disposing)
        {
            if ((disposing && components != null)) { components.Dispose(); }
            base.Dispose(disposing);
        }

#pragma warning disable IDE1006

        # region Variables

        private System.ComponentModel.IContainer components;
        private LabelControl Label2;
        private UnitTextEdit JComboBox1;
        private DevExpress.XtraEditors.TextEdit TextBox11;
        private LabelControl Label24;
        private LabelControl Label18;
        public PictureBox PictureBox1;
        private DevExpress.XtraEditors.SimpleButton Button7;
        private DevExpress.XtraEditors.PanelControl Panel4;
        private DevExpress.XtraEditors.SimpleButton Button2;
        private Panel Panel3;
        private SpinEdit TextBox3;
        private LabelControl Label19;
        private LabelControl Label20;
        private SpinEdit TextBox4;
        private LabelControl Label3;
        private LabelControl Label4;
        private LabelControl Label1;
        private SpinEdit TextBox2;
        private UnitTextEdit JComboBox6;
        private LabelControl Label16;
        private LabelControl Label21;
        private UnitTextEdit JComboBox5;

        # endregion

        # region Métodos

        //NOTA: el procedimiento siguiente es necesario aquí para el Diseñador de Windows Forms
        //Se puede modificar usando el Diseñador de Windows Forms.  
        //No lo modifique usando el editor de código.
        private void InitializeComponent()
        {

            //Constructores
            System.ComponentModel.ComponentResourceManager TVH = new System.ComponentModel.ComponentResourceManager(typeof(BY));

            //Definiciones
            Panel4 = new DevExpress.XtraEditors.PanelControl();
            Label1 = new LabelControl();
            TextBox4 = new SpinEdit();
            Label19 = new LabelControl();
            Label20 = new LabelControl();
            JComboBox6 = new UnitTextEdit();
            Label4 = new LabelControl();
            Label16 = new LabelControl();
            TextBox2 = new SpinEdit();
            Label21 = new LabelControl();
            Label3 = new LabelControl();
            JComboBox5 = new UnitTextEdit();
            TextBox3 = new SpinEdit();
            Panel3 = new System.Windows.Forms.Panel();
            PictureBox1 = new System.Windows.Forms.PictureBox();
            Button7 = new DevExpress.XtraEditors.SimpleButton();
            Label2 = new LabelControl();
            Button2 = new DevExpress.XtraEditors.SimpleButton();
            Label18 = new LabelControl();
            Label24 = new LabelControl();
            TextBox11 = new DevExpress.XtraEditors.TextEdit();
            JComboBox1 = new UnitTextEdit();

            //Inicializamos
            ((System.ComponentModel.ISupportInitialize)Panel4).BeginInit();
            Panel4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)TextBox4.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox6.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextBox2.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox5.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextBox3.Properties).BeginInit();
            Panel3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PictureBox1).BeginInit();
            ((System.ComponentModel.ISupportInitialize)TextBox11.Properties).BeginInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox1.Properties).BeginInit();
            SuspendLayout();

            //De Entorno
            Panel4.AutoSize = true;
            Panel4.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            Panel4.Controls.Add(Label1);
            Panel4.Controls.Add(TextBox4);
            Panel4.Controls.Add(Label19);
            Panel4.Controls.Add(Label20);
            Panel4.Controls.Add(JComboBox6);
            Panel4.Controls.Add(Label4);
            Panel4.Controls.Add(Label16);
            Panel4.Controls.Add(TextBox2);
            Panel4.Controls.Add(Label21);
            Panel4.Controls.Add(Label3);
            Panel4.Controls.Add(JComboBox5);
            Panel4.Controls.Add(TextBox3);
            Panel4.Controls.Add(Panel3);
            Panel4.Controls.Add(Button7);
            Panel4.Controls.Add(Label2);
            Panel4.Controls.Add(Button2);
            Panel4.Controls.Add(Label18);
            Panel4.Controls.Add(Label24);
            Panel4.Controls.Add(TextBox11);
            Panel4.Controls.Add(JComboBox1);
            Panel4.Location = new System.Drawing.Point(4, 2);
            Panel4.MinimumSize = new System.Drawing.Size(729, 400);
            Panel4.Name = "Panel4";
            Panel4.Size = new System.Drawing.Size(729, 400);
            Panel4.TabIndex = 517;
            Label1.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label1.Appearance.Options.UseFont = true;
            Label1.AutoEllipsis = true;
            Label1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label1.Location = new System.Drawing.Point(8, 183);
            Label1.Name = "LabelControl122";
            Label1.Size = new System.Drawing.Size(140, 13);
            Label1.TabIndex = 541;
            Label1.Text = "Espacio entre Bobinas:";
            Label1.ToolTip = "Cálculo del Espacio entre Bobinas de Alta Frecuencia.";
            TextBox4.EditValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox4.Location = new System.Drawing.Point(163, 204);
            TextBox4.Name = "TextBox4";
            TextBox4.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            TextBox4.Properties.Appearance.Options.UseBackColor = true;
            TextBox4.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            TextBox4.Properties.IsFloatValue = false;
            TextBox4.Properties.Mask.EditMask = "N00";
            TextBox4.Properties.MaxValue = new decimal(new int[]{10000, 0, 0, 0});
            TextBox4.Properties.MinValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox4.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            TextBox4.Size = new System.Drawing.Size(79, 20);
            TextBox4.TabIndex = 5;
            TextBox4.TextChanged += new System.EventHandler(Count_TextChanged);
            Label19.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label19.Appearance.Options.UseFont = true;
            Label19.AutoEllipsis = true;
            Label19.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label19.Location = new System.Drawing.Point(8, 207);
            Label19.Name = "LabelControl121";
            Label19.Size = new System.Drawing.Size(140, 13);
            Label19.TabIndex = 540;
            Label19.Text = "Diámetro de la Espiral:";
            Label19.ToolTip = "Sentido Físico del Diámetro de la Espiral.";
            Label20.AutoEllipsis = true;
            Label20.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label20.Location = new System.Drawing.Point(8, 231);
            Label20.Name = "LabelControl120";
            Label20.Size = new System.Drawing.Size(140, 13);
            Label20.TabIndex = 539;
            Label20.Text = "Alt. Alc. Gir. de Espigas:";
            Label20.ToolTip = "La Suma de los diámetros multiplicado por el número de Secuencias.";
            JComboBox6.EditValue = "";
            JComboBox6.O = EJ.Integer;
            JComboBox6.Location = new System.Drawing.Point(163, 231);
            JComboBox6.Name = "TextBox9";
            JComboBox6.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            JComboBox6.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            JComboBox6.Properties.Appearance.Options.UseBackColor = true;
            JComboBox6.Properties.Appearance.Options.UseFont = true;
            JComboBox6.Properties.Appearance.Options.UseTextOptions = true;
            JComboBox6.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            JComboBox6.Size = new System.Drawing.Size(79, 20);
            JComboBox6.TabIndex = 6;
            JComboBox6.Value = "";
            JComboBox6.TextChanged += new System.EventHandler(Distance_TextChanged);
            JComboBox6.Validating += new System.ComponentModel.CancelEventHandler(Distance_Validating);
            Label4.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label4.Appearance.Options.UseFont = true;
            Label4.AutoEllipsis = true;
            Label4.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label4.Location = new System.Drawing.Point(8, 106);
            Label4.Name = "LabelControl124";
            Label4.Size = new System.Drawing.Size(140, 13);
            Label4.TabIndex = 536;
            Label4.Text = "Espiras en Columna:";
            Label4.ToolTip = "Cálculo de las Espiras de Alta Frecuencia.";
            Label16.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label16.Appearance.Options.UseFont = true;
            Label16.AutoEllipsis = true;
            Label16.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label16.Location = new System.Drawing.Point(8, 29);
            Label16.Name = "LabelControl111";
            Label16.Size = new System.Drawing.Size(140, 13);
            Label16.TabIndex = 535;
            Label16.Text = "Escala de edición (%):";
            Label16.ToolTip = "Porcentaje de escala en el que se mostrará la Bobina.";
            TextBox2.EditValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox2.Location = new System.Drawing.Point(163, 127);
            TextBox2.Name = "TextBox2";
            TextBox2.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            TextBox2.Properties.Appearance.Options.UseBackColor = true;
            TextBox2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            TextBox2.Properties.IsFloatValue = false;
            TextBox2.Properties.Mask.EditMask = "N00";
            TextBox2.Properties.MaxValue = new decimal(new int[]{10000, 0, 0, 0});
            TextBox2.Properties.MinValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            TextBox2.Size = new System.Drawing.Size(79, 20);
            TextBox2.TabIndex = 3;
            TextBox2.TextChanged += new System.EventHandler(Count_TextChanged);
            Label21.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label21.Appearance.Options.UseFont = true;
            Label21.AutoEllipsis = true;
            Label21.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label21.Location = new System.Drawing.Point(8, 130);
            Label21.Name = "LabelControl125";
            Label21.Size = new System.Drawing.Size(140, 13);
            Label21.TabIndex = 533;
            Label21.Text = "Espiras en Fila:";
            Label21.ToolTip = "Cálculo de las Espiras de Alta Frecuencia.";
            Label3.AutoEllipsis = true;
            Label3.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label3.Location = new System.Drawing.Point(8, 154);
            Label3.Name = "LabelControl123";
            Label3.Size = new System.Drawing.Size(140, 13);
            Label3.TabIndex = 532;
            Label3.Text = "Alt. Alc. Sport. de Espigas:";
            Label3.ToolTip = "La Suma de los diámetros multiplicado por el número de Secuencias.";
            JComboBox5.EditValue = "";
            JComboBox5.O = EJ.Integer;
            JComboBox5.Location = new System.Drawing.Point(163, 154);
            JComboBox5.Name = "TextBox8";
            JComboBox5.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            JComboBox5.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            JComboBox5.Properties.Appearance.Options.UseBackColor = true;
            JComboBox5.Properties.Appearance.Options.UseFont = true;
            JComboBox5.Properties.Appearance.Options.UseTextOptions = true;
            JComboBox5.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            JComboBox5.Size = new System.Drawing.Size(79, 20);
            JComboBox5.TabIndex = 4;
            JComboBox5.Value = "";
            JComboBox5.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(Edit_InvalidValue);
            JComboBox5.TextChanged += new System.EventHandler(Distance_TextChanged);
            JComboBox5.Validating += new System.ComponentModel.CancelEventHandler(Distance_Validating);
            TextBox3.EditValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox3.Location = new System.Drawing.Point(163, 50);
            TextBox3.Name = "TextBox3";
            TextBox3.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            TextBox3.Properties.Appearance.Options.UseBackColor = true;
            TextBox3.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            TextBox3.Properties.IsFloatValue = false;
            TextBox3.Properties.Mask.EditMask = "N00";
            TextBox3.Properties.MaxValue = new decimal(new int[]{10000, 0, 0, 0});
            TextBox3.Properties.MinValue = new decimal(new int[]{1, 0, 0, 0});
            TextBox3.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            TextBox3.Size = new System.Drawing.Size(79, 20);
            TextBox3.TabIndex = 1;
            TextBox3.TextChanged += new System.EventHandler(Count_TextChanged);
            Panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            Panel3.Controls.Add(PictureBox1);
            Panel3.Location = new System.Drawing.Point(272, 29);
            Panel3.Name = "Panel2";
            Panel3.Size = new System.Drawing.Size(448, 347);
            Panel3.TabIndex = 526;
            PictureBox1.BackColor = System.Drawing.Color.White;
            PictureBox1.Cursor = System.Windows.Forms.Cursors.Default;
            PictureBox1.Location = new System.Drawing.Point(0, 0);
            PictureBox1.Margin = new System.Windows.Forms.Padding(0);
            PictureBox1.Name = "PictureBox1";
            PictureBox1.Size = new System.Drawing.Size(420, 320);
            PictureBox1.TabIndex = 515;
            PictureBox1.TabStop = false;
            Button7.ImageOptions.Image = (System.Drawing.Image)TVH.GetObject("Button7.ImageOptions.Image");
            Button7.Location = new System.Drawing.Point(272, 4);
            Button7.Name = "Button7";
            Button7.Size = new System.Drawing.Size(24, 24);
            Button7.TabIndex = 521;
            Button7.ToolTip = "Copia la Imagen al Portapapeles";
            Button7.Visible = false;
            Button7.Click += new System.EventHandler(CopyButton_Click);
            Label2.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            Label2.Appearance.Options.UseFont = true;
            Label2.AutoEllipsis = true;
            Label2.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label2.Location = new System.Drawing.Point(8, 53);
            Label2.Name = "Label2";
            Label2.Size = new System.Drawing.Size(140, 13);
            Label2.TabIndex = 506;
            Label2.Text = "Escala de edición (%):";
            Label2.ToolTip = "Porcentaje de escala en el que se mostrará la Bobina.";
            Button2.Location = new System.Drawing.Point(163, 353);
            Button2.Name = "Button2";
            Button2.Size = new System.Drawing.Size(79, 23);
            Button2.TabIndex = 8;
            Button2.Text = "Continuar";
            Button2.Click += new System.EventHandler(ContinueButton_Click);
            Label18.AutoEllipsis = true;
            Label18.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label18.Location = new System.Drawing.Point(8, 77);
            Label18.Name = "Label18";
            Label18.Size = new System.Drawing.Size(140, 13);
            Label18.TabIndex = 501;
            Label18.Text = "Espacio entre Espiras:";
            Label18.ToolTip = "Cálculo del Espacio entre Espiras.";
            Label24.AutoEllipsis = true;
            Label24.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            Label24.Location = new System.Drawing.Point(8, 330);
            Label24.Name = "Label24";
            Label24.Size = new System.Drawing.Size(140, 13);
            Label24.TabIndex = 502;
            Label24.Text = "Álm. Elec. Mín. Req. (kV):";
            Label24.ToolTip = "Es el Diámetro máximo de una esfera que puede rodar sin hacer contacto con la bobi" +
    "na, se requiere para evitar extinción por contacto de espiras";
            TextBox11.EditValue = ",";
            TextBox11.Location = new System.Drawing.Point(163, 327);
            TextBox11.Name = "TextBox5";
            TextBox11.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            TextBox11.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            TextBox11.Properties.Appearance.Options.UseBackColor = true;
            TextBox11.Properties.Appearance.Options.UseFont = true;
            TextBox11.Properties.Appearance.Options.UseTextOptions = true;
            TextBox11.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            TextBox11.Size = new System.Drawing.Size(79, 20);
            TextBox11.TabIndex = 7;
            TextBox11.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(Edit_InvalidValue);
            TextBox11.TextChanged += new System.EventHandler(Angle_TextChanged);
            TextBox11.Validating += new System.ComponentModel.CancelEventHandler(Angle_Validating);
            JComboBox1.EditValue = "";
            JComboBox1.O = EJ.Integer;
            JComboBox1.Location = new System.Drawing.Point(163, 77);
            JComboBox1.Name = "TextBox1";
            JComboBox1.Properties.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            JComboBox1.Properties.Appearance.Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            JComboBox1.Properties.Appearance.Options.UseBackColor = true;
            JComboBox1.Properties.Appearance.Options.UseFont = true;
            JComboBox1.Properties.Appearance.Options.UseTextOptions = true;
            JComboBox1.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            JComboBox1.Size = new System.Drawing.Size(79, 20);
            JComboBox1.TabIndex = 2;
            JComboBox1.Value = "";
            JComboBox1.InvalidValue += new DevExpress.XtraEditors.Controls.InvalidValueExceptionEventHandler(Edit_InvalidValue);
            JComboBox1.TextChanged += new System.EventHandler(Distance_TextChanged);
            JComboBox1.Validating += new System.ComponentModel.CancelEventHandler(Distance_Validating);

            //Propiedades de Entorno
            ClientSize = new System.Drawing.Size(745, 420);
            Controls.Add(Panel4);
            IconOptions.Icon = ((System.Drawing.Icon)(TVH.GetObject("$this.IconOptions.Icon")));
            MinimumSize = new System.Drawing.Size(747, 452);
            Name = "FormaHH";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            Text = "Generación del Modelo de Bobina Plana Toroidal";
            Load += new System.EventHandler(Form_Load);
            Enter += new System.EventHandler(Form_Enter);

            //Fin...
            ((System.ComponentModel.ISupportInitialize)Panel4).EndInit();
            Panel4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)TextBox4.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox6.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextBox2.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox5.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextBox3.Properties).EndInit();
            Panel3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PictureBox1).EndInit();
            ((System.ComponentModel.ISupportInitialize)TextBox11.Properties).EndInit();
            ((System.ComponentModel.ISupportInitialize)JComboBox1.Properties).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        //Propiedades
        private void RestoreSize()
        {
            this.Size = new System.Drawing.Size(682, 356);
        }   //De Retorno

        # endregion

#pragma warning restore IDE1006

    }

}//end namespace
