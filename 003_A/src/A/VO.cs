/*
 * Fills the report's labels at run time: after the base class handles the parameter, O hides the
 * zj band, sets the title, its bookmark and the captions from looked-up text, and passes any
 * exception's message to VL.NN.
 */
using System;

using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;

namespace A
{
    public partial class VO : QZ
    {
        #region Construtores


        public VO()
        {
            InitializeComponent();
        }//fim contrutor padrão

        public VO(IApplication parametro):base(parametro)
        {
            InitializeComponent();
        }//fim construtor(parametro)

        #endregion

        #region Métodos
        public override void O(object parametro)
        {
            base.O(parametro);

           

            try
            {
                
                    // corpo de painel de cabeçalho de reports
                    zj.Visible = false;

                    // título
                    lbXbc.Text = yt.O.O(GDN.O(8380));
                    // The bookmark reuses the title text, so the document map entry matches the
                    // heading.
                    lbXbc.Bookmark = yt.O.O(GDN.O(8380));

                    lbDataHoraRotulo.Text =yt.O.O(GDN.O(8431));
                    lbDataHora.Text =yt.O.O(GDN.O(8454));
                    lbArquivo.Text = yt.O.O(GDN.O(8497));
                    lbNomeArquivo.Text = yt.VN.ToString(GDN.O(4300));
            }
            catch (Exception ex)
            {
                // Nothing is rethrown; labels set before the failure keep their new text and the
                // rest keep designer defaults.
                VL.NN(GDN.O(8534) + ex.Message);
            }


           
        }
        #endregion


    }//fim classe
}//fim namespace
