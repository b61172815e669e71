/*
 * Combines a caption label and a command text box in one control. Caption and Text read and write
 * those two controls directly. Key presses in the box reach the host through OnBoxKeyDown, but
 * only Return and Escape.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using XglLibrary.Classes.Drawing;

namespace XglLibrary.Controls {
  public partial class XglInputCmd : DevExpress.XtraEditors.XtraUserControl {
    #region Properties

    [Browsable(true), Bindable(true)]
    public string Caption {
      get => this.lblCaption.Text;
      set => this.lblCaption.Text = value;
    }

    [Browsable(true), Bindable(true)]
    public override string Text {
      get => this.txtCmd.Text;
      set => this.txtCmd.Text = value;
    }

    public Point ScreenPosition { get; set; }

    #endregion

    #region Event propagation

    /// <summary>
    /// A plain property, not an event: assigning it replaces any earlier handler, and null drops
    /// the keys.
    /// </summary>
    [Browsable(true), Bindable(true)]
    public KeyEventHandler OnBoxKeyDown { get; set; }
    #endregion


    #region CTors

    public XglInputCmd() {
      InitializeComponent();
    }
    #endregion

    private void txtCmd_KeyDown(object sender, KeyEventArgs e) {
      if (e.KeyCode is Keys.Return or Keys.Escape) {
        OnBoxKeyDown?.Invoke(sender, e);
      }
    }
  }
}
