/*
 * Shows a dialog where conductor tags can be picked from those already stored and appended,
 * comma-separated, to an editable tag-parameter text. The constructor loads the distinct tags into
 * the checked combo box and seeds the text box from the caller's string. The add button joins the
 * checked tags onto the text and refills the combo from the stored list. OK copies the text into
 * msChainTagsParams, raises msSaveTags, then closes.
 */
using DevExpress.XtraEditors;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VeldaVik;
using XGSLabData.db;

namespace XGSLab.WindowsForms
{
    public partial class ConductorFormTags : BaseForm
    {
        public event EventHandler msSaveTags;
        private string msChainTagsParamsValue;
        private List<string> mlConductorsTags = new List<string>();

        #region Constructor
        public ConductorFormTags()
        {
            mlConductorsTags = new List<string>();
        }

        /// <summary>
        /// The Load handler casts mIGlobalSmk to GlobalSmk, so the instance passed here must be of
        /// that type.
        /// </summary>
        public ConductorFormTags(GsDataEntities mGsDataContext, IGlobalSmk imGlobalSmk, string tbChainTagsParams)
        {
            mlConductorsTags = new List<string>();

            this.mIGlobalSmk = imGlobalSmk;

            InitializeComponent();

            // Distinct tags
            mlConductorsTags = new List<string>();
            // Kept in a field so the add button can refill the combo with the same items.
            mlConductorsTags = mGsDataContext.Conductors.Select(d => d.Tag).Distinct().ToList();

            XGSLabDevExpress.UserControls.BindingLists.BindingListUserControl.SetItemsToCheckedComboBoxEdit<List<string>>(ccbeTags, mlConductorsTags, false);
            teParameterTags.Text = tbChainTagsParams;
        }
        #endregion

        #region Properties
        public string msChainTagsParams
        {
            get { return msChainTagsParamsValue; }
            set { this.msChainTagsParamsValue = value; }
        }
        #endregion

        #region Methof

        private void ConductorFormTags_Load(object sender, EventArgs e)
        {
            ((GlobalSmk)mIGlobalSmk).mThemeController.SetWindowIcon(this);
        }

        private void btnAceptar_Click(object sender, EventArgs e)
        {
            msChainTagsParams = teParameterTags.Text;
            if (msSaveTags != null)
            {
                msSaveTags(this, EventArgs.Empty);
            }
            this.Close();            
        }

        private void btnAddTags_Click(object sender, EventArgs e)
        {
            string stemp = "";
            List<string> ltags = new List<string>();
            XGSLabDevExpress.UserControls.BindingLists.BindingListUserControl.FillListFromCheckeComboBoxEdit(ref ltags, ccbeTags);
            // Joins the checked tags with commas and no trailing separator; for example, checking
            // a and b gives "a,b".
            foreach (var ltag in ltags)
            {
                if (ltag != ltags.Last())
                {
                    stemp += ltag + ",";
                }
                else
                {
                    stemp += ltag;
                }
            }

            // An empty box takes the joined tags as they are; otherwise a comma goes first, so "x"
            // plus "a,b" becomes "x,a,b". With nothing checked, stemp is empty, and non-empty text
            // gains a trailing comma.
            if (teParameterTags.Text == "")
            {
                teParameterTags.Text += stemp;
            }
            else
            {
                teParameterTags.Text += "," + stemp;
            }

            XGSLabDevExpress.UserControls.BindingLists.BindingListUserControl.SetItemsToCheckedComboBoxEdit<List<string>>(ccbeTags, mlConductorsTags, false);
        }

        #endregion
    }
}
