using devDept.Eyeshot.Control;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace TalsaFen.ModelGl.Controls
{
  /// <summary>
  /// User control that is a common interface for applications.
  /// </summary>
  public class ModelDesignControl : UserControl
  {
    /// <summary>
    /// Starts ModelDesign with a clean environment.
    /// </summary>
    public ModelDesignControl(bool hidden = false)
    {
      InitializeComponent();
      InitializeModel(null, hidden);
    }

    /// <summary>
    /// Starts the control on an existing ModelDesign.
    /// </summary>
    /// <param name="md">Modello di lavoro.</param>
    public ModelDesignControl(ModelDesign md, bool hidden = false)
    {
      InitializeComponent();
      InitializeModel(md, hidden);
    }

    /// <summary>
    /// Forza la riabilitazione del controllo 'Eyeshot' dopo un numero di utilizzi,
    /// utilizzata nei controlli attraverso la chiamata 'UnLock(serial);'.
    /// </summary>
    /// <param name="serial">Numero seriale proprietario per disabilitare la scadenza del prodotto.</param>
    /// <param name="force">Variabile di forzatura della riabilitazione del prodotto, utilizzata all'avvio del controllo.</param>
    public static void UnLock(string serial = null, bool force = false)
    {
      // Passes through to the workspace's static unlock.
      ModelDesign.UnLock(serial, force);
    }

    /// <summary>
    /// Inizializzazione del modello di lavoro e del viewport.
    /// </summary>
    /// <param name="md">Modello di lavoro.</param>
    private void InitializeModel(ModelDesign md, bool hidden)
    {
      // In the BulkPrint process no 3D workspace is created and Model stays null; a placeholder
      // button is shown instead.
      if (!notInDesign)
      {
        Model = md == null ? new ModelDesign(true, true) : md;

        // Forzo l'inizializzazione del controllo senza mostrarlo
        if (hidden)
          Model.CreateControl();

        panelEyeshot.Controls.Add(Model);
        Model.Dock = DockStyle.Fill;
        // Viewport 0 is assumed to exist on both new and supplied workspaces.
        Model.Viewports[0].ViewCubeIcon.ShowRing = true;
      }
      else
      {
        Button button = new Button()
        {
          FlatStyle = FlatStyle.Flat,
          BackColor = Color.SteelBlue,
          ForeColor = Color.White,
          Text = "Bulk print by BELSAREX"
        };
        panelEyeshot.Controls.Add(button);
        button.Dock = DockStyle.Fill;
      }
    }

    /// <summary>
    /// Rilascia le risorse utilizzate dal controllo.
    /// </summary>
    /// <param name="disposing"></param>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
        {
          components.Dispose();
        }
      }
      // The workspace added to panelEyeshot is released with the control tree by the base call.
      base.Dispose(disposing);
    }

    /// <summary>
    /// Model Design di codice Eyeshot associato con il controllo.
    /// </summary>
    private ModelDesign _eyedFrame;
    public ModelDesign Model
    {
      get { return _eyedFrame; }
      private set { _eyedFrame = value; }
    }

    /// <summary>
    /// Indica se il controllo e' in esecuzione all'interno del processo di stampa massiva.
    /// </summary>
    private bool notInDesign = Process.GetCurrentProcess().ProcessName == "BulkPrint";

    #region Windows Form Designer generated code
    //Component designer support
    private System.ComponentModel.IContainer components;

    private Panel panelEyeshot;

    private void InitializeComponent()
    {
      this.panelEyeshot = new System.Windows.Forms.Panel();
      this.SuspendLayout();
      // 
      // panelEyeshot
      // 
      this.panelEyeshot.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom) 
        | AnchorStyles.Left) 
        | AnchorStyles.Right;
      this.panelEyeshot.Location = new System.Drawing.Point(3, 3);
      this.panelEyeshot.Name = "panelEyeshot";
      this.panelEyeshot.Size = new System.Drawing.Size(144, 144);
      this.panelEyeshot.TabIndex = 0;
      // 
      // ModelDesignControl
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font; 
      this.Controls.Add(this.panelEyeshot);
      this.Name = "ModelDesignControl"; 
      this.ResumeLayout(false);

    }
    #endregion
  }
}
