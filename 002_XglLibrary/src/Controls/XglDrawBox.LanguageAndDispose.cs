/*
 * Applies the current language to the drawing control's tooltips, the bar manager's items and the
 * three resolution choices, and sends group and ungroup menu clicks to CmdGroupSelection.
 * UnivoqueSelection uses the layer names of the selected elements to decide whether a line can
 * join the selection, so that the Background layer is not mixed with other layers.
 */
using DevExpress.XtraBars;
using System;
using System.Linq;
using XglLibrary.Classes;
using XglLibrary.Classes.General;

namespace XglLibrary.Controls
{
    public partial class XglDrawBox : DevExpress.XtraEditors.XtraUserControl
    {
        private void RefreshLanguageDrawMenu()
        {
            // Without a language object the call returns at once, and the combo keeps whatever
            // items it already had.
            if (_params.Lang == null) return;
            _params.Lang.SelectLanguage(this);
            _params.Lang.ChangeResources(barManager1);
            _params.Lang.ChangeTips(this, BaseToolTip);

            // The items are cleared first so that calling this again replaces the three entries
            // instead of adding more.
            cmbResolution.Items.Clear();
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0737"));
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0736"));
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0735"));
        }

        public void RefreshLanguage()
        {
            if (_params.Lang == null) return;
            _params.Lang.SelectLanguage(this);
            _params.Lang.ChangeResources(barManager1);
            _params.Lang.ChangeTips(this, BaseToolTip);

            cmbResolution.Items.Clear();
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0566"));
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0565"));
            cmbResolution.Items.Add(_params.Lang.RetString("ID_LBL_0564"));

            // The shown value uses the middle one of the three keys just added.
            itmResolution.EditValue = _params.Lang.RetString("ID_LBL_0565");
        }

        #region Event
        private void mnuUngroupLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            CmdGroupSelection(false);
        }

        private void mnuGroupLines_ItemClick(object sender, ItemClickEventArgs e)
        {
            CmdGroupSelection(true);
        }
        #endregion

        /// <summary>
        /// An empty selection always accepts the line. If every selected element is on one layer, a
        /// line on that same layer is accepted. A line on another layer is also accepted when
        /// neither layer is Background. For example, with everything selected on Background and the
        /// line on L1, the result is false.
        /// </summary>
        private bool UnivoqueSelection(XglLine ln)
        {
            var selectlines = _elements.Where(i => i.Selected).ToList();
            if (selectlines.Count == 0) return true;
            var univoque = selectlines.Select(x => x.Layer.Name).Distinct().ToList();
            if (univoque.Count() == 1)
            {
                if (ln.Layer.Name == univoque.First()) return true;
                if (ln.Layer.Name != DefaultLayers.Background.ToString())
                    if (univoque.First() != DefaultLayers.Background.ToString()) return true;
                return false;
            }
            // If the selection already spans several layers, only a line on Background is refused.
            if (ln.Layer.Name == DefaultLayers.Background.ToString()) return false;
            return true;
        }


        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
