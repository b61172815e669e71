using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XGSLabData.db;

namespace A
{
    // The value pickers XK opens on a schedule row, under the names it uses. Three are the
    // windows that take the same arguments and keep the same result member: QW (export references,
    // msChainRefsParams), VW (model file references, msChainRefsImpParams) and RW (multilayer
    // parameters, msChainMultiLayerParams); their RN event is XK's OkEvent. The feature items
    // picker (msChainTagsParams) is written in its plainest form.

    /// <summary>The export references picker (QW).</summary>
    public class FrmGetExportItems : QW
    {
        public FrmGetExportItems(GsDataEntities dataEntities, IApplication host, string chainRefs) : base(dataEntities, host, chainRefs)
        {
        }

        /// <summary>Raised when the references are kept (QW.RN).</summary>
        public event EventHandler OkEvent { add { RN += value; } remove { RN -= value; } }
    }

    /// <summary>The model file references picker (VW).</summary>
    public class FrmGetModelsFile : VW
    {
        public FrmGetModelsFile(GsDataEntities db, IApplication owner, string chainRefs) : base(db, owner, chainRefs)
        {
        }

        /// <summary>Raised when the references are kept (VW.RN).</summary>
        public event EventHandler OkEvent { add { RN += value; } remove { RN -= value; } }
    }

    /// <summary>The multilayer parameters picker (RW).</summary>
    public class FrmSelLayers : RW
    {
        public FrmSelLayers(IApplication owner, string chainParams) : base(owner, chainParams)
        {
        }

        /// <summary>Raised when the parameters are kept (RW.RN).</summary>
        public event EventHandler OkEvent { add { RN += value; } remove { RN -= value; } }
    }

    /// <summary>
    /// The feature items (tags) picker in its plainest working form: one edit holding the tags text
    /// it was opened with, and OK, which keeps the text as msChainTagsParams, raises OkEvent and
    /// closes.
    /// </summary>
    public class FrmGetFeatureItems : CD
    {
        private readonly TextEdit tagsEdit = new TextEdit { Dock = DockStyle.Top };
        private readonly SimpleButton okButton = new SimpleButton { Dock = DockStyle.Bottom };

        public FrmGetFeatureItems(GsDataEntities dataEntities, IApplication host, string chainTags) : base(host)
        {
            tagsEdit.Text = chainTags;
            Controls.Add(tagsEdit);
            Controls.Add(okButton);
            StartPosition = FormStartPosition.CenterParent;
            okButton.Click += (sender, e) =>
            {
                msChainTagsParams = tagsEdit.Text;
                OkEvent?.Invoke(this, EventArgs.Empty);
                Close();
            };
        }

        /// <summary>The tags text kept by OK.</summary>
        public string msChainTagsParams { get; set; }

        public event EventHandler OkEvent;
    }
}
