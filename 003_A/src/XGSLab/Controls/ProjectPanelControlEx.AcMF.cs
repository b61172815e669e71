/*
 * Handles the AC magnetic-field section of the same panel. Lookup events are forwarded to shared
 * handlers tagged with EnumPPRes.AcMagField. Property-change notifications from the AcMF binding
 * are dispatched to the filter, colour-code, plot-button and lin/log refreshes. Custom levels are
 * added and removed through the combo, with the list kept in the binding. RefreshAcMFFilters
 * updates PhasorPart first and then recomputes the value range.
 */
using DevExpress.Utils;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraEditors.Controls;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

using PRIROBEXLibrary.Classes.Matrix;
using XGSLabData.db;
using XGSLabGlobals.Enums;
using DevExpress.XtraLayout;
using DevExpress.XtraLayout.Utils;

namespace XGSLab.Controls
{
    partial class ProjectPanelControlEx
    {
        #region Privates

        /// <summary>
        /// Evaluates to null when _app or any object along the path is null, so callers that
        /// dereference it need a loaded application.
        /// </summary>
        private A.BRX _panelBindsAcMF { get => _app?.Properties?.Gui?.AcMF; }


        #region Evento lkp

        private void lkpNameAcMF_OnButtonClick(object sender, AcRecordAction action, object item)
        {
            lkpNameAcXYZ_OnButtonClick(sender, action, item, EnumPPRes.AcMagField);
        }

        private void lkpNameAcMF_OnEditValueChanged(object sender, EventArgs e)
        {
            lkpNameAcXYZ_OnEditValueChanged(sender, EnumPPRes.AcMagField);
        }

        #endregion

        #region Evento PropertyChange

        private void PanelBindsAcMF_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                default: break;
                // Each case matches either of two resource-looked-up property names, so both names
                // trigger the same refresh.
                case string name when name == A.GDN.O(274805) || name == A.GDN.O(290851):
                    RefreshAcMFFilters();
                    break;
                case string name when name == A.GDN.O(253247) || name == A.GDN.O(290872):
                    AcMFChangeColCode();
                    break;
                case string name when name == A.GDN.O(264913) || name == A.GDN.O(264877):
                    // The plot button is enabled only when both filter limits are numbers. For
                    // example, FilterMax 5 with FilterMin NaN disables it.
                    bool bEnableView = !double.IsNaN(_panelBindsAcMF.FilterMax) && !double.IsNaN(_panelBindsAcMF.FilterMin);
                    ActivatePlotButtonAcMF(bEnableView);
                    break;
                case string name when name == A.GDN.O(266002) || name == A.GDN.O(290934):
                    SetLinLogAc(EnumPPRes.AcMagField); // null chose neither overload; both set the scales alike with no second value
                    break;
            }
        }
        #endregion

        #region AcMFMF METHODS

        private void ActivatePlotButtonAcMF(bool bEnable = true)
        {
            this.btnXglAreaMF.Enabled = bEnable;
        }


        #endregion
        #endregion
        #region Area Boxes AcMF
        private void btnAddLevelMf_Click(object sender, EventArgs e)
        {
            // AddLevel returns the level list, which is stored back into the binding. The view
            // button is then re-evaluated against the new count.
            _app.Properties.Gui.AcMF.Levels = AddLevel(_app.Properties.Gui.AcMF.Levels, this.cmbCustLevelsMF, this.txtNewLevelMf);
            EnableViewWhenLevels(_panelBindsAcMF.ColCode, _panelBindsAcMF.Levels.Count, this.btnXglAreaMF, true);
            // Selects the last combo entry after adding.
            cmbCustLevelsMF.SelectedIndex = this.cmbCustLevelsMF.Properties.Items.Count - 1;
            cmbCustLevelsMF.Refresh();
        }

        private void btnRemoveLevelMf_Click(object sender, EventArgs e)
        {
            // Removal only happens when the typed text matches an existing combo item.
            if (cmbCustLevelsMF.Properties.Items.Contains(cmbCustLevelsMF.Text))
            {
                cmbCustLevelsMF.Properties.Items.Remove(cmbCustLevelsMF.Text);
                // The text is parsed with double.Parse using the current culture to locate the
                // level to remove. Text that is not a number throws.
                bool bRes = _panelBindsAcMF.Levels.Remove(double.Parse(cmbCustLevelsMF.Text));
                cmbCustLevelsMF.SelectedIndex = 0;
                cmbCustLevelsMF.Refresh();

                return;
            }
        }
        void txtAcLengthMf(PpvAc oPPvAc)
        {
            return;
        }

        void txtAcWidthMf(PpvAc oPPvAc)
        {
            return;
        }

        void ChangeAcStepLMf(PpvAc oPPvAc)
        {
            return;
        }

        void ChangeAcStepWMf(PpvAc oPPvAc)
        {
            return;
        }


        /// <summary>
        /// Works like the electric-field version: a custom colour code shows the level controls and
        /// disables lin/log, and both branches then re-evaluate btnXglAreaMF.
        /// </summary>
        private void AcMFChangeColCode()
        {
            if (_panelBindsAcMF.ColCode == A.ColorCode.Custom)
            {
                A.MainWindow.Messages.O(A.MessageKind.Control, A.HFX.QF, ((A.MainApplication)_app).O.O(A.GDN.O(291081)), false);
                _changeColControlsMF.ForEach(x => x.Visibility = LayoutVisibility.Always);
                cmbLinLogMFArea.Enabled = false;
            }
            else
            {
                _changeColControlsMF.ForEach(x => x.Visibility = LayoutVisibility.Never);
                cmbLinLogMFArea.Enabled = true;
            }
            EnableViewWhenLevels(_panelBindsAcMF.ColCode, _panelBindsAcMF.Levels.Count, this.btnXglAreaMF, true);
        }

        #endregion
        #region Chk ou de la pagina que estableix les components a computar en el phasor (Filtres de seleccio de compoments (rdGrp i chksMF) i booleans (chksMf/chksEF).)
        #region McMF

        public void RefreshMFComponentSelection(bool initZero = false)
        {
            //si està iniciant el sistema, cal evitar les crides però no treure el signe de pregunta
            if (_app?.Properties.Scheduler.On ?? true)
                return;

            // initZero resets only the radio group's index.
            if (initZero)
                this.rdGrpMFAc.SelectedIndex = 0;

            // PhasorPart is copied from the binding's PhasorPartIndex rather than from the radio
            // group's SelectedIndex.
            _panelBindsAcMF.PhasorPart = (A.PhasorPart)_panelBindsAcMF.PhasorPartIndex;
            this.rdGrpMFAc.Refresh();
        }
        #endregion

        #region Chk ou de la pagina que estableix les components a computar en el phasor (Filtres de seleccio de compoments (rdGrp i chksEF) i booleans (chksMf/chksEF).)
        private void RefreshAcMFFilters()
        {
            // Updates the component selection before the range is recomputed, so the range refresh
            // runs after PhasorPart is set.
            RefreshMFComponentSelection(false);

            RefreshMaxrMinrMF_AC();
        }
        #endregion
        #endregion
    }
}
