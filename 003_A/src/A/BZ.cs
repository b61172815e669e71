/*
 * Fills in a title-block report page. QZ.O first resolves the application and units, then BZ.O
 * writes the units, model and title texts from lookups and marks the shield status. Last, it
 * stacks the project's image help nodes below the title label in the Detail band, where
 * QZ.DrawEachImageAndText places each item at a running Y offset.
 */
namespace A
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;

    

    
    
    
    
    
    
    
    
    public partial class BZ : QZ
    {
        
        
        
        
        
        /// <summary>
        /// The parameterless constructor leaves yt unset, so O must receive an
        /// IApplication before it reads any project values.
        /// </summary>
        public BZ()
        {
            this.InitializeComponent();
            
            
        }

        
        
        
        public BZ(IApplication objProject)
            : base(objProject)
        {
            this.InitializeComponent();
            
        }

        
        
        
        public override void O(object objProject)
        {
            // Must run first: it sets yt and yu, which every lookup below reads.
            base.O(objProject);
            
            
            this.topMarginBand1.Visible = false;           
            this.unitsLabel.Text = yt.O.O("units.TitleBlock.DefaultUnits");
            this.unitsLabel.Bookmark = yt.O.O("units.TitleBlock.DefaultUnits");

            // Any value other than true takes the red, not-protected branch.
            if (this.yt.PostPro.AC_Shield.Protected == true)
            {
                this.shieldLabel.ForeColor = System.Drawing.Color.Lime;
                this.shieldLabel.Text = yt.O.O("units.TitleBlock.Protected");
            }
            else
            {
                this.shieldLabel.ForeColor = System.Drawing.Color.Red;
                this.shieldLabel.Text = yt.O.O("units.TitleBlock.NotProtected");
            }

            this.modelLabel.Text = yt.O.O("ModelName");
            this.modelLabel.Bookmark = yt.O.O("ModelName");

            this.titleLabel.Text = yt.O.O("");
            this.titleLabel.Bookmark = yt.O.O("");

            // Drawing starts just under the title label. With its designer layout that is Y =
            // 129.52 + 23.08 = 152.6, at X = ReportsMargins. intNodeSelected is passed as the
            // vertical gap between stacked items.
            this.DrawInformationText(new PointF(this.ReportsMargins, this.titleLabel.LocationF.Y + this.titleLabel.SizeF.Height), new SizeF(this.ReportsWidth,this.ReportsMaxWidthHeight),this.intNodeSelected);

        }

       
        
        
        
        
        
        
        private void DrawInformationText(PointF location, SizeF imageSize, int intDistance)
        {
            // Only nodes of the HTML, JPG or PNG image types are drawn; an empty result adds
            // nothing to the page.
            List<HelpInformationNode> lstNode = this.yt.ListHelpCoreProNode.Where(w => w.Type == XGSLabGlobals.Enums.EnumerationGraph.ImageHTML || w.Type == XGSLabGlobals.Enums.EnumerationGraph.ImageJPG || w.Type == XGSLabGlobals.Enums.EnumerationGraph.ImagePNG).ToList();

            this.DrawEachImageAndText(lstNode, location, imageSize, intDistance);


        }



    }
}
