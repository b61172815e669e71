namespace A
{
    #region Referencias

    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    using DevExpress.XtraPrinting;
    using DevExpress.XtraPrinting.Drawing;
    using DevExpress.XtraReports.UI;

    using PRIROBEXLibrary.Enums;

    using XGSLab;
    using XGSLab.Classes.ItemsList;



    #endregion

    
    
    
    
    
    
    
    
    public partial class QZ : DevExpress.XtraReports.UI.XtraReport
    {
        
        
        /// <summary>
        /// Set by the project constructor or by O; every unit and help lookup reads through
        /// it.
        /// </summary>
        protected MainApplication yt;

        
        /// <summary>
        /// Units are parsed from the project settings, and in Metric the conversion helpers return
        /// values unchanged.
        /// </summary>
        protected ProjectUnits yu;//Unidad en que se despliega

        public int intNodeSelected = 0;

        /// <summary>
        /// The bands under the names the report pages use (their designers name them Top, Bottom,
        /// Detail and RPT): zg the content band (report header), zh the bottom margin, zi the
        /// detail band, zj the top margin with the logo (its style priorities are the ones set here).
        /// </summary>
        protected ReportHeaderBand zg => ReportHeader;
        protected BottomMarginBand zh => bottomMarginBand1;
        protected DetailBand zi => Detail;
        protected TopMarginBand zj => topMarginBand1;

        #region Propiedades Publicas

        //Espacio de la Pagina disponible
        public float ReportsWidth = Declare.ReportsWidth; // 775;

        //Altura del Footer-Altura del Logo
        public float ReportsMaxWidthHeight = Declare.ReportsMaxWidthHeight; //478;

        //Marge Left-Right
        public float ReportsMargins = Declare.ReportsMargins; //10;

        #endregion

        #region Constructor
   
        public QZ()
        {
            //Nos aseguramos de que estan iniciadas todas las varaibles y graficos
            NGInicioVariablesGraficos();           
        }

        //Metodo Contstructor
        public QZ(IApplication objProject)
        {
            //Iniciamos las varibales a base de datos
            ReportsMargins = Declare.ReportsMargins;
            // These reset the layout fields to the Declare values, which the field initialisers
            // already assign.
            ReportsMaxWidthHeight = Declare.ReportsMaxWidthHeight;
            ReportsWidth = Declare.ReportsWidth;

            //Nos aseguramos de que estan iniciadas todas las varaibles y graficos
            NGInicioVariablesGraficos();

            //Instanciamos las variables globales
            yt = (MainApplication)objProject;

            //Sacamos la unidad por defecto
            yu = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), yt.Settings.FN);

            //Inicializamos las unidades del documento
            this.ReportUnit = ReportUnit.Pixels;

            //Ponemos la hora
            this.xrLabelFecha.Text = DateTime.Now.ToString();
        }

        #endregion

        #region Metodos Publicos

        //Metodo principal de llamada de impresion
        public virtual void O(object objProject)
        {
            // A null or non-IApplication argument keeps the current yt; the unit parse
            // below then needs one to have been set earlier, or it fails.
            if (objProject != null)
            {               
                if (objProject is IApplication)
                {
                    yt = (MainApplication)objProject;
                }
            }

            //Sacamos la unidad por defecto
            yu = (ProjectUnits)Enum.Parse(typeof(ProjectUnits), yt.Settings.FN);

        }

        //Control de unidades
        public double FromMilimitersCeil(double Value)
        {
            // In Metric the value passes through unchanged; any other unit goes to the shared
            // converter with rounding up enabled.
            if (yu == ProjectUnits.Metric)
            {
                //En metrico devolvemos el mismo valor
                return Value;
            }

            return XGSLab.Classes.PostProcessor.PostExternal.FromMilimitersCeil(Value, true);
        }

        //Control de unidades
        public double FromMilimitersEnglish(double Value)
        {
            if (yu == ProjectUnits.Metric)
            {
                //En metrico devolvemos el mismo valor
                return Value;
            }

            return XGSLab.Classes.PostProcessor.PostExternal.FromMilimitersEnglish( Value);
        }

        public double ToMiliters_US(double Value)
        {
            if (yu == ProjectUnits.Metric)
            {
                //En metrico se devuelve el mismo valor
                return Value;
            }

            return XGSLab.Classes.PostProcessor.PostExternal.ToMiliters_US( Value);
        }

        public virtual void BuildReport()
        {
        }

        //Eventos ReportHeader

        private void  reportHeader_BeforePrint(Object sender, System.ComponentModel.CancelEventArgs e)
        {
            // This overwrites the constructor's timestamp with the time the band prints, in
            // day-month-year format.
            this.xrLabelFecha.Text = DateTime.Now.ToString("d-M-yyyy H:mm:ss");
        }

        //Este metodo nos ayudad a dispoer de las imagens que ya no estan en uso
        protected void DisposeImage(object sender, EventArgs e)
        {
            // Runs when the picture box is disposed and releases the image loaded from file, so
            // file-loaded images are freed with their control.
            if (((XRPictureBox)sender).Image != null)
            {
                //Nos aseguramos de siempre limpiar la imagen
                ((XRPictureBox)sender).Image.Dispose();
            }

        }

        //Este metodo dibuja una imagen en la seccion de Detalle
        protected XRPictureBox DrawImage(PointF location, SizeF imageSize, string imagePath)
        {
            XRPictureBox xrPictureBox = new XRPictureBox();
            xrPictureBox.LocationF = location;
            xrPictureBox.SizeF = imageSize;
            // Image.FromFile throws if the path is missing or is not a readable image; nothing
            // here catches it.
            xrPictureBox.Image = Image.FromFile(imagePath);
            xrPictureBox.Sizing = ImageSizeMode.ZoomImage;
            // Includes all four sides, so every image is drawn with a full border.
            xrPictureBox.Borders = BorderSide.Left | BorderSide.None | BorderSide.Right | BorderSide.Top | BorderSide.Bottom;
            int index1 = this.Bands[BandKind.Detail].Controls.Add((XRControl)xrPictureBox);

            //Destructor
            //Para limpiar la imagen
            xrPictureBox.Disposed += new System.EventHandler(this.DisposeImage);

            return xrPictureBox;
        }

        //Este metodo dibuja una imagen en la seccion de Detalle
        protected XRLabel DrawText(PointF location,string strText,TextAlignment eTextAlign = TextAlignment.TopLeft)
        {
            XRLabel label = new XRLabel();

            label.Font = new Font(Declare.ReportLabelFonType, 9);
            // The fixed 700 by 23 size is what DrawEachImageAndText moves down by, so a caption
            // that wraps past one line can overlap the next item.
            label.Size = new Size(700, 23);
            label.LocationF = location;

            //Esto nos permite que el texto se meta adentro
            label.WordWrap = true;

            //Le ponemos el texto
            label.Text = strText;

            //Ponemos la alineacion
            label.TextAlignment = eTextAlign;

            //Lo retornamos
            int index1 = this.Bands[BandKind.Detail].Controls.Add((XRControl)label);

            return label;
        }
        
        //Nos permite conocer el tamaño del string
        protected SizeF MeasureString(string strTextString)
        {
            // Measures at size 10 while DrawText draws at size 9, so the measured size is larger
            // than the drawn text.
            Font objFont = new Font(Declare.ReportLabelFonType, 10);
         
           return this.PrintingSystem.Graph.MeasureString(strTextString, objFont);
         
        }
        
        //Este metodo nos permite dibujar imagenes y textos en la parte de Detalle
        protected void DrawEachImageAndText(List<HelpInformationNode> lstNode, PointF location, SizeF imageSize, int intDistance)
        {
         
            foreach (HelpInformationNode Node in lstNode)
            {
                //Entidades
                XRPictureBox xrPictureBox = this.DrawImage(location, imageSize, Node.ImagePath);
                // location is a copy of the struct, so advancing Y affects only this loop.
                // Example: image height 300 and distance 5 put the caption at the image top plus
                // 305.
                location.Y += imageSize.Height + intDistance;
                // Trim throws on a null ImageText or Text; an empty or blank value adds no label
                // and no gap.
                if (Node.ImageText.Trim() != "")
                {
                    XRLabel xrLabel = this.DrawText(location, Node.ImageText, TextAlignment.MiddleCenter);
                    location.Y += xrLabel.HeightF + intDistance;
                }
                if (Node.Text.Trim() != "")
                {
                    XRLabel xrLabel = this.DrawText(location, Node.Text, TextAlignment.TopLeft);
                    location.Y += xrLabel.HeightF + intDistance;
                }
            }
        }

        //Metodo que nos permite imprimir una tabla
        public XRTable PutTable(PointF location, SizeF Size, string strName)
        {
            XRTable table = new XRTable();           
            table.Name = strName;
            int index1 = Detail.Controls.Add((XRControl)table);           
            table.LocationF = location;
            
            // An empty size keeps the table's default size; any non-empty size is applied.
            if(!Size.IsEmpty )
                table.SizeF = Size;

            return table;
        }

        //Metodo que nos permite imprimir un salto de pagina
        public XRPageBreak PutPageBreak(PointF location)
        {
            XRPageBreak table = new XRPageBreak();
            int index1 = Detail.Controls.Add((XRControl)table);
            table.LocationF = location;
           
            return table;
        }

        //Metodo que nos permite imprimir un separador
        public XRLine PutLine(PointF location)
        {
            XRLine line = new XRLine();
            int index1 = Detail.Controls.Add((XRControl)line);
            line.LocationF = location;
            return line;
        }

        //Hacemos nuestro propio agregar celda solo para registrar el evento
        public XRTableCell PutCell(XRTableRow xrTableRow, Font fntFont, string strCellText ,float fWidth= 0)
        {
            XRTableCell xrTableCell = new XRTableCell()
                                      {
                                          Angle = 0f,
                                          Font = fntFont,
                                          Text = strCellText, 
                                          Padding=new PaddingInfo(2,2,2,2)                                         
                                      };

            // A width of zero or less leaves the cell width to the row.
            if (fWidth > 0)
            {
                xrTableCell.WidthF = fWidth;
            }
            int index1 = xrTableRow.Cells.Add(xrTableCell);
          

            return xrTableCell;
        }
        #endregion

        #region Component Designer

        private void NGInicioVariablesGraficos()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QZ));
            this.Detail = new DevExpress.XtraReports.UI.DetailBand();
            this.topMarginBand1 = new DevExpress.XtraReports.UI.TopMarginBand();
            this.xrPictureBox1 = new DevExpress.XtraReports.UI.XRPictureBox();
            this.bottomMarginBand1 = new DevExpress.XtraReports.UI.BottomMarginBand();
            this.xrLabelFecha = new DevExpress.XtraReports.UI.XRLabel();
            this.ReportHeader = new DevExpress.XtraReports.UI.ReportHeaderBand();
            this.PageFooter = new DevExpress.XtraReports.UI.PageFooterBand();
            this.xrLabel1 = new DevExpress.XtraReports.UI.XRLabel();
            this.objectDataSource = new System.Windows.Forms.BindingSource(this.components);
            this.lbUserDataSet = new System.Windows.Forms.BindingSource(this.components);
            this.lbUserBSDataSet = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserBSDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            // 
            // Detail
            // 
            this.Detail.Dpi = 96F;
            this.Detail.HeightF = 69F;
            this.Detail.Name = "Detail";
            this.Detail.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            // Each detail record starts on a new page, except the first.
            this.Detail.PageBreak = DevExpress.XtraReports.UI.PageBreak.BeforeBandExceptFirstEntry;
            this.Detail.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // topMarginBand1
            // 
            this.topMarginBand1.BackColor = System.Drawing.Color.Transparent;
            this.topMarginBand1.BorderColor = System.Drawing.Color.Empty;
            this.topMarginBand1.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrPictureBox1});
            this.topMarginBand1.Dpi = 96F;
            this.topMarginBand1.HeightF = 79F;
            this.topMarginBand1.Name = "topMarginBand1";
            this.topMarginBand1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.topMarginBand1.StylePriority.UseBackColor = false;
            this.topMarginBand1.StylePriority.UseBorderColor = false;
            this.topMarginBand1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // The date is refreshed each time the top margin prints; a derived report that hides
            // this band never runs the refresh.
            this.topMarginBand1.BeforePrint += new DevExpress.XtraReports.UI.BeforePrintEventHandler(this.reportHeader_BeforePrint);
            // 
            // xrPictureBox1
            // 
            this.xrPictureBox1.BackColor = System.Drawing.Color.Empty;
            this.xrPictureBox1.Dpi = 96F;
            this.xrPictureBox1.ImageAlignment = DevExpress.XtraPrinting.ImageAlignment.MiddleLeft;
            this.xrPictureBox1.ImageSource = new DevExpress.XtraPrinting.Drawing.ImageSource("img", resources.GetString("xrPictureBox1.ImageSource"));
            this.xrPictureBox1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 10F);
            this.xrPictureBox1.Name = "xrPictureBox1";
            this.xrPictureBox1.SizeF = new System.Drawing.SizeF(158.24F, 54.00001F);
            this.xrPictureBox1.Sizing = DevExpress.XtraPrinting.ImageSizeMode.ZoomImage;
            this.xrPictureBox1.StylePriority.UseBackColor = false;
            // 
            // bottomMarginBand1
            // 
            this.bottomMarginBand1.Dpi = 96F;
            this.bottomMarginBand1.HeightF = 15F;
            this.bottomMarginBand1.Name = "bottomMarginBand1";
            this.bottomMarginBand1.Padding = new DevExpress.XtraPrinting.PaddingInfo(0, 0, 0, 0, 96F);
            this.bottomMarginBand1.TextAlignment = DevExpress.XtraPrinting.TextAlignment.TopLeft;
            // 
            // xrLabelFecha
            // 
            this.xrLabelFecha.Dpi = 96F;
            this.xrLabelFecha.Font = new DevExpress.Drawing.DXFont("Tahoma", 8.25F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabelFecha.LocationFloat = new DevExpress.Utils.PointFloat(458.24F, 27.48001F);
            this.xrLabelFecha.Name = "xrLabelFecha";
            this.xrLabelFecha.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrLabelFecha.SizeF = new System.Drawing.SizeF(304F, 22.08F);
            this.xrLabelFecha.StylePriority.UseFont = false;
            this.xrLabelFecha.StylePriority.UseTextAlignment = false;
            this.xrLabelFecha.Text = "xrLabelFecha";
            this.xrLabelFecha.TextAlignment = DevExpress.XtraPrinting.TextAlignment.MiddleRight;
            // 
            // ReportHeader
            // 
            this.ReportHeader.Dpi = 96F;
            this.ReportHeader.HeightF = 0F;
            this.ReportHeader.Name = "ReportHeader";
            // 
            // PageFooter
            // 
            this.PageFooter.Controls.AddRange(new DevExpress.XtraReports.UI.XRControl[] {
            this.xrLabel1,
            this.xrLabelFecha});
            this.PageFooter.Dpi = 96F;
            this.PageFooter.HeightF = 50F;
            this.PageFooter.Name = "PageFooter";
            // 
            // xrLabel1
            // 
            this.xrLabel1.Dpi = 96F;
            this.xrLabel1.Font = new DevExpress.Drawing.DXFont("Tahoma", 9.75F, DevExpress.Drawing.DXFontStyle.Italic, DevExpress.Drawing.DXGraphicsUnit.Point, new DevExpress.Drawing.DXFontAdditionalProperty[] {
            new DevExpress.Drawing.DXFontAdditionalProperty("GdiCharSet", ((byte)(0)))});
            this.xrLabel1.LocationFloat = new DevExpress.Utils.PointFloat(0F, 27.47998F);
            this.xrLabel1.Multiline = true;
            this.xrLabel1.Name = "xrLabel1";
            this.xrLabel1.Padding = new DevExpress.XtraPrinting.PaddingInfo(2, 2, 0, 0, 96F);
            this.xrLabel1.SizeF = new System.Drawing.SizeF(427F, 22.08002F);
            this.xrLabel1.StylePriority.UseFont = false;
            this.xrLabel1.Text = "xrLabel1";
            // 
            // lbUserBSDataSet
            // 
            this.lbUserBSDataSet.DataSource = typeof(XGSLab.Classes.ItemsList.ItemListNew);
            // 
            // QZ
            // 
            this.Bands.AddRange(new DevExpress.XtraReports.UI.Band[] {
            this.Detail,
            this.topMarginBand1,
            this.bottomMarginBand1,
            this.ReportHeader,
            this.PageFooter});
            // Binds the report to the item list; the detail band repeats once per record in that
            // source.
            this.DataSource = this.lbUserBSDataSet;
            this.Dpi = 96F;
            // The top margin of 79 matches the height of the logo band.
            this.Margins = new DevExpress.Drawing.DXMargins(33F, 21F, 79F, 15F);
            // 816 by 1056 pixels at 96 DPI is 8.5 by 11 inches.
            this.PageHeight = 1056;
            this.PageWidth = 816;
            this.ReportUnit = DevExpress.XtraReports.UI.ReportUnit.Pixels;
            this.SnapGridSize = 12.5F;
            this.Version = "18.2";
            ((System.ComponentModel.ISupportInitialize)(this.objectDataSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lbUserBSDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();

        }

        #endregion
    }
}
