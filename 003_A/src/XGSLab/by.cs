using A;
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Numerics;
using System.Drawing;
using System.Drawing.Drawing2D;

using PRIROBEXLibrary.Enums;
using XGSLabData.db;
using DevExpress.XtraEditors.Controls;

namespace XGSLab
{

    public partial class BY : CD
    {

        # region Variables

        private Graphics graphics;
        private Bitmap previewImage;
        private Font labelFont;
        private ProjectUnits units;
        public Conductors conductor;
        public double angle;
        public double spacingX;
        public int countX;
        public double spacingY;
        public int countY;
        public double spacingZ;
        public int countZ;

        # endregion

        # region Constructores

        /// <summary>
        ///   Constructor por Defecto
        /// </summary>
        public BY()
        {

            //Eventual
            labelFont = new Font("Verdana", 20f, FontStyle.Bold);

            //Required for Windows Form Designer support
            InitializeComponent();
        }

        /// <summary>
        ///   Constructor con el Objeto Base del Formulario
        /// </summary>
        /// <param name="owner">Objeto base del formulario</param>
        public BY(IApplication owner) : base(owner)
        {

            //Eventual
            labelFont = new Font("Verdana", 20f, FontStyle.Bold);

            //Constructor
            InitializeComponent();
            //Inicialización Adicional
            InitializeFields();
            //Las Unidades del Proyecto
            units = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), diy.Settings.FN);
            //Valores Iniciales
            if ((units == ProjectUnits.English)) { JComboBox1.Value = 1; JComboBox5.Value = 1; JComboBox6.Value = 1; }
            else { JComboBox1.Value = ImperialConversion.O(1d, true); JComboBox5.Value = ImperialConversion.O(1d, true); JComboBox6.Value = ImperialConversion.O(1d, true); }
            //Definimos la Ejecución del UserControl
            Run();
        }

        # endregion

        # region Eventos

        /// <summary>
        /// Raised only by the Continue button, just before the form closes. Closing the form any
        /// other way does not raise it.
        /// </summary>
        public event EventHandler Continued;

        # endregion

        # region Propiedades

        /// <summary>
        /// Entrega el Conductor
        /// </summary>
        public Conductors Conductor { get { return conductor; } }
        /// <summary>
        /// Entrega el Ángulo de Orientación (rad)
        /// </summary>
        public double Angle { get { return angle; } }
        /// <summary>
        /// Entrega la Separación en la Dirección X
        /// </summary>
        public double SpacingX { get { return spacingX; } }
        /// <summary>
        /// Entrega el Número de Elementos en la Dirección X
        /// </summary>
        public int CountX { get { return countX; } }
        /// <summary>
        /// Entrega la Separación en la Dirección Y
        /// </summary>
        public double SpacingY { get { return spacingY; } }
        /// <summary>
        /// Entrega el Número de Elementos en la Dirección Y
        /// </summary>
        public int CountY { get { return countY; } }
        /// <summary>
        /// Entrega la Separación en la Dirección Z
        /// </summary>
        public double SpacingZ { get { return spacingZ; } }
        /// <summary>
        /// Entrega el Número de Elementos en la Dirección Z
        /// </summary>
        public int CountZ { get { return countZ; } }

        # endregion

        # region Procedimientos

        //Inicializar las variables del UserControl al CARGAR
        private void Form_Load(object sender, EventArgs e)
        {

            //Propiedades del Objeto Visual
            ((MainApplication)diy).O.O(this);

            //Titulo
            this.Text = ((MainApplication)diy).O.O(GDN.O(105545));

            //Limpiamos
            QR.O(Panel4);

            //Ajustando al Sistema
            if ((units == ProjectUnits.Metric))
            {

                //Colocamos el Sistema Métrico
                JComboBox1.O = EJ.Decimal; JComboBox5.O = EJ.Decimal; JComboBox6.O = EJ.Decimal;

                // Metric units switch the labels from millimetres to metres. A label without "
                // (mm)" is left unchanged.
                Label18.Text = Label18.Text.Replace(" (mm)", " (m)"); Label3.Text = Label3.Text.Replace(" (mm)", " (m)"); Label20.Text = Label20.Text.Replace(" (mm)", " (m)");

            }

        }

        //Definimos la Ejecución del UserControl
        private void Run()
        {

            //Procesos...
            try
            {

                //Volvemos a Limpiar
                Bitmap picture = new Bitmap(891, 679);

                //Definimos los Parámetros de la Función, por filtros
                double angleValue, parsed;
                // Angle text that will not parse is drawn as 0.
                angleValue = double.TryParse(TextBox11.Text, out parsed) ? parsed : 0;
                int number;
                // Math.Abs keeps counts at zero or above, and text that will not parse becomes 0.
                // Writing the normalised value back into the box can raise TextChanged again,
                // which reruns Run with the cleaned value.
                int countX = Math.Abs(int.TryParse(TextBox3.Text, out number) ? number : 0); TextBox3.Text = countX.ToString();
                int countY = Math.Abs(int.TryParse(TextBox2.Text, out number) ? number : 0); TextBox2.Text = countY.ToString();
                int countZ = Math.Abs(int.TryParse(TextBox4.Text, out number) ? number : 0); TextBox4.Text = countZ.ToString();
                // A null editor value counts as 0. A zero spacing is drawn as a single line or
                // point rather than rejected here.
                double spacingX = double.TryParse((JComboBox1.Value ?? 0).ToString(), out parsed) ? parsed : 0;
                double spacingY = double.TryParse((JComboBox5.Value ?? 0).ToString(), out parsed) ? parsed : 0;
                double spacingZ = double.TryParse((JComboBox6.Value ?? 0).ToString(), out parsed) ? parsed : 0;

                //Dibujamos
                DrawPreview(countX, spacingX, countY, spacingY, countZ, spacingZ, XL.AN(angleValue), picture);

                //Error
            }
            catch (Exception dd) { VL.O(GDN.O(105568), dd, null); }
        }

        //El Gráfico
        private void DrawPreview(int countX, double spacingX, int countY, double spacingY, int countZ, double spacingZ, double angle, Bitmap picture)
        {

            //Definimos los Parámetros de la Función, globales
            this.spacingX = spacingX; this.countX = countX; this.spacingY = spacingY; this.countY = countY; this.spacingZ = spacingZ; this.countZ = countZ;
            // These fields keep the values last drawn, and the public properties return them, so
            // the caller reads exactly what the preview showed.
            this.angle = angle;

            //Definimos los Parámetros de la Función, locales
            double scale = 1;
            // Fixed pixel distance between neighbouring points in the preview. It does not depend
            // on the entered spacings.
            int step = 50;
            double originX = 0, originY = 0, pointX = 0, pointY = 0;

            //Nos Arreglamos...
            Complex[,] points = new Complex[countX + 1, countY + 1];
            // The zoom values are filled by reference in XEX.O.
            double zoomX = 1, zoomY = 1; //Coordenadas
            double height = picture.Height;
            double width = picture.Width;
            // A new Graphics over the bitmap is made on every redraw and kept in the field.
            graphics = Graphics.FromImage(picture);

            SolidBrush background = new SolidBrush(diy.Settings.InterfaceColors[3]);
            SolidBrush textBrush = new SolidBrush(Color.Red);

            //Define Punto en la Malla
            Pen pen = new Pen(Color.Black);
            //Define la Flecha de los Ejes
            AdjustableArrowCap arrow = new AdjustableArrowCap(5, 10);

            //Activamos
            pen.Width = 1; pen.DashStyle = DashStyle.Dash;
            // The whole bitmap is filled first so that earlier drawings do not show through.
            graphics.FillRectangle(background, 0, 0, picture.Width, picture.Height);
            background.Color = diy.Settings.InterfaceColors[2];

            //Cálculos Parciales
            for (int row = 0; row <= countX; row++)
            {

                //Bueno...
                if ((spacingX > 0))
                {
                    // Rows always sit step = 50 px apart along the angle, whatever the entered
                    // spacing; its sign only picks the direction. For example, angle 0 and row 2
                    // give originX = width/2 + 100.
                    originX = (width / 2) + row * step * Math.Cos(angle);
                    originY = (height / 2) + row * step * Math.Sin(angle);
                }
                //o Bueno...
                else if ((spacingX < 0))
                {
                    originX = (width / 2) - row * step * Math.Cos(angle);
                    originY = (height / 2) - row * step * Math.Sin(angle);
                }
                //Normal, para definir la Orientación
                else
                {
                    // With zero X spacing every row lands on the same origin, one pixel from the
                    // centre along the angle.
                    originX = (width / 2) + Math.Cos(angle);
                    originY = (height / 2) + Math.Sin(angle);
                }

                //Seguimos
                for (int column = 0; column < countY; column++)
                {
                    //Continuamos
                    if ((spacingY > 0))
                    {
                        // Columns run perpendicular to the rows (angle + π/2) and also step 50 px,
                        // with the sign of spacingY picking the side.
                        pointX = originX + column * step * Math.Cos(angle + Math.PI / 2);
                        pointY = originY + column * step * Math.Sin(angle + Math.PI / 2);
                    }
                    //O Continuamos
                    else if ((spacingY < 0))
                    {
                        pointX = originX - column * step * Math.Cos(angle + Math.PI / 2);
                        pointY = originY - column * step * Math.Sin(angle + Math.PI / 2);
                    }
                    //Listo...
                    else
                    {
                        // With zero Y spacing every column of a row falls on one point.
                        pointX = originX + Math.Cos(angle + Math.PI / 2);
                        pointY = originY + Math.Sin(angle + Math.PI / 2);
                    }

                    //Fin...
                    points[row, column] = new Complex(pointX, pointY);
                }
            }

            //Iniciamos el Gráfico...
            try
            {

                //Define Punto de Malla
                pen.Width = 2; pen.DashStyle = DashStyle.Solid; pen.Color = Color.Blue;
                //Define el ZOOM POR DEFECTO, Permitir Volver a este Estado
                int left = -(int)Math.Round(picture.Width / 2d, 0); int right = (int)Math.Round(picture.Width / 2d, 0);
                // This is rounded to a whole pixel but kept as a double, so dividing it by scale
                // stays in floating point.
                double top = (int)Math.Round(picture.Height / 2d, 0);
                int bottom = (int)Math.Round(top / scale, 0);
                XEX.O(left, bottom, 1, ref zoomX, ref zoomY, scale, scale, 0, picture.Height, picture.Width, 0, right);
                //Ciclos para el Gráfico
                for (int row = 1; row <= countX; row++)
                {
                    for (int column = 1; column <= countY; column++)
                    {
                        // Each element is a circle of step/3 = 16 px whose box starts step/6 = 8
                        // px (integer division) before the point, so the circle sits about centred
                        // on it. Y is taken from picture.Height, so larger Y values are drawn
                        // higher up. Only points[0..countX-1, 0..countY-1] are drawn.
                        graphics.DrawEllipse(pen, (int)points[row - 1, column - 1].Real - step / 6, picture.Height - (int)(points[row - 1, column - 1].Imaginary + step / 6), step / 3, step / 3);
                    }
                }

                //Si Hay Niveles, los señalamos
                if ((countZ > 1))
                {
                    // The level label appears only for more than one level. A zero Z spacing shows
                    // no label. A negative spacing adds a prefix text before the count.
                    if ((spacingZ > 0)) { graphics.DrawString(countZ.ToString() + GDN.O(2443), labelFont, textBrush, new Point(picture.Width - 60, 20)); }
                    else if ((spacingZ < 0)) { graphics.DrawString(GDN.O(5810) + countZ.ToString() + GDN.O(2443), labelFont, textBrush, new Point(picture.Width - 60, 20)); }
                }

                //Define los Ejes de Referencia
                pen = new Pen(Color.Black);
                // The axes are drawn after the elements, so they lie on top of them. They cross at
                // the centre of the bitmap, with arrow caps at the right and top ends.
                pen.CustomEndCap = arrow; graphics.DrawLine(pen, new Point(0, (int)Math.Round(height / 2, 0)), new Point((int)width, (int)Math.Round(height / 2, 0)));
                graphics.DrawLine(pen, new Point((int)Math.Round(width / 2, 0), (int)height), new Point((int)Math.Round(width / 2, 0), 0));

                //Fin...
                RN(ref picture, 1, this);

                //Definimos el Objeto Grafico
                XEX.O(PictureBox1, Panel3, previewImage);

                //Inadmisible
            }
            catch (Exception ex) { VL.O(ex); }
        }

        /// <summary>
        /// Redrawing happens in Run through the TextChanged handlers of the inputs.
        /// </summary>
        public void UpdateImage()
        {

        }

        //FUNCIONES Y PROCESOS ADICIONALES

        public void InitializeFields() { }

        //Cerramos el FORM
        private void CloseButton_Click(object sender, EventArgs e) { this.Close(); }

        //Restauramos el Tamaño
        private void Form_Restore(object sender, EventArgs e)
        {
            // Invoke runs RestoreSize on the form's UI thread and waits for it to finish.
            object result = this.Invoke(new MethodInvoker(RestoreSize));
        }

        //Definimos los Eventos Diferidos
        private void Form_Enter(object sender, EventArgs e)
        {

        }

        //Control de Errores
        private void Edit_InvalidValue(object sender, InvalidValueExceptionEventArgs e) { e.ErrorText = ((MainApplication)diy).O.O(GDN.O(62640)); }

        //Copiamos en el visor
        private void CopyButton_Click(object sender, EventArgs e) { Clipboard.SetImage(PictureBox1.Image); }

        //Evento Validating
        private void Distance_Validating(object sender, CancelEventArgs e)
        {
            //Converting...
            e.Cancel = !IsValidNumber((JComboBox1.Value ?? 0).ToString());
            e.Cancel = e.Cancel || !IsValidNumber((JComboBox5.Value ?? 0).ToString()) || !IsValidNumber((JComboBox6.Value ?? 0).ToString());
        }

        //Evento Validating del Ángulo
        private void Angle_Validating(object sender, CancelEventArgs e) { e.Cancel = !IsValidNumber(TextBox11.Text, true); }

        //Validación Numérica
        private bool IsValidNumber(string text, bool allowZero = false)
        {
            //Converting...
            bool isNumber = double.TryParse(text, out double value);
            //Validando...
            if ((allowZero == true)) { return isNumber; }
            // Distances must parse and be nonzero. The angle passes allowZero, so for it any
            // parsed number, 0 included, is valid.
            return (isNumber && !(value == 0));
        }

        //Redibujamos - 1
        private void Count_TextChanged(object sender, EventArgs e) { Run(); }

        //Redibujamos - 2
        private void Angle_TextChanged(object sender, EventArgs e) { Run(); }

        //Redibujamos - 3
        private void Distance_TextChanged(object sender, EventArgs e) { Run(); }

        //El Boton de Cerrado
        private void ContinueButton_Click(object sender, EventArgs e)
        {

            //Delegados
            EventHandler handler = Continued; if ((handler != null)) { handler(this, EventArgs.Empty); }

            //Listo...
            this.Close();

        }

        # endregion

    }

}//end namespace
