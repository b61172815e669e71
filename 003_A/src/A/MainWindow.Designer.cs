using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace A
{
    partial class MainWindow
    {
        ///<summary>XG- This method is required for Windows Forms designer support</summary>
        void CJ()
        {

            /*XG- DATI*/

            this.abp = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWindow));
            this.abq = new System.Windows.Forms.ContextMenuStrip(this.abp);
            this.abr = new System.Windows.Forms.ToolTip(this.abp);
            this.abx = new DevExpress.XtraEditors.LabelControl();
            this.abz = new DevExpress.XtraEditors.SimpleButton();
            this.acc = new DevExpress.XtraEditors.LabelControl();
            this.aci = new DevExpress.XtraEditors.SimpleButton();
            this.acl = new DevExpress.XtraEditors.LabelControl();
            this.acn = new DevExpress.XtraEditors.SimpleButton();
            this.acq = new DevExpress.XtraEditors.LabelControl();
            this.acv = new DevExpress.XtraEditors.LabelControl();
            this.acx = new DevExpress.XtraEditors.LabelControl();
            this.ada = new System.Windows.Forms.ComboBox();
            this.adb = new DevExpress.XtraEditors.LabelControl();
            this.adc = new DevExpress.XtraEditors.SimpleButton();
            this.ade = new DevExpress.XtraEditors.LabelControl();
            this.adg = new DevExpress.XtraEditors.LabelControl();
            this.adi = new DevExpress.XtraEditors.LabelControl();
            this.adk = new DevExpress.XtraEditors.LabelControl();
            this.adm = new DevExpress.XtraEditors.LabelControl();
            this.adn = new DevExpress.XtraEditors.LabelControl();
            this.adp = new DevExpress.XtraEditors.SimpleButton();
            this.adq = new DevExpress.XtraEditors.LabelControl();
            this.aby = new DevExpress.XtraEditors.LabelControl();
            this.aca = new DevExpress.XtraEditors.LabelControl();
            this.acd = new System.Windows.Forms.CheckBox();
            this.ace = new System.Windows.Forms.CheckBox();
            this.acg = new DevExpress.XtraEditors.GroupControl();
            this.ach = new DevExpress.XtraEditors.LabelControl();
            this.acj = new DevExpress.XtraEditors.GroupControl();
            this.ack = new System.Windows.Forms.MaskedTextBox();
            this.acm = new DevExpress.XtraEditors.LabelControl();
            this.aco = new DevExpress.XtraEditors.LabelControl();
            this.acp = new System.Windows.Forms.MaskedTextBox();
            this.acr = new System.Windows.Forms.CheckBox();
            this.acs = new System.Windows.Forms.CheckBox();
            this.act = new DevExpress.XtraEditors.GroupControl();
            this.acu = new System.Windows.Forms.ComboBox();
            this.acw = new System.Windows.Forms.MaskedTextBox();
            this.acy = new System.Windows.Forms.ComboBox();
            this.acz = new DevExpress.XtraEditors.SimpleButton();
            this.adf = new System.Windows.Forms.MaskedTextBox();
            this.adh = new System.Windows.Forms.MaskedTextBox();
            this.adj = new System.Windows.Forms.MaskedTextBox();
            this.adl = new System.Windows.Forms.MaskedTextBox();
            this.adx = new System.Windows.Forms.ImageList(this.abp);
            this.abw = new System.Windows.Forms.MaskedTextBox();
            this.acb = new System.Windows.Forms.MaskedTextBox();
            this.ado = new System.Windows.Forms.MaskedTextBox();
            this.adr = new System.Windows.Forms.MaskedTextBox();
            this.abs = new System.Windows.Forms.ToolStripComboBox();
            this.abt = new System.Windows.Forms.ToolStripComboBox();
            this.abu = new System.Windows.Forms.ToolStripComboBox();
            this.abv = new System.Windows.Forms.ToolStripComboBox();
            this.acf = new System.Windows.Forms.PrintDialog();
            this.ads = new System.Windows.Forms.ImageList(this.abp);
            this.adt = new System.Windows.Forms.SaveFileDialog();
            this.adu = new System.ComponentModel.BackgroundWorker();
            this.adv = new System.Windows.Forms.Timer(this.abp);

            /* DOCK MANAGER - Personal Toolbars*/

            this.ajr = new DevExpress.XtraBars.Docking.DockManager(this.abp);
            /* RIBBON E BARRA DI STATO */

            this.adw = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.adz = new DevExpress.XtraBars.BarStaticItem();
            this.ahc = new DevExpress.XtraBars.BarStaticItem();
            this.aea = new DevExpress.XtraBars.BarStaticItem();
            this.aec = new DevExpress.XtraBars.BarStaticItem();
            this.agg = new DevExpress.XtraBars.BarStaticItem();
            this.aiu = new DevExpress.XtraBars.BarStaticItem();
            this.ajq = new DevExpress.XtraBars.BarStaticItem();
            this.aeb = new DevExpress.XtraBars.BarStaticItem();
            this.aed = new DevExpress.XtraBars.BarEditItem();
            this.aee = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.afk = new DevExpress.XtraBars.BarStaticItem();

            this.ady = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.aef = new DevExpress.XtraBars.BarButtonItem();
            this.aeg = new DevExpress.XtraBars.BarButtonItem();
            this.aeh = new DevExpress.XtraBars.BarButtonItem();
            this.aei = new DevExpress.XtraBars.BarButtonItem();
            this.aej = new DevExpress.XtraBars.BarButtonItem();
            this.aek = new DevExpress.XtraBars.BarButtonItem();
            this.aeo = new DevExpress.XtraBars.BarButtonItem();
            this.aep = new DevExpress.XtraBars.BarButtonItem();
            this.aeq = new DevExpress.XtraBars.BarButtonItem();
            this.aer = new DevExpress.XtraBars.BarButtonItem();
            this.aes = new DevExpress.XtraBars.BarButtonItem();
            this.aey = new DevExpress.XtraBars.BarButtonItem();
            this.aez = new DevExpress.XtraBars.BarButtonItem();
            this.afa = new DevExpress.XtraBars.BarButtonItem();
            this.afb = new DevExpress.XtraBars.BarButtonItem();
            this.afc = new DevExpress.XtraBars.BarButtonItem();
            this.afi = new DevExpress.XtraBars.BarButtonItem();
            this.afj = new DevExpress.XtraBars.BarButtonItem();
            this.afm = new DevExpress.XtraBars.BarButtonItem();
            this.afn = new DevExpress.XtraBars.BarButtonItem();
            this.afp = new DevExpress.XtraBars.BarStaticItem();
            this.afq = new DevExpress.XtraBars.BarButtonItem();
            this.afr = new DevExpress.XtraBars.BarButtonItem();
            this.afs = new DevExpress.XtraBars.BarButtonItem();
            this.aft = new DevExpress.XtraBars.BarButtonItem();
            this.afv = new DevExpress.XtraBars.BarButtonItem();
            this.afx = new DevExpress.XtraBars.BarButtonItem();
            this.afy = new DevExpress.XtraBars.BarButtonItem();
            this.agb = new DevExpress.XtraBars.BarButtonItem();
            this.age = new DevExpress.XtraBars.BarButtonItem();
            this.agf = new DevExpress.XtraBars.BarButtonItem();
            this.agh = new DevExpress.XtraBars.BarButtonItem();
            this.agi = new DevExpress.XtraBars.BarButtonItem();
            this.agk = new DevExpress.XtraBars.BarButtonItem();
            this.agl = new DevExpress.XtraBars.BarButtonItem();
            this.agm = new DevExpress.XtraBars.BarButtonItem();
            this.agn = new DevExpress.XtraBars.BarStaticItem();
            this.ago = new DevExpress.XtraBars.BarSubItem();
            this.agp = new DevExpress.XtraBars.BarButtonItem();
            this.agq = new DevExpress.XtraBars.BarButtonItem();
            this.agr = new DevExpress.XtraBars.BarButtonItem();
            this.ags = new DevExpress.XtraBars.BarButtonItem();
            this.agt = new DevExpress.XtraBars.BarButtonItem();
            this.agu = new DevExpress.XtraBars.BarButtonItem();
            this.agv = new DevExpress.XtraBars.BarButtonItem();
            this.agw = new DevExpress.XtraBars.BarButtonItem();
            this.agx = new DevExpress.XtraBars.BarButtonItem();
            this.agy = new DevExpress.XtraBars.BarButtonItem();
            this.ahb = new DevExpress.XtraBars.BarButtonItem();
            this.ahd = new DevExpress.XtraBars.BarCheckItem();
            this.ahe = new DevExpress.XtraBars.BarCheckItem();
            this.ahf = new DevExpress.XtraBars.BarButtonItem();
            this.ahg = new DevExpress.XtraBars.BarButtonItem();
            this.ahh = new DevExpress.XtraBars.BarButtonItem();
            this.ahl = new DevExpress.XtraBars.BarButtonItem();
            this.ahm = new DevExpress.XtraBars.BarButtonItem();
            this.ahn = new DevExpress.XtraBars.BarButtonItem();
            this.aho = new DevExpress.XtraBars.BarStaticItem();
            this.ahq = new DevExpress.XtraBars.BarCheckItem();
            this.ahr = new DevExpress.XtraBars.BarButtonItem();
            this.ahs = new DevExpress.XtraBars.BarMdiChildrenListItem();
            this.aht = new DevExpress.XtraBars.BarDockingMenuItem();
            this.ahw = new DevExpress.XtraBars.BarButtonItem();
            this.ahx = new DevExpress.XtraBars.BarButtonItem();
            this.ahy = new DevExpress.XtraBars.BarButtonItem();
            this.ahz = new DevExpress.XtraBars.BarButtonItem();
            this.aib = new DevExpress.XtraBars.BarButtonItem();
            this.aic = new DevExpress.XtraBars.BarButtonItem();
            this.aid = new DevExpress.XtraBars.BarButtonItem();
            this.aie = new DevExpress.XtraBars.BarCheckItem();
            this.aif = new DevExpress.XtraBars.BarButtonItem();
            this.aig = new DevExpress.XtraBars.BarButtonItem();
            this.aij = new DevExpress.XtraBars.BarButtonItem();
            this.ail = new DevExpress.XtraBars.BarButtonItem();
            this.aim = new DevExpress.XtraBars.BarButtonItem();
            this.ain = new DevExpress.XtraBars.BarButtonItem();
            this.aip = new DevExpress.XtraBars.BarButtonItem();
            this.aiq = new DevExpress.XtraBars.BarButtonItem();
            this.air = new DevExpress.XtraBars.BarButtonItem();
            this.ais = new DevExpress.XtraBars.BarButtonItem();
            this.ait = new DevExpress.XtraBars.BarButtonItem();
            this.aiv = new DevExpress.XtraBars.BarButtonItem();
            this.aiw = new DevExpress.XtraBars.BarButtonItem();
            this.aiy = new DevExpress.XtraBars.BarButtonItem();
            this.aiz = new DevExpress.XtraBars.BarCheckItem();
            this.ajd = new DevExpress.XtraBars.BarButtonItem();
            this.aje = new DevExpress.XtraBars.BarButtonItem();
            this.ajf = new DevExpress.XtraBars.BarButtonItem();
            this.ajg = new DevExpress.XtraBars.BarButtonItem();
            this.ajh = new DevExpress.XtraBars.BarButtonItem();
            this.aji = new DevExpress.XtraBars.BarButtonItem();
            this.ajj = new DevExpress.XtraBars.BarButtonItem();
            this.ajk = new DevExpress.XtraBars.BarButtonItem();
            this.ajm = new DevExpress.XtraBars.BarButtonItem();
            this.ajn = new DevExpress.XtraBars.BarButtonItem();
            this.ajo = new DevExpress.XtraBars.BarButtonItem();
            this.ajp = new DevExpress.XtraBars.BarButtonItem();
            this.ajs = new DevExpress.XtraBars.BarButtonItem();
            this.ajt = new DevExpress.XtraBars.BarButtonItem();
            this.aju = new DevExpress.XtraBars.BarButtonItem();
            this.ajv = new DevExpress.XtraBars.BarButtonItem();
            this.ajw = new DevExpress.XtraBars.BarButtonItem();
            this.ajx = new DevExpress.XtraBars.BarCheckItem();
            this.ajy = new DevExpress.XtraBars.BarButtonItem();
            this.ajz = new DevExpress.XtraBars.BarButtonItem();
            this.akb = new DevExpress.XtraBars.BarButtonItem();
            this.akc = new DevExpress.XtraBars.BarButtonItem();
            this.akd = new DevExpress.XtraBars.BarButtonItem();
            this.ake = new DevExpress.XtraBars.BarButtonItem();
            this.akf = new DevExpress.XtraBars.BarCheckItem();
            this.akg = new DevExpress.XtraBars.BarButtonItem();
            this.aki = new DevExpress.XtraBars.BarButtonItem();
            this.AL = new DevExpress.XtraBars.BarButtonItem();
            this.FL = new DevExpress.XtraBars.BarButtonItem();
            this.CL = new DevExpress.XtraBars.BarButtonItem();
            this.UL = new DevExpress.XtraBars.BarButtonItem();
            this.RL = new DevExpress.XtraBars.BarButtonItem();
            this.VL = new DevExpress.XtraBars.BarButtonItem();
            this.IL = new DevExpress.XtraBars.BarButtonItem();
            this.QL = new DevExpress.XtraBars.BarButtonItem();
            this.BL = new DevExpress.XtraBars.BarButtonItem();
            this.PL = new DevExpress.XtraBars.BarButtonItem();
            this.GL = new DevExpress.XtraBars.BarButtonItem();
            this.afe = new System.Windows.Forms.ImageList(this.abp);
            this.afd = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.aem = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aja = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aih = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ael = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.aha = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.afw = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aia = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aen = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aet = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aka = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aeu = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aev = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.agj = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aff = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.aew = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.agc = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ahi = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ahv = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.akh = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.agd = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.afu = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.aex = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.afg = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.afl = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ajl = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.afz = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.aga = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.afh = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.afo = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ahp = new DevExpress.XtraRichEdit.Forms.Design.RepositoryItemBorderLineStyle();
            this.ajb = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.abp);
            this.agz = new DevExpress.Utils.ToolTipController(this.abp);
            this.ahj = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();

            ///* DOCUMENT MANAGER*/
            this.akj = new DevExpress.XtraBars.Docking2010.DocumentManager(this.abp);
            this.ahk = new DevExpress.XtraBars.Docking2010.Views.Tabbed.TabbedView(this.abp);
            this.ahu = new DevExpress.XtraBars.BarButtonGroup();
            this.aii = new DevExpress.XtraBars.BarButtonItem();
            this.aik = new System.Windows.Forms.ImageList(this.abp);
            this.aio = new DevExpress.XtraBars.BarCheckItem();
            this.aix = new DevExpress.XtraBars.BarButtonItem();
            this.ajc = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.abp);
            this.NL = new DevExpress.XtraBars.BarButtonItem();
            this.XL = new DevExpress.XtraBars.BarButtonItem();
            this.JL = new DevExpress.XtraBars.BarButtonItem();
            this.EL = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.acg)).BeginInit();
            this.acg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acj)).BeginInit();
            this.acj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.act)).BeginInit();
            this.act.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ajr)).BeginInit();


            ((System.ComponentModel.ISupportInitialize)(this.aee)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajb)).BeginInit();

            ///* DOCUMENT MANAGER*/
            ((System.ComponentModel.ISupportInitialize)(this.akj)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahk)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajc)).BeginInit();
            this.SuspendLayout();
            // 
            // abq
            // 
            this.abq.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.abq.Name = GDN.O(39911);
            resources.ApplyResources(this.abq, GDN.O(39911));
            // 
            // abx
            // 
            resources.ApplyResources(this.abx, GDN.O(26381));
            this.abx.Name = GDN.O(26381);
            this.abr.SetToolTip(this.abx, resources.GetString(GDN.O(39946)));
            // 
            // abz
            // 
            this.abz.ContextMenuStrip = this.abq;
            resources.ApplyResources(this.abz, GDN.O(39977));
            this.abz.Name = GDN.O(39977);
            this.abr.SetToolTip(this.abz, resources.GetString(GDN.O(39992)));
            // 
            // acc
            // 
            resources.ApplyResources(this.acc, GDN.O(40023));
            this.acc.Name = GDN.O(40023);
            this.abr.SetToolTip(this.acc, resources.GetString(GDN.O(40036)));
            // 
            // aci
            // 
            this.aci.ContextMenuStrip = this.abq;
            resources.ApplyResources(this.aci, GDN.O(40067));
            this.aci.Name = GDN.O(40067);
            this.abr.SetToolTip(this.aci, resources.GetString(GDN.O(40082)));
            // 
            // acl
            // 
            resources.ApplyResources(this.acl, GDN.O(26220));
            this.acl.Name = GDN.O(26220);
            this.abr.SetToolTip(this.acl, resources.GetString(GDN.O(40113)));
            // 
            // acn
            // 
            this.acn.ContextMenuStrip = this.abq;
            resources.ApplyResources(this.acn, GDN.O(40144));
            this.acn.Name = GDN.O(40144);
            this.abr.SetToolTip(this.acn, resources.GetString(GDN.O(40159)));
            // 
            // acq
            // 
            resources.ApplyResources(this.acq, GDN.O(40190));
            this.acq.Name = GDN.O(40190);
            this.abr.SetToolTip(this.acq, resources.GetString(GDN.O(40203)));
            // 
            // acv
            // 
            resources.ApplyResources(this.acv, GDN.O(40234));
            this.acv.Name = GDN.O(40234);
            this.abr.SetToolTip(this.acv, resources.GetString(GDN.O(40249)));
            // 
            // acx
            // 
            resources.ApplyResources(this.acx, GDN.O(40282));
            this.acx.Name = GDN.O(40282);
            this.abr.SetToolTip(this.acx, resources.GetString(GDN.O(40297)));
            // 
            // ada
            // 
            this.ada.FormattingEnabled = true;
            resources.ApplyResources(this.ada, GDN.O(40330));
            this.ada.Name = GDN.O(40330);
            this.abr.SetToolTip(this.ada, resources.GetString(GDN.O(40349)));
            // 
            // adb
            // 
            resources.ApplyResources(this.adb, GDN.O(40384));
            this.adb.Name = GDN.O(40384);
            this.abr.SetToolTip(this.adb, resources.GetString(GDN.O(40399)));
            // 
            // adc
            // 
            resources.ApplyResources(this.adc, GDN.O(40432));
            this.adc.Name = GDN.O(40432);
            this.abr.SetToolTip(this.adc, resources.GetString(GDN.O(40447)));
            // 
            // ade
            // 
            resources.ApplyResources(this.ade, GDN.O(40478));
            this.ade.Name = GDN.O(40478);
            this.abr.SetToolTip(this.ade, resources.GetString(GDN.O(40493)));
            // 
            // adg
            // 
            resources.ApplyResources(this.adg, GDN.O(40526));
            this.adg.Name = GDN.O(40526);
            this.abr.SetToolTip(this.adg, resources.GetString(GDN.O(40541)));
            // 
            // adi
            // 
            resources.ApplyResources(this.adi, GDN.O(40574));
            this.adi.Name = GDN.O(40574);
            this.abr.SetToolTip(this.adi, resources.GetString(GDN.O(40589)));
            // 
            // adk
            // 
            resources.ApplyResources(this.adk, GDN.O(40622));
            this.adk.Name = GDN.O(40622);
            this.abr.SetToolTip(this.adk, resources.GetString(GDN.O(40637)));
            // 
            // adm
            // 
            resources.ApplyResources(this.adm, GDN.O(40670));
            this.adm.Name = GDN.O(40670);
            this.abr.SetToolTip(this.adm, resources.GetString(GDN.O(40685)));
            // 
            // adn
            // 
            resources.ApplyResources(this.adn, GDN.O(40718));
            this.adn.Name = GDN.O(40718);
            this.abr.SetToolTip(this.adn, resources.GetString(GDN.O(40735)));

            // 
            // adp
            // 
            this.adp.ContextMenuStrip = this.abq;
            resources.ApplyResources(this.adp, GDN.O(40770));
            this.adp.Name = GDN.O(40770);
            this.abr.SetToolTip(this.adp, resources.GetString(GDN.O(40783)));
            // 
            // adq
            // 
            resources.ApplyResources(this.adq, GDN.O(40812));
            this.adq.Name = GDN.O(40812);
            this.abr.SetToolTip(this.adq, resources.GetString(GDN.O(40829)));
            // 
            // aby
            // 
            resources.ApplyResources(this.aby, GDN.O(40864));
            this.aby.Name = GDN.O(40864);
            // 
            // aca
            // 
            resources.ApplyResources(this.aca, GDN.O(40877));
            this.aca.Name = GDN.O(40877);
            // 
            // acd
            // 
            resources.ApplyResources(this.acd, GDN.O(40890));
            this.acd.Name = GDN.O(40890);
            this.acd.UseVisualStyleBackColor = true;
            // 
            // ace
            // 
            resources.ApplyResources(this.ace, GDN.O(40909));
            this.ace.Name = GDN.O(40909);
            this.ace.UseVisualStyleBackColor = true;
            // 
            // acg
            // 
            this.acg.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.acg.Controls.Add(this.ach);
            this.acg.Controls.Add(this.aci);
            resources.ApplyResources(this.acg, GDN.O(40928));
            this.acg.Name = GDN.O(40928);
            // 
            // ach
            // 
            resources.ApplyResources(this.ach, GDN.O(40947));
            this.ach.Name = GDN.O(40947);
            // 
            // acj
            // 
            this.acj.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.acj.Controls.Add(this.ack);
            this.acj.Controls.Add(this.acl);
            this.acj.Controls.Add(this.acm);
            this.acj.Controls.Add(this.acn);
            this.acj.Controls.Add(this.aco);
            this.acj.Controls.Add(this.acp);
            this.acj.Controls.Add(this.acq);
            this.acj.Controls.Add(this.acr);
            this.acj.Controls.Add(this.acs);
            resources.ApplyResources(this.acj, GDN.O(40960));
            this.acj.Name = GDN.O(40960);
            // 
            // ack
            // 
            resources.ApplyResources(this.ack, GDN.O(40979));
            this.ack.Name = GDN.O(40979);
            // 
            // acm
            // 
            resources.ApplyResources(this.acm, GDN.O(41008));
            this.acm.Name = GDN.O(41008);
            // 
            // aco
            // 
            resources.ApplyResources(this.aco, GDN.O(41021));
            this.aco.Name = GDN.O(41021);
            // 
            // acp
            // 
            resources.ApplyResources(this.acp, GDN.O(41034));
            this.acp.Name = GDN.O(41034);
            // 
            // acr
            // 
            resources.ApplyResources(this.acr, GDN.O(41063));
            this.acr.Name = GDN.O(41063);
            this.acr.UseVisualStyleBackColor = true;
            // 
            // acs
            // 
            resources.ApplyResources(this.acs, GDN.O(41082));
            this.acs.Name = GDN.O(41082);
            this.acs.UseVisualStyleBackColor = true;
            // 
            // act
            // 
            this.act.Controls.Add(this.acu);
            this.act.Controls.Add(this.acv);
            this.act.Controls.Add(this.acw);
            this.act.Controls.Add(this.acx);
            this.act.Controls.Add(this.acy);
            this.act.Controls.Add(this.acz);
            this.act.Controls.Add(this.ada);
            this.act.Controls.Add(this.adb);
            this.act.Controls.Add(this.adc);
            this.act.Controls.Add(this.ade);
            this.act.Controls.Add(this.adf);
            this.act.Controls.Add(this.adg);
            this.act.Controls.Add(this.adh);
            this.act.Controls.Add(this.adi);
            this.act.Controls.Add(this.adj);
            this.act.Controls.Add(this.adk);
            this.act.Controls.Add(this.adl);
            this.act.Controls.Add(this.adm);
            resources.ApplyResources(this.act, GDN.O(41101));
            this.act.Name = GDN.O(41101);
            // 
            // acu
            // 
            this.acu.FormattingEnabled = true;
            resources.ApplyResources(this.acu, GDN.O(41120));
            this.acu.Name = GDN.O(41120);
            // 
            // acw
            // 
            resources.ApplyResources(this.acw, GDN.O(41139));
            this.acw.Name = GDN.O(41139);
            // 
            // acy
            // 
            this.acy.FormattingEnabled = true;
            resources.ApplyResources(this.acy, GDN.O(41168));
            this.acy.Name = GDN.O(41168);
            // 
            // acz
            // 
            resources.ApplyResources(this.acz, GDN.O(41187));
            this.acz.Name = GDN.O(41187);
            // 
            // adf
            // 
            resources.ApplyResources(this.adf, GDN.O(41202));
            this.adf.Name = GDN.O(41202);
            // 
            // adh
            // 
            resources.ApplyResources(this.adh, GDN.O(41231));
            this.adh.Name = GDN.O(41231);
            // 
            // adj
            // 
            resources.ApplyResources(this.adj, GDN.O(41260));
            this.adj.Name = GDN.O(41260);
            // 
            // adl
            // 
            resources.ApplyResources(this.adl, GDN.O(41289));
            this.adl.Name = GDN.O(41289);
            // 
            // adx
            // 
            this.adx.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GDN.O(41318))));
            this.adx.TransparentColor = System.Drawing.Color.White;
            this.adx.Images.SetKeyName(0, GDN.O(41371));
            this.adx.Images.SetKeyName(1, GDN.O(41406));
            this.adx.Images.SetKeyName(2, GDN.O(41435));
            this.adx.Images.SetKeyName(3, GDN.O(41464));
            this.adx.Images.SetKeyName(4, GDN.O(41495));
            this.adx.Images.SetKeyName(5, GDN.O(41548));
            this.adx.Images.SetKeyName(6, GDN.O(41567));
            this.adx.Images.SetKeyName(7, GDN.O(41596));
            this.adx.Images.SetKeyName(8, GDN.O(41629));
            this.adx.Images.SetKeyName(9, GDN.O(41656));
            this.adx.Images.SetKeyName(10, GDN.O(41675));
            this.adx.Images.SetKeyName(11, GDN.O(41732));
            this.adx.Images.SetKeyName(12, GDN.O(41763));
            this.adx.Images.SetKeyName(13, GDN.O(41786));
            this.adx.Images.SetKeyName(14, GDN.O(41841));
            this.adx.Images.SetKeyName(15, GDN.O(41876));
            this.adx.Images.SetKeyName(16, GDN.O(41903));
            this.adx.Images.SetKeyName(17, GDN.O(41936));
            this.adx.Images.SetKeyName(18, GDN.O(41969));
            this.adx.Images.SetKeyName(19, GDN.O(41998));
            this.adx.Images.SetKeyName(20, GDN.O(42025));
            this.adx.Images.SetKeyName(21, GDN.O(42056));
            this.adx.Images.SetKeyName(22, GDN.O(42089));
            this.adx.Images.SetKeyName(23, GDN.O(42122));
            this.adx.Images.SetKeyName(24, GDN.O(41732));
            this.adx.Images.SetKeyName(25, GDN.O(42122));
            this.adx.Images.SetKeyName(26, GDN.O(42151));
            this.adx.Images.SetKeyName(27, GDN.O(42178));
            this.adx.Images.SetKeyName(28, GDN.O(42151));
            this.adx.Images.SetKeyName(29, GDN.O(42199));
            this.adx.Images.SetKeyName(30, GDN.O(42226));
            this.adx.Images.SetKeyName(31, GDN.O(42253));
            this.adx.Images.SetKeyName(32, GDN.O(42292));
            // 
            // abw
            // 
            resources.ApplyResources(this.abw, GDN.O(42317));
            this.abw.Name = GDN.O(42317);
            // 
            // acb
            // 
            resources.ApplyResources(this.acb, GDN.O(42346));
            this.acb.Name = GDN.O(42346);
            // 
            // ado
            // 
            resources.ApplyResources(this.ado, GDN.O(42375));
            this.ado.Name = GDN.O(42375);
            // 
            // adr
            // 
            resources.ApplyResources(this.adr, GDN.O(42394));
            this.adr.Name = GDN.O(42394);
            // 
            // abs
            // 
            this.abs.Name = GDN.O(42413);
            resources.ApplyResources(this.abs, GDN.O(42413));
            // 
            // abt
            // 
            this.abt.Name = GDN.O(42450);
            resources.ApplyResources(this.abt, GDN.O(42450));
            // 
            // abu
            // 
            this.abu.Name = GDN.O(42487);
            resources.ApplyResources(this.abu, GDN.O(42487));
            // 
            // abv
            // 
            this.abv.Name = GDN.O(42524);
            resources.ApplyResources(this.abv, GDN.O(42524));
            // 
            // acf
            // 
            this.acf.UseEXDialog = true;
            // 
            // ads
            // 
            this.ads.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GDN.O(42561))));
            this.ads.TransparentColor = System.Drawing.Color.White;
            this.ads.Images.SetKeyName(0, GDN.O(41596));
            this.ads.Images.SetKeyName(1, GDN.O(41763));
            // 
            // adu
            // 
            this.adu.DoWork += new System.ComponentModel.DoWorkEventHandler(this.O);
            this.adu.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnCalculationProgressChanged);
            this.adu.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnCalculationCompleted);
            // 
            // adv
            // 
            this.adv.Interval = 360000;
            this.adv.Tick += new System.EventHandler(this.RunRfUnlessBlocked);
            // 
            // ajr
            // 
            this.ajr.Form = this;
            this.ajr.Images = this.ads;

            this.ajr.TopZIndexControls.AddRange(new string[] {
                GDN.O(42606),
                GDN.O(42675),
                GDN.O(42764),
                GDN.O(42825),
                GDN.O(42910)});

            DevExpress.XtraBars.BarItemLink bl_lxc = this.adw.ItemLinks.Add(this.adz);
            this.adw.ItemLinks.Add(this.ahc);
            this.adw.ItemLinks.Add(this.aea);
            DevExpress.XtraBars.BarItemLink bl_lxe = this.adw.ItemLinks.Add(this.aec);
            this.adw.ItemLinks.Add(this.agg);
            DevExpress.XtraBars.BarItemLink bl_lxh = this.adw.ItemLinks.Add(this.aiu);
            DevExpress.XtraBars.BarItemLink bl_lxj = this.adw.ItemLinks.Add(this.ajq);
            DevExpress.XtraBars.BarItemLink bl_lxl = this.adw.ItemLinks.Add(this.aeb);
            DevExpress.XtraBars.BarItemLink bl_lxn = this.adw.ItemLinks.Add(this.aed);
            DevExpress.XtraBars.BarItemLink bl_lxp = this.adw.ItemLinks.Add(this.afk);
            resources.ApplyResources(this.adw, GDN.O(42991));
            this.adw.Name = GDN.O(42991);
            this.adw.Ribbon = this.ady;
            // 
            // adz
            // 
            resources.ApplyResources(this.adz, GDN.O(43024));
            this.adz.Id = 2;
            this.adz.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43053))));
            this.adz.Name = GDN.O(43024);
            this.adz.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ahc
            // 
            resources.ApplyResources(this.ahc, GDN.O(43120));
            this.ahc.Id = 173;
            this.ahc.Name = GDN.O(43120);
            // 
            // aea
            // 
            resources.ApplyResources(this.aea, GDN.O(43141));
            this.aea.Id = 3;
            this.aea.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43170))));
            this.aea.Name = GDN.O(43141);
            this.aea.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // aec
            // 
            resources.ApplyResources(this.aec, GDN.O(43237));
            this.aec.Id = 5;
            this.aec.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43252))));
            this.aec.Name = GDN.O(43237);
            this.aec.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // agg
            // 
            resources.ApplyResources(this.agg, GDN.O(43305));
            this.agg.Id = 79;
            this.agg.Name = GDN.O(43305);
            // 
            // aiu
            // 
            resources.ApplyResources(this.aiu, GDN.O(43322));
            this.aiu.Id = 308;
            this.aiu.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43339))));
            this.aiu.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(43394))));
            this.aiu.ItemAppearance.Disabled.BackColor = System.Drawing.Color.Yellow;
            this.aiu.ItemAppearance.Disabled.Options.UseBackColor = true;
            this.aiu.Name = GDN.O(43322);
            this.aiu.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // ajq
            // 
            resources.ApplyResources(this.ajq, GDN.O(43459));
            this.ajq.Id = 336;
            this.ajq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43474))));
            this.ajq.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(43527))));
            this.ajq.Name = GDN.O(43459);
            this.ajq.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // aeb
            // 
            resources.ApplyResources(this.aeb, GDN.O(43590));
            this.aeb.Id = 4;
            this.aeb.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43609))));
            this.aeb.Name = GDN.O(43590);
            this.aeb.PaintStyle = DevExpress.XtraBars.BarItemPaintStyle.CaptionGlyph;
            // 
            // aed
            // 
            this.aed.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.aed.Edit = this.aee;
            resources.ApplyResources(this.aed, GDN.O(43666));
            this.aed.Id = 6;
            this.aed.Name = GDN.O(43666);
            // 
            // aee
            // 
            this.aee.Name = GDN.O(43699);
            this.aee.ProgressViewStyle = DevExpress.XtraEditors.Controls.ProgressViewStyle.Solid;
            this.aee.ShowTitle = true;
            // 
            // afk
            // 
            this.afk.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            resources.ApplyResources(this.afk, GDN.O(26112));
            this.afk.Id = 31;
            this.afk.Name = GDN.O(26112);
            // 
            // ady
            // 
            this.ady.AutoSizeItems = true;
            this.ady.ExpandCollapseItem.Id = 0;
            this.ady.Images = this.adx;
            this.ady.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ady.ExpandCollapseItem,
            this.adz,
            this.aea,
            this.aeb,
            this.aec,
            this.aed,
            this.aef,
            this.aeg,
            this.aeh,
            this.aei,
            this.aej,
            this.aek,
            this.aeo,
            this.aep,
            this.aeq,
            this.aer,
            this.aes,
            this.aey,
            this.aez,
            this.afa,
            this.afb,
            this.afc,
            this.afi,
            this.afj,
            this.afk,
            this.afm,
            this.afn,
            this.afp,
            this.afq,
            this.afr,
            this.afs,
            this.aft,
            this.afv,
            this.afx,
            this.afy,
            this.agb,
            this.age,
            this.agf,
            this.agg,
            this.agh,
            this.agi,
            this.agk,
            this.agl,
            this.agm,
            this.agn,
            this.ago,
            this.agp,
            this.agq,
            this.agr,
            this.ags,
            this.agt,
            this.agu,
            this.agv,
            this.agw,
            this.agx,
            this.agy,
            this.ahb,
            this.ahc,
            this.ahd,
            this.ahe,
            this.ahf,
            this.ahg,
            this.ahh,
            this.ahl,
            this.ahm,
            this.ahn,
            this.aho,
            this.ahq,
            this.ahr,
            this.ahs,
            this.aht,
            this.ahw,
            this.ahx,
            this.ahy,
            this.ahz,
            this.aib,
            this.aic,
            this.aid,
            this.aie,
            this.aif,
            this.aig,
            this.aij,
            this.ail,
            this.aim,
            this.ain,
            this.aip,
            this.aiq,
            this.air,
            this.ais,
            this.ait,
            this.aiu,
            this.aiv,
            this.aiw,
            this.aiy,
            this.aiz,
            this.ajd,
            this.aje,
            this.ajf,
            this.ajg,
            this.ajh,
            this.aji,
            this.ajj,
            this.ajk,
            this.ajm,
            this.ajn,
            this.ajo,
            this.ajp,
            this.ajq,
            this.ajs,
            this.ajt,
            this.aju,
            this.ajv,
            this.ajw,
            this.ajx,
            this.ajy,
            this.ajz,
            this.akb,
            this.akc,
            this.akd,
            this.ake,
            this.akf,
            this.akg,
            this.aki,
            this.AL,
            this.FL,
            this.CL,
            this.UL,
            this.RL,
            this.VL,
            this.IL,
            this.QL,
            this.BL,
            this.PL,
            this.GL});
            this.ady.LargeImages = this.afe;
            resources.ApplyResources(this.ady, GDN.O(43718));
            this.ady.MaxItemId = 370;
            this.ady.Name = GDN.O(43718);
            this.ady.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.afd,
            this.ael,
            this.aff,
            this.agd,
            this.afg,
            this.afz,
            this.afh});

            ((DevExpress.XtraBars.BarItemLinkCollection)(this.ady.QuickToolbarItemLinks)).Add(this.aeg);
            ((DevExpress.XtraBars.BarItemLinkCollection)(this.ady.QuickToolbarItemLinks)).Add(this.ajn);
            this.ady.QuickToolbarItemLinks.Add(this.aef);
            this.ady.QuickToolbarItemLinks.Add(this.agf);
            this.ady.QuickToolbarItemLinks.Add(this.afi);
            this.ady.QuickToolbarItemLinks.Add(this.ago);
            this.ady.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.aee,
            this.ahp});
            this.ady.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ady.StatusBar = this.adw;
            this.ady.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Above;
            this.ady.Click += new System.EventHandler(this.DN);
            this.ady.MouseDown += new System.Windows.Forms.MouseEventHandler(this.XW_MouseDown);
            // 
            // aef
            // 
            resources.ApplyResources(this.aef, GDN.O(43747));
            this.aef.Id = 7;
            this.aef.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43768))));
            this.aef.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(43827))));
            this.aef.Name = GDN.O(43747);
            this.aef.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XN);
            // 
            // aeg
            // 
            resources.ApplyResources(this.aeg, GDN.O(43896));
            this.aeg.Id = 8;
            this.aeg.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(43919))));
            this.aeg.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(43980))));
            this.aeg.Name = GDN.O(43896);
            this.aeg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FN);
            // 
            // aeh
            // 
            resources.ApplyResources(this.aeh, GDN.O(44051));
            this.aeh.Id = 9;
            this.aeh.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(44068))));
            this.aeh.Name = GDN.O(44051);
            // 
            // aei
            // 
            resources.ApplyResources(this.aei, GDN.O(44143));
            this.aei.Id = 10;
            this.aei.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(44166))));
            this.aei.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(44227))));
            this.aei.Name = GDN.O(44143);
            this.aei.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BN);

            // 
            // aej
            // 
            resources.ApplyResources(this.aej, GDN.O(44298));
            this.aej.Id = 11;
            this.aej.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(44325))));
            this.aej.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(44390))));
            this.aej.Name = GDN.O(44298);
            this.aej.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GN);
            // 
            // aek
            // 
            resources.ApplyResources(this.aek, GDN.O(44465));
            this.aek.Id = 12;
            this.aek.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(44492))));
            this.aek.Name = GDN.O(44465);
            // 
            // aeo
            // 
            resources.ApplyResources(this.aeo, GDN.O(44577));
            this.aeo.Id = 14;
            this.aeo.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(44602))));
            this.aeo.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(44665))));
            this.aeo.Name = GDN.O(44577);
            this.aeo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WN);
            // 
            // aep
            // 
            resources.ApplyResources(this.aep, GDN.O(44738));
            this.aep.Id = 15;
            this.aep.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(44767))));
            this.aep.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(44834))));
            this.aep.Name = GDN.O(44738);
            this.aep.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IN);

            // 
            // aeq
            // 
            resources.ApplyResources(this.aeq, GDN.O(44911));
            this.aeq.Id = 16;
            this.aeq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(44926))));
            this.aeq.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(44979))));
            this.aeq.Name = GDN.O(44911);
            this.aeq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.JX);
            // 
            // aer
            // 
            resources.ApplyResources(this.aer, GDN.O(45042));
            this.aer.Id = 17;
            this.aer.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(45069))));
            this.aer.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(45134))));
            this.aer.Name = GDN.O(45042);
            this.aer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EX);
            // 
            // aes
            // 
            resources.ApplyResources(this.aes, GDN.O(45209));
            this.aes.Id = 18;
            this.aes.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(45234))));
            this.aes.Name = GDN.O(45209);
            // 
            // aey
            // 
            resources.ApplyResources(this.aey, GDN.O(45317));
            this.aey.Id = 20;
            this.aey.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(45348))));
            this.aey.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(45417))));
            this.aey.Name = GDN.O(45317);
            this.aey.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OX);
            // 
            // aez
            // 
            resources.ApplyResources(this.aez, GDN.O(45496));
            this.aez.Id = 21;
            this.aez.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(45523))));
            this.aez.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(45588))));
            this.aez.Name = GDN.O(45496);
            this.aez.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KX);
            // 
            // afa
            // 
            resources.ApplyResources(this.afa, GDN.O(45663));
            this.afa.Id = 22;
            this.afa.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(45690))));
            this.afa.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(45755))));
            this.afa.Name = GDN.O(45663);
            this.afa.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.YX);
            // 
            // afb
            // 
            resources.ApplyResources(this.afb, GDN.O(45830));
            this.afb.Id = 23;
            this.afb.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(45863))));
            this.afb.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(45934))));
            this.afb.Name = GDN.O(45830);
            this.afb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UxItem_ItemClick);
            // 
            // afc
            // 
            resources.ApplyResources(this.afc, GDN.O(46015));
            this.afc.Id = 24;
            this.afc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(46026))));
            this.afc.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(46075))));
            this.afc.Name = GDN.O(46015);
            this.afc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QxItem_ItemClick);
            //
            // afi
            // 
            resources.ApplyResources(this.afi, GDN.O(46134));
            this.afi.Id = 27;
            this.afi.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(46159))));
            this.afi.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(46222))));
            this.afi.Name = GDN.O(46134);
            this.afi.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EN);
            // 
            // afj
            // 
            resources.ApplyResources(this.afj, GDN.O(46295));
            this.afj.Id = 30;
            this.afj.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(46318))));
            this.afj.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(46379))));
            this.afj.Name = GDN.O(46295);
            this.afj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NN);

            // 
            // afm
            // 
            resources.ApplyResources(this.afm, GDN.O(46450));
            this.afm.Id = 34;
            this.afm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(46465))));
            this.afm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(46518))));
            this.afm.Name = GDN.O(46450);
            this.afm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AN);
            // 
            // afn
            // 
            resources.ApplyResources(this.afn, GDN.O(46581));
            this.afn.Id = 35;
            this.afn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(46606))));
            this.afn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(46669))));
            this.afn.Name = GDN.O(46581);
            this.afn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDetectedDevices_ItemClick);
            // 
            // afp
            // 
            resources.ApplyResources(this.afp, GDN.O(46742));
            this.afp.Enabled = false;
            this.afp.Id = 36;
            this.afp.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(46769))));
            this.afp.Name = GDN.O(46742);
            // 
            // afq
            // 
            resources.ApplyResources(this.afq, GDN.O(46854));
            this.afq.Id = 39;
            this.afq.ImageOptions.Image = global::A.OZ.books;
            this.afq.ImageOptions.LargeImage = global::A.OZ.books;
            this.afq.Name = GDN.O(46854);
            this.afq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.YN);
            // 
            // afr
            // 
            resources.ApplyResources(this.afr, GDN.O(46889));
            this.afr.Id = 40;
            this.afr.ImageOptions.Image = global::A.OZ.books;
            this.afr.ImageOptions.LargeImage = global::A.OZ.books;
            this.afr.Name = GDN.O(46889);
            this.afr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HN);
            // 
            // afs
            // 
            resources.ApplyResources(this.afs, GDN.O(46928));
            this.afs.Id = 43;
            this.afs.ImageOptions.Image = global::A.OZ.books;
            this.afs.ImageOptions.LargeImage = global::A.OZ.books;
            this.afs.Name = GDN.O(46928);
            this.afs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.KN);
            // 
            // aft
            // 
            resources.ApplyResources(this.aft, GDN.O(46959));
            this.aft.Id = 47;
            this.aft.ImageOptions.Image = global::A.OZ.nets_results;
            this.aft.ImageOptions.LargeImage = global::A.OZ.nets_results;
            this.aft.Name = GDN.O(46959);
            this.aft.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QX);
            // 
            // afv
            // 
            resources.ApplyResources(this.afv, GDN.O(46986));
            this.afv.Id = 71;
            this.afv.ImageOptions.Image = global::A.OZ.project_info;
            this.afv.ImageOptions.LargeImage = global::A.OZ.project_info;
            this.afv.Name = GDN.O(46986);
            this.afv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VN);
            // 
            // afx
            // 
            resources.ApplyResources(this.afx, GDN.O(47029));
            this.afx.Id = 72;
            this.afx.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(47056))));
            this.afx.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(47121))));
            this.afx.Name = GDN.O(47029);
            this.afx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UN);
            // 
            // afy
            // 
            resources.ApplyResources(this.afy, GDN.O(47196));
            this.afy.Id = 74;
            this.afy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(47225))));
            this.afy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(47292))));
            this.afy.Name = GDN.O(47196);
            this.afy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PN);
            // 
            // agb
            // 
            resources.ApplyResources(this.agb, GDN.O(47369));
            this.agb.Id = 76;
            this.agb.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(47398))));
            this.agb.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(47465))));
            this.agb.Name = GDN.O(47369);
            this.agb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CX);
            // 
            // age
            // 
            resources.ApplyResources(this.age, GDN.O(47542));
            this.age.Id = 77;
            this.age.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(47571))));
            this.age.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(47638))));
            this.age.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(47715))));
            this.age.Name = GDN.O(47542);
            this.age.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RN);
            // 
            // agf
            // 
            resources.ApplyResources(this.agf, GDN.O(47802));
            this.agf.Id = 78;
            this.agf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(47825))));
            this.agf.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(47886))));
            this.agf.Name = GDN.O(47802);
            this.agf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CN);
            // 
            // agh
            // 
            this.agh.Id = 263;
            this.agh.Name = GDN.O(47957);
            // 
            // agi
            // 
            this.agi.Id = 264;
            this.agi.Name = GDN.O(47984);
            // 
            // agk
            // 
            resources.ApplyResources(this.agk, GDN.O(48015));
            this.agk.Id = 141;
            this.agk.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(48048))));
            this.agk.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(48119))));
            this.agk.Name = GDN.O(48015);
            this.agk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IX);
            // 
            // agl
            // 
            resources.ApplyResources(this.agl, GDN.O(48200));
            this.agl.Id = 144;
            this.agl.ImageOptions.Image = global::A.OZ.books;
            this.agl.ImageOptions.LargeImage = global::A.OZ.books;
            this.agl.Name = GDN.O(48200);
            this.agl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.NX);
            // 
            // agm
            // 
            resources.ApplyResources(this.agm, GDN.O(48223));
            this.agm.Id = 146;
            this.agm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(48252))));
            this.agm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(48319))));
            this.agm.Name = GDN.O(48223);
            this.agm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WX);

            // 
            // agn
            // 
            resources.ApplyResources(this.agn, GDN.O(48396));
            this.agn.Id = 155;
            this.agn.Name = GDN.O(48396);
            // 
            // ago
            // 
            resources.ApplyResources(this.ago, GDN.O(48425));
            this.ago.Id = 157;
            this.ago.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(48446))));
            this.ago.Name = GDN.O(48425);
            // 
            // agp
            // 
            resources.ApplyResources(this.agp, GDN.O(48505));
            this.agp.Id = 160;
            this.agp.Name = GDN.O(48505);
            this.agp.Tag = GDN.O(458);
            // 
            // agq
            // 
            resources.ApplyResources(this.agq, GDN.O(48528));
            this.agq.Id = 161;
            this.agq.Name = GDN.O(48528);
            this.agq.Tag = GDN.O(5929);
            // 
            // agr
            // 
            resources.ApplyResources(this.agr, GDN.O(48551));
            this.agr.Id = 162;
            this.agr.Name = GDN.O(48551);
            this.agr.Tag = GDN.O(28907);
            // 
            // ags
            // 
            resources.ApplyResources(this.ags, GDN.O(48574));
            this.ags.Id = 163;
            this.ags.Name = GDN.O(48574);
            this.ags.Tag = GDN.O(5958);
            // 
            // agt
            // 
            resources.ApplyResources(this.agt, GDN.O(48597));
            this.agt.Id = 164;
            this.agt.Name = GDN.O(48597);
            this.agt.Tag = GDN.O(48620);
            // 
            // agu
            // 
            resources.ApplyResources(this.agu, GDN.O(48623));
            this.agu.Id = 165;
            this.agu.Name = GDN.O(48623);
            this.agu.Tag = GDN.O(2176);
            // 
            // agv
            // 
            resources.ApplyResources(this.agv, GDN.O(48646));
            this.agv.Id = 166;
            this.agv.Name = GDN.O(48646);
            this.agv.Tag = GDN.O(6019);
            // 
            // agw
            // 
            resources.ApplyResources(this.agw, GDN.O(48669));
            this.agw.Id = 167;
            this.agw.Name = GDN.O(48669);
            this.agw.Tag = GDN.O(6046);
            // 
            // agx
            // 
            resources.ApplyResources(this.agx, GDN.O(48692));
            this.agx.Id = 168;
            this.agx.Name = GDN.O(48692);
            this.agx.Tag = GDN.O(48715);
            // 
            // agy
            // 
            resources.ApplyResources(this.agy, GDN.O(48718));
            this.agy.Id = 169;
            this.agy.Name = GDN.O(48718);
            this.agy.Tag = GDN.O(48743);
            // 
            // ahb
            // 
            resources.ApplyResources(this.ahb, GDN.O(48746));
            this.ahb.Id = 172;
            this.ahb.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(48767))));
            this.ahb.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(48826))));
            this.ahb.Name = GDN.O(48746);
            this.ahb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UX);
            // 
            // ahd
            // 
            resources.ApplyResources(this.ahd, GDN.O(48895));
            this.ahd.Id = 174;
            this.ahd.ImageOptions.SvgImage = global::A.OZ.icona_GSA;
            this.ahd.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.ahd.Name = GDN.O(48895);
            this.ahd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SoilModule_ItemClick);

            // 
            // ahe
            // 
            resources.ApplyResources(this.ahe, GDN.O(48934));
            this.ahe.Enabled = false;
            this.ahe.Id = 175;
            this.ahe.ImageOptions.SvgImage = global::A.OZ.icona_GSAfd;
            this.ahe.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.ahe.Name = GDN.O(48934);
            this.ahe.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PreLoadedModule_ItemClick);
            // 
            // ahf
            // 
            resources.ApplyResources(this.ahf, GDN.O(48977));
            this.ahf.Id = 177;
            this.ahf.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49002))));
            this.ahf.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(49065))));
            this.ahf.Name = GDN.O(48977);
            this.ahf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HX);
            // 
            // ahg
            // 
            resources.ApplyResources(this.ahg, GDN.O(49138));
            this.ahg.Id = 178;
            this.ahg.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49163))));
            this.ahg.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(49226))));
            this.ahg.Name = GDN.O(49138);
            this.ahg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MX);
            // 
            // ahh
            // 
            resources.ApplyResources(this.ahh, GDN.O(49299));
            this.ahh.Id = 179;
            this.ahh.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49332))));
            this.ahh.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(49403))));
            this.ahh.Name = GDN.O(49299);
            this.ahh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelCommandA_ItemClick);
            // 
            // ahl
            // 
            resources.ApplyResources(this.ahl, GDN.O(49484));
            this.ahl.Id = 181;
            this.ahl.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49509))));
            this.ahl.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(49572))));
            this.ahl.Name = GDN.O(49484);
            this.ahl.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ModuleCommand_ItemClick);
            // 
            // ahm
            // 
            resources.ApplyResources(this.ahm, GDN.O(49645));
            this.ahm.Id = 182;
            this.ahm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49674))));
            this.ahm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(49741))));
            this.ahm.Name = GDN.O(49645);
            this.ahm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument1_ItemClick);
            // 
            // ahn
            // 
            resources.ApplyResources(this.ahn, GDN.O(49818));
            this.ahn.Id = 192;
            this.ahn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(49845))));
            this.ahn.ImageOptions.LargeImage = global::A.OZ.unlock_and_open;
            this.ahn.Name = GDN.O(49818);
            this.ahn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PanelCommandB_ItemClick);
            // 
            // aho
            // 
            resources.ApplyResources(this.aho, GDN.O(49910));
            this.aho.Id = 195;
            this.aho.Name = GDN.O(49910);
            // 
            // ahq
            // 
            resources.ApplyResources(this.ahq, GDN.O(49939));
            this.ahq.Enabled = false;
            this.ahq.Id = 214;
            this.ahq.ImageOptions.SvgImage = global::A.OZ.icona_XGSAfd;
            this.ahq.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.ahq.Name = GDN.O(49939);
            this.ahq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SedimentModule_ItemClick);
            // 
            // ahr
            // 
            resources.ApplyResources(this.ahr, GDN.O(49984));
            this.ahr.Id = 215;
            this.ahr.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(50011))));
            this.ahr.Name = GDN.O(49984);
            this.ahr.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectCommandA_ItemClick);
            // 
            // ahs
            // 
            resources.ApplyResources(this.ahs, GDN.O(50096));
            this.ahs.Id = 229;
            this.ahs.Name = GDN.O(50096);
            // 
            // aht
            // 
            resources.ApplyResources(this.aht, GDN.O(50143));
            this.aht.Id = 230;
            this.aht.Name = GDN.O(50143);
            // 
            // ahw
            // 
            resources.ApplyResources(this.ahw, GDN.O(50182));
            this.ahw.Id = 238;
            this.ahw.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(50207))));
            this.ahw.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(50270))));
            this.ahw.Name = GDN.O(50182);
            this.ahw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TX);
            // 
            // ahx
            // 
            resources.ApplyResources(this.ahx, GDN.O(50343));
            this.ahx.Id = 239;
            this.ahx.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(50368))));
            this.ahx.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(50431))));
            this.ahx.Name = GDN.O(50343);
            this.ahx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DX);
            // 
            // ahy
            // 
            resources.ApplyResources(this.ahy, GDN.O(50504));
            this.ahy.Id = 257;
            this.ahy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(50527))));
            this.ahy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(50588))));
            this.ahy.Name = GDN.O(50504);
            this.ahy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectCommandB_ItemClick);
            // 
            // ahz
            // 
            resources.ApplyResources(this.ahz, GDN.O(50659));
            this.ahz.Id = 261;
            this.ahz.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(50680))));
            this.ahz.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(50739))));
            this.ahz.Name = GDN.O(50659);
            this.ahz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ChangeDatabaseVersion_ItemClick);
            // 
            // aib
            // 
            resources.ApplyResources(this.aib, GDN.O(50808));
            this.aib.Id = 262;
            this.aib.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(50833))));
            this.aib.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(50896))));
            this.aib.Name = GDN.O(50808);
            this.aib.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LX);
            // 
            // aic
            // 
            resources.ApplyResources(this.aic, GDN.O(50969));
            this.aic.Id = 265;
            this.aic.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(51004))));
            this.aic.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(51077))));
            this.aic.Name = GDN.O(50969);
            this.aic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ON);
            // 
            // aid
            // 
            resources.ApplyResources(this.aid, GDN.O(51160));
            this.aid.Id = 266;
            this.aid.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(51189))));
            this.aid.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(51256))));
            this.aid.Name = GDN.O(51160);
            this.aid.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BX);
            // 
            // aie
            // 
            resources.ApplyResources(this.aie, GDN.O(51333));
            this.aie.Enabled = false;
            this.aie.Id = 267;
            this.aie.ImageOptions.SvgImage = global::A.OZ.icona_XGSAtd;
            this.aie.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.aie.Name = GDN.O(51333);
            this.aie.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SorptionModule_ItemClick);
            // 
            // aif
            // 
            resources.ApplyResources(this.aif, GDN.O(51378));
            this.aif.Id = 268;
            this.aif.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(51425))));
            this.aif.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(51510))));
            this.aif.Name = GDN.O(51378);
            this.aif.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZN);
            // 
            // aig
            // 
            resources.ApplyResources(this.aig, GDN.O(51605));
            this.aig.Id = 269;
            this.aig.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(51636))));
            this.aig.Name = GDN.O(51605);
            this.aig.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DF);
            // 
            // aij
            // 
            this.aij.Id = 274;
            this.aij.ImageOptions.ImageIndex = ((int)(resources.GetObject(GDN.O(51725))));
            this.aij.Name = GDN.O(51798);
            // 
            // ail
            // 
            resources.ApplyResources(this.ail, GDN.O(51823));
            this.ail.Id = 275;
            this.ail.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(51844))));
            this.ail.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(51903))));
            this.ail.Name = GDN.O(51823);
            this.ail.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AJ);
            // 
            // aim
            // 
            resources.ApplyResources(this.aim, GDN.O(51972));
            this.aim.Id = 277;
            this.aim.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(52007))));
            this.aim.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(52080))));
            this.aim.Name = GDN.O(51972);
            this.aim.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectUpdate_ItemClick);
            // 
            // ain
            // 
            resources.ApplyResources(this.ain, GDN.O(52163));
            this.ain.Id = 278;
            this.ain.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(52190))));
            this.ain.Name = GDN.O(52163);
            this.ain.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ImportFile_ItemClick);
            // 
            // aip
            // 
            resources.ApplyResources(this.aip, GDN.O(52275));
            this.aip.Id = 279;
            this.aip.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(52300))));
            this.aip.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(52363))));
            this.aip.Name = GDN.O(52275);
            this.aip.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QN);
            // 
            // aiq
            // 
            resources.ApplyResources(this.aiq, GDN.O(52436));
            this.aiq.Id = 304;
            this.aiq.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(52465))));
            this.aiq.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(52532))));
            this.aiq.Name = GDN.O(52436);
            this.aiq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument2_ItemClick);
            // 
            // air
            // 
            resources.ApplyResources(this.air, GDN.O(52609));
            this.air.Id = 305;
            this.air.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(52642))));
            this.air.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(52713))));
            this.air.Name = GDN.O(52609);
            this.air.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument3_ItemClick);
            // 
            // ais
            // 
            resources.ApplyResources(this.ais, GDN.O(52794));
            this.ais.Id = 306;
            this.ais.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(52829))));
            this.ais.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(52902))));
            this.ais.Name = GDN.O(52794);
            this.ais.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenDocument4_ItemClick);
            // 
            // ait
            // 
            resources.ApplyResources(this.ait, GDN.O(52985));
            this.ait.Id = 307;
            this.ait.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(53020))));
            this.ait.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(53093))));
            this.ait.Name = GDN.O(52985);
            this.ait.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ShowLimits_ItemClick);
            // 
            // aiv
            // 
            resources.ApplyResources(this.aiv, GDN.O(53176));
            this.aiv.Id = 311;
            this.aiv.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(53213))));
            this.aiv.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(53288))));
            this.aiv.Name = GDN.O(53176);
            this.aiv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VX);
            // 
            // aiw
            // 
            resources.ApplyResources(this.aiw, GDN.O(53373));
            this.aiw.Id = 313;
            this.aiw.Name = GDN.O(53373);
            // 
            // aiy
            // 
            resources.ApplyResources(this.aiy, GDN.O(53402));
            this.aiy.Id = 315;
            this.aiy.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(53429))));
            this.aiy.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(53494))));
            this.aiy.Name = GDN.O(53402);
            this.aiy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XJ);
            // 
            // aiz
            // 
            resources.ApplyResources(this.aiz, GDN.O(53569));
            this.aiz.Enabled = false;
            this.aiz.Id = 316;
            this.aiz.ImageOptions.SvgImage = global::A.OZ.icona_NETS;
            this.aiz.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.aiz.Name = GDN.O(53569);
            this.aiz.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PartialSatModule_ItemClick);
            // 
            // ajd
            // 
            resources.ApplyResources(this.ajd, GDN.O(53610));
            this.ajd.Id = 318;
            this.ajd.ImageOptions.Image = global::A.OZ.books;
            this.ajd.ImageOptions.LargeImage = global::A.OZ.books;
            this.ajd.Name = GDN.O(53610);
            this.ajd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.TN);
            // 
            // aje
            // 
            resources.ApplyResources(this.aje, GDN.O(53635));
            this.aje.Id = 319;
            this.aje.ImageOptions.Image = global::A.OZ.books;
            this.aje.ImageOptions.LargeImage = global::A.OZ.books;
            this.aje.Name = GDN.O(53635);
            this.aje.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.DN);
            // 
            // ajf
            // 
            resources.ApplyResources(this.ajf, GDN.O(53658));
            this.ajf.Id = 320;
            this.ajf.ImageOptions.Image = global::A.OZ.books;
            this.ajf.ImageOptions.LargeImage = global::A.OZ.books;
            this.ajf.Name = GDN.O(53658);
            this.ajf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.XX);
            // 
            // ajg
            // 
            resources.ApplyResources(this.ajg, GDN.O(53707));
            this.ajg.Id = 321;
            this.ajg.ImageOptions.Image = global::A.OZ.nets_results;
            this.ajg.ImageOptions.LargeImage = global::A.OZ.nets_results;
            this.ajg.Name = GDN.O(53707);
            this.ajg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.GX);
            // 
            // ajh
            // 
            resources.ApplyResources(this.ajh, GDN.O(53736));
            this.ajh.Enabled = false;
            this.ajh.Id = 322;
            this.ajh.ImageOptions.Image = global::A.OZ.calculate;
            this.ajh.ImageOptions.LargeImage = global::A.OZ.calculate;
            this.ajh.Name = GDN.O(53736);
            this.ajh.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FJ);
            // 
            // aji
            // 
            resources.ApplyResources(this.aji, GDN.O(53761));
            this.aji.Enabled = false;
            this.aji.Id = 323;
            this.aji.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(53790))));
            this.aji.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(53857))));
            this.aji.Name = GDN.O(53761);
            this.aji.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.JJ);
            // 
            // ajj
            // 
            resources.ApplyResources(this.ajj, GDN.O(53934));
            this.ajj.Id = 326;
            this.ajj.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(GDN.O(53959))));
            this.ajj.Name = GDN.O(53934);
            this.ajj.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CJ);
            // 
            // ajk
            // 
            resources.ApplyResources(this.ajk, GDN.O(54028));
            this.ajk.Id = 327;
            this.ajk.ImageOptions.SvgImage = ((DevExpress.Utils.Svg.SvgImage)(resources.GetObject(GDN.O(54053))));
            this.ajk.Name = GDN.O(54028);
            this.ajk.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.UJ);
            // 
            // ajm
            // 
            resources.ApplyResources(this.ajm, GDN.O(54122));
            this.ajm.Id = 330;
            this.ajm.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(54153))));
            this.ajm.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(54222))));
            this.ajm.Name = GDN.O(54122);
            this.ajm.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RJ);
            // 
            // ajn
            // 
            resources.ApplyResources(this.ajn, GDN.O(54301));
            this.ajn.Id = 331;
            this.ajn.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(54332))));
            this.ajn.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(54401))));
            this.ajn.Name = GDN.O(54301);
            this.ajn.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.JN);
            // 
            // ajo
            // 
            resources.ApplyResources(this.ajo, GDN.O(54480));
            this.ajo.Id = 332;
            this.ajo.ImageOptions.ImageIndex = ((int)(resources.GetObject(GDN.O(54511))));
            this.ajo.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(54590))));
            this.ajo.Name = GDN.O(54480);
            this.ajo.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.VJ);
            // 
            // ajp
            // 
            resources.ApplyResources(this.ajp, GDN.O(54679));
            this.ajp.Id = 333;
            this.ajp.ImageOptions.Image = global::A.OZ.corona_effect;
            this.ajp.ImageOptions.LargeImage = global::A.OZ.corona_effect;
            this.ajp.Name = GDN.O(54679);
            this.ajp.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.IJ);
            // 
            // ajs
            // 
            resources.ApplyResources(this.ajs, GDN.O(54710));
            this.ajs.Id = 337;
            this.ajs.ImageOptions.Image = global::A.OZ.xgl_icon3;
            this.ajs.ImageOptions.LargeImage = global::A.OZ.xgl32x32;
            this.ajs.Name = GDN.O(54710);
            this.ajs.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.BJ);
            // 
            // ajt
            // 
            resources.ApplyResources(this.ajt, GDN.O(54729));
            this.ajt.Id = 338;
            this.ajt.ImageOptions.Image = global::A.OZ.books;
            this.ajt.ImageOptions.LargeImage = global::A.OZ.books;
            this.ajt.Name = GDN.O(54729);
            this.ajt.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MN);
            // 
            // aju
            // 
            resources.ApplyResources(this.aju, GDN.O(54762));
            this.aju.Id = 339;
            this.aju.ImageOptions.Image = global::A.OZ.books;
            this.aju.ImageOptions.LargeImage = global::A.OZ.books;
            this.aju.Name = GDN.O(54762);
            this.aju.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FX);
            // 
            // ajv
            // 
            resources.ApplyResources(this.ajv, GDN.O(54811));
            this.ajv.Id = 340;
            this.ajv.ImageOptions.Image = global::A.OZ.fortescue32;
            this.ajv.ImageOptions.LargeImage = global::A.OZ.fortescue32;
            this.ajv.Name = GDN.O(54811);
            this.ajv.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PJ);
            // 
            // ajw
            // 
            resources.ApplyResources(this.ajw, GDN.O(54836));
            this.ajw.Id = 342;
            this.ajw.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(54859))));
            this.ajw.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(54920))));
            this.ajw.Name = GDN.O(54836);
            this.ajw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HelpFile_ItemClick);
            // 
            // ajx
            // 
            resources.ApplyResources(this.ajx, GDN.O(54991));
            this.ajx.Enabled = false;
            this.ajx.Id = 344;
            this.ajx.ImageOptions.SvgImage = global::A.OZ.icona_SHIELD;
            this.ajx.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.ajx.Name = GDN.O(54991);
            this.ajx.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AemModule_ItemClick);
            // 
            // ajy
            // 
            resources.ApplyResources(this.ajy, GDN.O(55036));
            this.ajy.Id = 346;
            this.ajy.ImageOptions.ImageIndex = ((int)(resources.GetObject(GDN.O(55063))));
            this.ajy.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(55138))));
            this.ajy.Name = GDN.O(55036);
            this.ajy.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.SX);
            // 
            // ajz
            // 
            resources.ApplyResources(this.ajz, GDN.O(55223));
            this.ajz.Id = 347;
            this.ajz.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(55246))));
            this.ajz.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(55307))));
            this.ajz.Name = GDN.O(55223);
            // 
            // akb
            // 
            resources.ApplyResources(this.akb, GDN.O(55378));
            this.akb.Id = 348;
            this.akb.ImageOptions.Image = global::A.OZ.Debug_32;
            this.akb.ImageOptions.LargeImage = global::A.OZ.Debug_32;
            this.akb.Name = GDN.O(55378);
            this.akb.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.RX);
            // 
            // akc
            // 
            resources.ApplyResources(this.akc, GDN.O(55395));
            this.akc.Id = 349;
            this.akc.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(55430))));
            this.akc.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(55503))));
            this.akc.Name = GDN.O(55395);
            this.akc.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectOpenFile_ItemClick);
            // 
            // akd
            // 
            resources.ApplyResources(this.akd, GDN.O(55586));
            this.akd.Id = 350;
            this.akd.ImageOptions.Image = global::A.OZ.books;
            this.akd.ImageOptions.LargeImage = global::A.OZ.books;
            this.akd.Name = GDN.O(55586);
            this.akd.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AX);
            // 
            // ake
            // 
            resources.ApplyResources(this.ake, GDN.O(55603));
            this.ake.Id = 352;
            this.ake.ImageOptions.Image = global::A.OZ.books_newTL;
            this.ake.ImageOptions.LargeImage = global::A.OZ.books_newTL;
            this.ake.Name = GDN.O(55603);
            this.ake.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.ake.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectSaveAs_ItemClick);
            // 
            // akf
            // 
            resources.ApplyResources(this.akf, GDN.O(55626));
            this.akf.Enabled = false;
            this.akf.Id = 353;
            this.akf.ImageOptions.SvgImage = global::A.OZ.icona_SHIELDa;
            this.akf.ImageOptions.SvgImageColorizationMode = DevExpress.Utils.SvgImageColorizationMode.Full;
            this.akf.Name = GDN.O(55626);
            this.akf.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AemMultiLayerModule_ItemClick);
            // 
            // akg
            // 
            resources.ApplyResources(this.akg, GDN.O(55675));
            this.akg.Id = 354;
            this.akg.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(55706))));
            this.akg.ImageOptions.LargeImage = global::A.OZ.Distribution32_EMAgnF_trasp;
            this.akg.Name = GDN.O(55675);
            this.akg.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ZX);
            // 
            // aki
            // 
            resources.ApplyResources(this.aki, GDN.O(55775));
            this.aki.Id = 355;
            this.aki.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(55802))));
            this.aki.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(55867))));
            this.aki.Name = GDN.O(55775);
            this.aki.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PX);

            // 
            // AL
            // 
            resources.ApplyResources(this.AL, GDN.O(55942));
            this.AL.Id = 356;
            this.AL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(55965))));
            this.AL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56026))));
            this.AL.Name = GDN.O(55942);
            this.AL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.QJ); 
            // 
            // FL
            // 
            resources.ApplyResources(this.FL, GDN.O(56097));
            this.FL.Id = 357;
            this.FL.ImageOptions.Image = global::A.OZ.books;
            this.FL.ImageOptions.LargeImage = global::A.OZ.books;
            this.FL.Name = GDN.O(56097);
            this.FL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.AboutItem_ItemClick);

            // 
            // CL
            // 
            resources.ApplyResources(this.CL, GDN.O(56126));
            this.CL.Id = 358;
            this.CL.Name = GDN.O(56126);
            this.CL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.OpenLoads_ItemClick);
            // 
            // UL
            // 
            resources.ApplyResources(this.UL, GDN.O(56155));
            this.UL.Id = 360;
            this.UL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(56190))));
            this.UL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56263))));
            this.UL.Name = GDN.O(56155);
            this.UL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.Propriedades_ItemClick);
            // 
            // RL
            // 
            resources.ApplyResources(this.RL, GDN.O(56346));
            this.RL.Id = 361;
            this.RL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(56369))));
            this.RL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56430))));
            this.RL.Name = GDN.O(56346);
            this.RL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.FormView_ItemClick);
            // 
            // VL
            // 
            resources.ApplyResources(this.VL, GDN.O(56501));
            this.VL.Id = 362;
            this.VL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(56524))));
            this.VL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56585))));
            this.VL.Name = GDN.O(56501);
            this.VL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectSaveCompiled_ItemClick);
            // 
            // IL
            // 
            resources.ApplyResources(this.IL, GDN.O(56656));
            this.IL.Id = 363;
            this.IL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56685))));
            this.IL.Name = GDN.O(56656);
            this.IL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.ProjectDeliver_ItemClick);
            // 
            // QL
            // 
            resources.ApplyResources(this.QL, GDN.O(56762));
            this.QL.Id = 364;
            this.QL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56783))));
            this.QL.Name = GDN.O(56762);
            this.QL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.PersonalizationBtn_ItemClick);
            // 
            // BL
            // 
            resources.ApplyResources(this.BL, GDN.O(56852));
            this.BL.Id = 365;
            this.BL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(56877))));
            this.BL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(56940))));
            this.BL.Name = GDN.O(56852);
            this.BL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.LJ);
            // 
            // PL
            // 
            resources.ApplyResources(this.PL, GDN.O(57013));
            this.PL.Id = 366;
            this.PL.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(57038))));
            this.PL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(57101))));
            this.PL.Name = GDN.O(57013);
            this.PL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.EJ);
            // 
            // GL
            // 
            resources.ApplyResources(this.GL, GDN.O(57174));
            this.GL.Id = 369;
            this.GL.ImageOptions.LargeImage = ((System.Drawing.Image)(resources.GetObject(GDN.O(57193))));
            this.GL.Name = GDN.O(57174);
            this.GL.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.MenuTerm_ItemClick);
            // 
            // afe
            // 
            this.afe.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GDN.O(57260))));
            this.afe.TransparentColor = System.Drawing.Color.White;
            this.afe.Images.SetKeyName(0, GDN.O(57313));
            this.afe.Images.SetKeyName(1, GDN.O(57348));
            this.afe.Images.SetKeyName(2, GDN.O(57377));
            this.afe.Images.SetKeyName(3, GDN.O(57400));
            this.afe.Images.SetKeyName(4, GDN.O(57417));
            this.afe.Images.SetKeyName(5, GDN.O(57448));
            this.afe.Images.SetKeyName(6, GDN.O(57479));
            this.afe.Images.SetKeyName(7, GDN.O(57518));
            this.afe.Images.SetKeyName(8, GDN.O(57535));
            this.afe.Images.SetKeyName(9, GDN.O(41763));
            this.afe.Images.SetKeyName(10, GDN.O(57560));
            this.afe.Images.SetKeyName(11, GDN.O(57613));
            this.afe.Images.SetKeyName(12, GDN.O(57674));
            this.afe.Images.SetKeyName(13, GDN.O(57715));
            this.afe.Images.SetKeyName(14, GDN.O(57744));
            this.afe.Images.SetKeyName(15, GDN.O(41629));
            this.afe.Images.SetKeyName(16, GDN.O(57777));
            this.afe.Images.SetKeyName(17, GDN.O(57814));
            this.afe.Images.SetKeyName(18, GDN.O(57841));
            this.afe.Images.SetKeyName(19, GDN.O(41464));
            this.afe.Images.SetKeyName(20, GDN.O(41435));
            this.afe.Images.SetKeyName(21, GDN.O(41406));
            this.afe.Images.SetKeyName(22, GDN.O(57920));
            this.afe.Images.SetKeyName(23, GDN.O(57953));
            this.afe.Images.SetKeyName(24, GDN.O(57996));
            this.afe.Images.SetKeyName(25, GDN.O(58035));
            this.afe.Images.SetKeyName(26, GDN.O(58064));
            this.afe.Images.SetKeyName(27, GDN.O(58099));
            this.afe.Images.SetKeyName(28, GDN.O(41548));
            this.afe.Images.SetKeyName(29, GDN.O(41596));
            this.afe.Images.SetKeyName(30, GDN.O(58142));
            this.afe.Images.SetKeyName(31, GDN.O(58185));
            this.afe.Images.SetKeyName(32, GDN.O(58214));
            this.afe.Images.SetKeyName(33, GDN.O(58247));
            this.afe.Images.SetKeyName(34, GDN.O(41876));
            this.afe.Images.SetKeyName(35, GDN.O(58266));
            this.afe.Images.SetKeyName(36, GDN.O(58299));
            this.afe.Images.SetKeyName(37, GDN.O(58328));
            this.afe.Images.SetKeyName(38, GDN.O(58357));
            this.afe.Images.SetKeyName(39, GDN.O(58386));
            this.afe.Images.SetKeyName(40, GDN.O(58419));
            this.afe.Images.SetKeyName(41, GDN.O(58454));
            this.afe.Images.SetKeyName(42, GDN.O(58483));
            this.afe.Images.SetKeyName(43, GDN.O(58522));
            this.afe.Images.SetKeyName(44, GDN.O(58559));
            this.afe.Images.SetKeyName(45, GDN.O(58594));
            this.afe.Images.SetKeyName(46, GDN.O(58613));
            this.afe.Images.SetKeyName(47, GDN.O(58638));
            this.afe.Images.SetKeyName(48, GDN.O(58669));
            this.afe.Images.SetKeyName(49, GDN.O(58696));
            this.afe.Images.SetKeyName(50, GDN.O(41969));
            this.afe.Images.SetKeyName(51, GDN.O(58721));
            this.afe.Images.SetKeyName(52, GDN.O(58756));
            this.afe.Images.SetKeyName(53, GDN.O(58783));
            this.afe.Images.SetKeyName(54, GDN.O(58824));
            this.afe.Images.SetKeyName(55, GDN.O(42151));
            this.afe.Images.SetKeyName(56, GDN.O(58865));
            this.afe.Images.SetKeyName(57, GDN.O(58898));
            this.afe.Images.SetKeyName(58, GDN.O(42178));
            this.afe.Images.SetKeyName(59, GDN.O(58927));
            this.afe.Images.SetKeyName(60, GDN.O(42199));
            this.afe.Images.SetKeyName(61, GDN.O(42226));
            this.afe.Images.SetKeyName(62, GDN.O(58952));
            this.afe.Images.SetKeyName(63, GDN.O(58985));
            this.afe.Images.SetKeyName(64, GDN.O(59024));
            this.afe.Images.SetKeyName(65, GDN.O(59067));

            resources.ApplyResources(this.afd, GDN.O(59092));
            this.afd.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.aem,
            this.aja,
            this.aih});
            this.afd.Name = GDN.O(59092);
            resources.ApplyResources(this.aem, GDN.O(59107));
            this.aem.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lth = this.aem.ItemLinks.Add(this.ahl);
            DevExpress.XtraBars.BarItemLink bl_ltj = this.aem.ItemLinks.Add(this.aef);
            DevExpress.XtraBars.BarItemLink bl_ltk = this.aem.ItemLinks.Add(this.aeg);
            this.aem.ItemLinks.Add(this.afi);
            DevExpress.XtraBars.BarItemLink bl_ltn = this.aem.ItemLinks.Add(this.agf);
            this.aem.ItemLinks.Add(this.afx);
            DevExpress.XtraBars.BarItemLink bl_ltp = this.aem.ItemLinks.Add(this.age, true);
            this.aem.ItemLinks.Add(this.ahn);
            DevExpress.XtraBars.BarItemLink bl_lts = this.aem.ItemLinks.Add(this.aim);
            DevExpress.XtraBars.BarItemLink bl_ltu = this.aem.ItemLinks.Add(this.afj, true);
            this.aem.Name = GDN.O(59107);
            resources.ApplyResources(this.aja, GDN.O(59122));
            this.aja.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.aja.ItemLinks.Add(this.aiy);
            DevExpress.XtraBars.BarItemLink bl_ltx = this.aja.ItemLinks.Add(this.ajh);
            DevExpress.XtraBars.BarItemLink bl_ltz = this.aja.ItemLinks.Add(this.aji);
            this.aja.Name = GDN.O(59122);
            resources.ApplyResources(this.aih, GDN.O(59139));
            DevExpress.XtraBars.BarItemLink bl_luh = this.aih.ItemLinks.Add(this.ahr);
            this.aih.ItemLinks.Add(this.aig);
            DevExpress.XtraBars.BarItemLink bl_lui = this.aih.ItemLinks.Add(this.VL);
            DevExpress.XtraBars.BarItemLink bl_luk = this.aih.ItemLinks.Add(this.ain);
            this.aih.ItemLinks.Add(this.RL);
            DevExpress.XtraBars.BarItemLink bl_lum = this.aih.ItemLinks.Add(this.QL);
            this.aih.ItemLinks.Add(this.ajw);
            this.aih.Name = GDN.O(59139);
            this.aih.Visible = false;
            resources.ApplyResources(this.ael, GDN.O(59164));
            this.ael.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.aha,
            this.afw,
            this.aia,
            this.aen,
            this.aet,
            this.aka,
            this.aeu,
            this.aev,
            this.agj});
            this.ael.Name = GDN.O(59164);
            resources.ApplyResources(this.aha, GDN.O(59185));
            this.aha.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_luv = this.aha.ItemLinks.Add(this.ahd);
            DevExpress.XtraBars.BarItemLink bl_luz = this.aha.ItemLinks.Add(this.ahe);
            DevExpress.XtraBars.BarItemLink bl_lub = this.aha.ItemLinks.Add(this.ahq);
            this.aha.ItemLinks.Add(this.aie);
            DevExpress.XtraBars.BarItemLink bl_luf = this.aha.ItemLinks.Add(this.aiz);
            this.aha.ItemLinks.Add(this.ajx);
            this.aha.ItemLinks.Add(this.akf);
            this.aha.Name = GDN.O(59185);
            resources.ApplyResources(this.afw, GDN.O(59204));
            this.afw.AllowTextClipping = false;
            this.afw.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lum2 = this.afw.ItemLinks.Add(this.afv);
            DevExpress.XtraBars.BarItemLink bl_luo = this.afw.ItemLinks.Add(this.aei);
            this.afw.Name = GDN.O(59204);
            resources.ApplyResources(this.aia, GDN.O(59225));
            this.aia.AllowTextClipping = false;
            this.aia.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lur = this.aia.ItemLinks.Add(this.aeq);
            DevExpress.XtraBars.BarItemLink bl_lus = this.aia.ItemLinks.Add(this.aib);
            this.aia.Name = GDN.O(59225);
            resources.ApplyResources(this.aen, GDN.O(59248));
            this.aen.AllowTextClipping = false;
            this.aen.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_luz2 = this.aen.ItemLinks.Add(this.aej);
            this.aen.ItemLinks.Add(this.aif);
            this.aen.ItemLinks.Add(this.aic);
            this.aen.Name = GDN.O(59248);
            resources.ApplyResources(this.aet, GDN.O(59263));
            this.aet.AllowTextClipping = false;
            this.aet.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lwe = this.aet.ItemLinks.Add(this.aep);
            DevExpress.XtraBars.BarItemLink bl_lwg = this.aet.ItemLinks.Add(this.aip);
            DevExpress.XtraBars.BarItemLink bl_lwi = this.aet.ItemLinks.Add(this.aeo);
            DevExpress.XtraBars.BarItemLink bl_lwk = this.aet.ItemLinks.Add(this.ajo);
            this.aet.Name = GDN.O(59263);
            resources.ApplyResources(this.aka, GDN.O(59282));
            this.aka.ItemLinks.Add(this.ajs);
            this.aka.Name = GDN.O(59282);
            this.aka.Visible = false;
            resources.ApplyResources(this.aeu, GDN.O(59295));
            this.aeu.AllowTextClipping = false;
            this.aeu.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.aeu.ItemLinks.Add(this.aer);
            this.aeu.ItemLinks.Add(this.ahh);
            this.aeu.Name = GDN.O(59295);
            resources.ApplyResources(this.aev, GDN.O(59314));
            this.aev.AllowTextClipping = false;
            this.aev.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lxd = this.aev.ItemLinks.Add(this.akb);
            DevExpress.XtraBars.BarItemLink bl_lxf = this.aev.ItemLinks.Add(this.ahb);
            DevExpress.XtraBars.BarItemLink bl_lxh2 = this.aev.ItemLinks.Add(this.aiv);
            this.aev.Name = GDN.O(59314);
            this.aev.State = DevExpress.XtraBars.Ribbon.RibbonPageGroupState.Collapsed;
            resources.ApplyResources(this.agj, GDN.O(59339));
            this.agj.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lxn2 = this.agj.ItemLinks.Add(this.agm);
            DevExpress.XtraBars.BarItemLink bl_lxp2 = this.agj.ItemLinks.Add(this.agk);
            this.agj.ItemLinks.Add(this.ahy);
            DevExpress.XtraBars.BarItemLink bl_lxr = this.agj.ItemLinks.Add(this.ajp);
            DevExpress.XtraBars.BarItemLink bl_lxs = this.agj.ItemLinks.Add(this.ajv);
            DevExpress.XtraBars.BarItemLink bl_lxu = this.agj.ItemLinks.Add(this.AL);
            this.agj.Name = GDN.O(59339);
            resources.ApplyResources(this.aff, GDN.O(59356));
            this.aff.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.aew,
            this.agc,
            this.ahi,
            this.ahv,
            this.akh});
            this.aff.Name = GDN.O(59356);
            this.aff.Visible = false;
            resources.ApplyResources(this.aew, GDN.O(59379));
            this.aew.AllowTextClipping = false;
            this.aew.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.aew.ItemLinks.Add(this.ajg);
            DevExpress.XtraBars.BarItemLink bl_lyf = this.aew.ItemLinks.Add(this.aft);
            DevExpress.XtraBars.BarItemLink bl_lyh = this.aew.ItemLinks.Add(this.aid);
            this.aew.ItemLinks.Add(this.aki);
            DevExpress.XtraBars.BarItemLink bl_lyk = this.aew.ItemLinks.Add(this.aey, true);
            this.aew.ItemLinks.Add(this.ajy);
            this.aew.Name = GDN.O(59379);
            resources.ApplyResources(this.agc, GDN.O(59402));
            this.agc.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lyo = this.agc.ItemLinks.Add(this.aez);
            DevExpress.XtraBars.BarItemLink bl_lyp = this.agc.ItemLinks.Add(this.afa);
            this.agc.Name = GDN.O(59402);
            resources.ApplyResources(this.ahi, GDN.O(59437));
            this.ahi.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lyw = this.ahi.ItemLinks.Add(this.ahf);
            DevExpress.XtraBars.BarItemLink bl_lyy = this.ahi.ItemLinks.Add(this.ahg);
            this.ahi.Name = GDN.O(59437);
            resources.ApplyResources(this.ahv, GDN.O(59470));
            this.ahv.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_lzc = this.ahv.ItemLinks.Add(this.ahw);
            DevExpress.XtraBars.BarItemLink bl_lze = this.ahv.ItemLinks.Add(this.ahx);
            this.ahv.Name = GDN.O(59470);
            resources.ApplyResources(this.akh, GDN.O(59503));
            this.akh.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.akh.ItemLinks.Add(this.akg, true);
            this.akh.Name = GDN.O(59503);
            resources.ApplyResources(this.agd, GDN.O(59550));
            this.agd.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.afu,
            this.aex});
            this.agd.Name = GDN.O(59550);
            resources.ApplyResources(this.afu, GDN.O(59571));
            this.afu.AllowTextClipping = false;
            this.afu.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.afu.ItemLinks.Add(this.ahz, true);
            this.afu.Name = GDN.O(59571);
            resources.ApplyResources(this.aex, GDN.O(59606));
            this.aex.AllowTextClipping = false;
            this.aex.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.aex.ItemLinks.Add(this.afb);
            DevExpress.XtraBars.BarItemLink bl_mab = this.aex.ItemLinks.Add(this.afc);
            this.aex.Name = GDN.O(59606);
            resources.ApplyResources(this.afg, GDN.O(59641));
            this.afg.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.afl,
            this.ajl});
            this.afg.Name = GDN.O(59641);
            this.afg.Visible = false;
            resources.ApplyResources(this.afl, GDN.O(59666));
            this.afl.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            this.afl.ItemLinks.Add(this.ake);
            DevExpress.XtraBars.BarItemLink bl_mal = this.afl.ItemLinks.Add(this.afs, true);
            DevExpress.XtraBars.BarItemLink bl_man = this.afl.ItemLinks.Add(this.afq);
            DevExpress.XtraBars.BarItemLink bl_map = this.afl.ItemLinks.Add(this.afr);
            DevExpress.XtraBars.BarItemLink bl_maq = this.afl.ItemLinks.Add(this.agl);
            DevExpress.XtraBars.BarItemLink bl_mas = this.afl.ItemLinks.Add(this.ajt);
            DevExpress.XtraBars.BarItemLink bl_mau = this.afl.ItemLinks.Add(this.ajd);
            DevExpress.XtraBars.BarItemLink bl_mav = this.afl.ItemLinks.Add(this.aje);
            DevExpress.XtraBars.BarItemLink bl_max = this.afl.ItemLinks.Add(this.akd);
            DevExpress.XtraBars.BarItemLink bl_maz = this.afl.ItemLinks.Add(this.FL);
            DevExpress.XtraBars.BarItemLink bl_mbb = this.afl.ItemLinks.Add(this.ajf);
            DevExpress.XtraBars.BarItemLink bl_mbd = this.afl.ItemLinks.Add(this.aju);
            this.afl.Name = GDN.O(59666);
            resources.ApplyResources(this.ajl, GDN.O(59687));
            DevExpress.XtraBars.BarItemLink bl_mbh = this.ajl.ItemLinks.Add(this.BL);
            DevExpress.XtraBars.BarItemLink bl_mbj = this.ajl.ItemLinks.Add(this.PL);
            DevExpress.XtraBars.BarItemLink bl_mbl = this.ajl.ItemLinks.Add(this.ajj);
            this.ajl.ItemLinks.Add(this.ajk);
            this.ajl.Name = GDN.O(59687);
            resources.ApplyResources(this.afz, GDN.O(59712));
            this.afz.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.aga});
            this.afz.Name = GDN.O(59712);
            resources.ApplyResources(this.aga, GDN.O(59731));
            this.aga.AllowTextClipping = false;
            this.aga.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_mat = this.aga.ItemLinks.Add(this.afy);
            DevExpress.XtraBars.BarItemLink bl_mav2 = this.aga.ItemLinks.Add(this.agb, true);
            this.aga.Name = GDN.O(59731);
            resources.ApplyResources(this.afh, GDN.O(59758));
            this.afh.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.afo});
            this.afh.Name = GDN.O(59758);
            resources.ApplyResources(this.afo, GDN.O(59773));
            this.afo.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_mce = this.afo.ItemLinks.Add(this.afm);
            this.afo.ItemLinks.Add(this.ail);
            DevExpress.XtraBars.BarItemLink bl_mcf = this.afo.ItemLinks.Add(this.afn);
            this.afo.ItemLinks.Add(this.ahm);
            DevExpress.XtraBars.BarItemLink bl_mci = this.afo.ItemLinks.Add(this.aiq);
            DevExpress.XtraBars.BarItemLink bl_mck = this.afo.ItemLinks.Add(this.air);
            DevExpress.XtraBars.BarItemLink bl_mcm = this.afo.ItemLinks.Add(this.ais);
            DevExpress.XtraBars.BarItemLink bl_mcn = this.afo.ItemLinks.Add(this.ait);
            DevExpress.XtraBars.BarItemLink bl_mco = this.afo.ItemLinks.Add(this.ajm);
            this.afo.ItemLinks.Add(this.akc);
            this.afo.ItemLinks.Add(this.UL);
            DevExpress.XtraBars.BarItemLink bl_mcr = this.afo.ItemLinks.Add(this.GL);
            DevExpress.XtraBars.BarItemLink bl_mct = this.afo.ItemLinks.Add(this.IL);
            this.afo.Name = GDN.O(59773);

            // 
            // ahp
            // 
            resources.ApplyResources(this.ahp, GDN.O(59788));
            this.ahp.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject(GDN.O(59849)))))});
            this.ahp.Name = GDN.O(59788);
            // 
            // ajb
            // 
            this.ajb.Name = GDN.O(59926);
            this.ajb.Ribbon = this.ady;
            // 
            // ahj
            // 
            this.ahj.CaptionButtonVisible = DevExpress.Utils.DefaultBoolean.False;
            DevExpress.XtraBars.BarItemLink bl_mec = this.ahj.ItemLinks.Add(this.aez);
            this.ahj.ItemLinks.Add(this.afa);
            this.ahj.Name = GDN.O(59959);
            resources.ApplyResources(this.ahj, GDN.O(59959));

            ///* DOCUMENTMANAGER*/
            this.akj.MdiParent = this;
            this.akj.MenuManager = this.ady;
            this.akj.ShowThumbnailsInTaskBar = DevExpress.Utils.DefaultBoolean.False;
            this.akj.View = this.ahk;
            this.akj.ViewCollection.AddRange(new DevExpress.XtraBars.Docking2010.Views.BaseView[] {
            this.ahk});
            this.ahk.FloatingDocumentContainer = DevExpress.XtraBars.Docking2010.Views.FloatingDocumentContainer.DocumentsHost;
            // 
            // ahu
            // 
            resources.ApplyResources(this.ahu, GDN.O(59992));
            this.ahu.Id = 217;
            this.ahu.Name = GDN.O(59992);
            // 
            // aii
            // 
            resources.ApplyResources(this.aii, GDN.O(60023));
            this.aii.Id = 150;
            this.aii.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(60052))));
            this.aii.Name = GDN.O(60023);


            // 
            // aik
            // 
            this.aik.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(GDN.O(60139))));
            this.aik.TransparentColor = System.Drawing.Color.White;
            this.aik.Images.SetKeyName(0, GDN.O(41998));
            this.aik.Images.SetKeyName(1, GDN.O(42025));
            this.aik.Images.SetKeyName(2, GDN.O(42056));
            this.aik.Images.SetKeyName(3, GDN.O(42089));
            // 
            // aio
            // 
            resources.ApplyResources(this.aio, GDN.O(60184));
            this.aio.Enabled = false;
            this.aio.Id = 174;
            this.aio.ImageOptions.LargeImageIndex = ((int)(resources.GetObject(GDN.O(60211))));
            this.aio.Name = GDN.O(60184);
            // 
            // aix
            // 
            resources.ApplyResources(this.aix, GDN.O(60296));
            this.aix.Id = 311;
            this.aix.ImageOptions.Image = ((System.Drawing.Image)(resources.GetObject(GDN.O(60325))));
            this.aix.ImageOptions.LargeImage = global::A.OZ.Debug_32;
            this.aix.Name = GDN.O(60296);

        //// 
        //// ajc
        //// 
        this.ajc.Name = GDN.O(60392);
        this.ajc.Ribbon = this.ady;


        // 
        // NL
        //
        this.NL.Id = 333;
        this.NL.ImageOptions.Image = global::A.OZ.corona_effect;
        this.NL.ImageOptions.LargeImage = global::A.OZ.corona_effect;
        this.NL.Name = GDN.O(60425);


        // 
        // XL
        //
        this.XL.Id = 333;
        this.XL.ImageOptions.Image = global::A.OZ.corona_effect;
        this.XL.ImageOptions.LargeImage = global::A.OZ.corona_effect;
        this.XL.Name = GDN.O(60454);



        // 
        // JL
        //
        resources.ApplyResources(this.JL, GDN.O(60483));
        this.JL.Id = 350;
        this.JL.ImageOptions.Image = global::A.OZ.books;
        this.JL.ImageOptions.LargeImage = global::A.OZ.books;
        this.JL.Name = GDN.O(60483);

        // 
        // EL
        //
        resources.ApplyResources(this.EL, GDN.O(60512));
        this.EL.Id = 350;
        this.EL.ImageOptions.Image = global::A.OZ.books;
        this.EL.ImageOptions.LargeImage = global::A.OZ.books;
        this.EL.Name = GDN.O(60512);

            // 
            // MainWindow
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, GDN.O(60541));
            this.Controls.Add(this.adw);
            this.Controls.Add(this.ady);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject(GDN.O(60552))));
            this.IsMdiContainer = true;
            this.KeyPreview = true;
            this.Name = GDN.O(60603);
            this.abr.SetToolTip(this, resources.GetString(GDN.O(60620)));
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormPower_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.AN);

            this.Load += new System.EventHandler(this.OnFormLoad);

            this.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.XW_PreviewKeyDown);

            ((System.ComponentModel.ISupportInitialize)(this.acg)).EndInit();
            this.acg.ResumeLayout(false);
            this.acg.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.acj)).EndInit();
            this.acj.ResumeLayout(false);
            this.acj.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.act)).EndInit();
            this.act.ResumeLayout(false);
            this.act.PerformLayout();

            ((System.ComponentModel.ISupportInitialize)(this.ajr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.aee)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ady)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajb)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.akj)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ahk)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ajc)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
