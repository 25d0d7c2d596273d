/*
 * Replaces the standard message box with a resizable text area and a row of buttons. SetMessage
 * fills the text and caption, sizes the window from the wrapped line count up to a fixed cap, then
 * adds the buttons for the requested MessageBoxButtons value. Each button stores its DialogResult
 * in Tag, and the shared click handler copies that to the form and closes it. Each SetMessage call
 * adds another set of buttons, so it is called once before showing.
 */
namespace MELDADEX.APP.Common {
  using System;
  using System.Drawing;
  using System.Windows.Forms;
  using MELDADEX.APP.Resources;

  /// <summary>
  /// Summary description for frmMessageBox.
  /// </summary>
  public class frmMessageBox : System.Windows.Forms.Form {
    #region [ Fields ]
    private static int SHOW_DETAIL=0;
    private System.Windows.Forms.RichTextBox txtErrorMessage;
    private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelButtons;
    /// <summary>
    /// _margin is added to the computed height, and _heightMax is the ceiling for Height.
    /// </summary>
    private int _margin=10;
    private int _heightMax=500;

    private Exception objException;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region [ Constructors ]
    public frmMessageBox() {
      InitializeComponent();
      // clear the icon.
      this.Icon = null;
      // do layout
      initLayout();
    }
    #endregion

    #region "Public Methods"
    public void SetMessage(string text,string caption,MessageBoxButtons buttons) {
      this.txtErrorMessage.Text = text;
      this.Text = caption;
      // The line index of the last character is zero-based and counts lines as wrapped at the
      // box's current width. Text that spans 3 lines gives index 2, which becomes 7.
      int numLine=(this.txtErrorMessage.GetLineFromCharIndex(this.txtErrorMessage.TextLength)+5);
      Size size = TextRenderer.MeasureText("A",this.txtErrorMessage.Font);
      // If "A" measures 13 pixels tall, 7 lines give 91, plus the 40-pixel button panel and the
      // 10-pixel margin, for 141. Any total above 500 is cut to 500.
      int heightContents=(size.Height*numLine)+this.flowLayoutPanelButtons.Height+this._margin;
      this.Height=(heightContents>this._heightMax? this._heightMax:heightContents);
      // set buttons accordingly.
      this.addButtons(buttons);
    }
    #endregion

    #region "Private methods"

    private void initLayout() {
      // -- suspend --
      this.txtErrorMessage.SuspendLayout();
      this.flowLayoutPanelButtons.SuspendLayout();
      this.SuspendLayout();
      this.txtErrorMessage.ReadOnly = true;
      // The panel is forced to 40 pixels high, the panel height that SetMessage adds into the
      // window height.
      this.flowLayoutPanelButtons.Size=new Size(this.flowLayoutPanelButtons.Width,40);
      this.flowLayoutPanelButtons.Padding = new System.Windows.Forms.Padding(5,5,5,5);
      // -- resume --
      this.txtErrorMessage.ResumeLayout(false);
      this.flowLayoutPanelButtons.ResumeLayout(false);
      this.flowLayoutPanelButtons.PerformLayout();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Add the buttons for the given button set.
    /// </summary>
    private void addButtons(MessageBoxButtons type) {
      // -- Suspend --
      this.flowLayoutPanelButtons.SuspendLayout();
      this.SuspendLayout();

      // The panel flows right to left, so the first button added sits at the far right. OKCancel
      // shows OK then Cancel reading left to right, and YesNo shows Yes then No. A value not
      // listed here adds no buttons.
      switch (type) {
      case MessageBoxButtons.RetryCancel:
        AddButton("Cancel",DialogResult.Cancel);
        AddButton("Retry",DialogResult.Retry);
        break;
      case MessageBoxButtons.OK:
        AddButton("OK",DialogResult.OK);
        break;
      case MessageBoxButtons.OKCancel:
        AddButton("Cancel",DialogResult.Cancel);
        AddButton("OK",DialogResult.OK);
        break;
      case MessageBoxButtons.AbortRetryIgnore:
        AddButton("Ignore",DialogResult.Ignore);
        AddButton("Retry",DialogResult.Retry);
        AddButton("Abort",DialogResult.Abort);
        break;
      case MessageBoxButtons.YesNoCancel:
        AddButton("Cancel",DialogResult.Cancel);
        AddNoButton();
        AddYesButton();
        break;
      case MessageBoxButtons.YesNo:
        AddNoButton();
        AddYesButton();
        break;
      }

      // -- Resume --
      this.flowLayoutPanelButtons.ResumeLayout(false);
      this.flowLayoutPanelButtons.PerformLayout();
      this.ResumeLayout(false);
    }

    private void AddYesButton() {
      AddButton("Yes",DialogResult.Yes);
    }

    private void AddNoButton() {
      AddButton("No",DialogResult.No);
    }

    /// <summary>
    /// The flow panel positions its children, so the Location set here is overridden. Tag carries
    /// the result that cmdButton_Click reads.
    /// </summary>
    private void AddButton(string text,DialogResult result) {
      Button button = new Button();
      button.Text = text;
      button.Tag=result;
      button.Location = new System.Drawing.Point(20,20);
      button.Click+=new System.EventHandler(cmdButton_Click);
      this.flowLayoutPanelButtons.Controls.Add(button);
    }

    #endregion

    #region [ Events ]
    private void cmdButton_Click(object sender, System.EventArgs e) {
      var btn=sender as Button;
      // Setting DialogResult ends a modal ShowDialog. Close also covers a form opened with Show.
      this.DialogResult=(DialogResult)btn.Tag;
      Close();
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        if (components != null) {
          components.Dispose();
        }
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent() {
      this.txtErrorMessage = new System.Windows.Forms.RichTextBox();
      this.flowLayoutPanelButtons = new System.Windows.Forms.FlowLayoutPanel();
      this.SuspendLayout();
      // 
      // txtErrorMessage
      // 
      this.txtErrorMessage.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.txtErrorMessage.BackColor = System.Drawing.SystemColors.Control;
      this.txtErrorMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.txtErrorMessage.Location = new System.Drawing.Point(10, 10);
      this.txtErrorMessage.Name = "txtErrorMessage";
      this.txtErrorMessage.ReadOnly = true;
      this.txtErrorMessage.Size = new System.Drawing.Size(581, 405);
      this.txtErrorMessage.TabIndex = 40;
      this.txtErrorMessage.Text = "sadfasdf";
      // 
      // flowLayoutPanelButtons
      // 
      this.flowLayoutPanelButtons.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
      this.flowLayoutPanelButtons.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
      this.flowLayoutPanelButtons.Location = new System.Drawing.Point(0, 421);
      this.flowLayoutPanelButtons.Name = "flowLayoutPanelButtons";
      this.flowLayoutPanelButtons.Padding = new System.Windows.Forms.Padding(5);
      this.flowLayoutPanelButtons.Size = new System.Drawing.Size(601, 40);
      this.flowLayoutPanelButtons.TabIndex = 41;
      // 
      // frmMessageBox
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(603, 461);
      this.Controls.Add(this.flowLayoutPanelButtons);
      this.Controls.Add(this.txtErrorMessage);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmMessageBox";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "frmMessage";
      this.ResumeLayout(false);

    }
    #endregion
  }
}
