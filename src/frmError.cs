/*
 * Dialog that shows an exception's message, with a stack trace that can be expanded or collapsed.
 * LoadError must run before the form is shown: it stores the exception, fills the controls and
 * forces the collapsed layout. Details toggles the window height through SHOW_DETAIL. Copy puts a
 * plain-text report of the stored exception on the clipboard, and Close ends the dialog with an OK
 * result.
 */
namespace MELDADEX.APP.Common {
  using System;
  using System.Drawing;
  using System.Text;
  using System.Windows.Forms;
  using MELDADEX.APP.Resources;

  /// <summary>
  /// Summary description for frmError.
  /// </summary>
  public class frmError : System.Windows.Forms.Form {
    #region [ States ]
    enum STATE { Hide, Show };
    #endregion

    #region [ Fields ]
    /// <summary>
    /// Static, so one expand state is shared by every frmError instance. A value of 1 means details
    /// are shown and the next toggle collapses them.
    /// </summary>
    private static int SHOW_DETAIL=0;
    private System.Windows.Forms.PictureBox pictureBox2;
    private System.Windows.Forms.RichTextBox txtErrorMessage;
    private System.Windows.Forms.Label lblMessage;
    private System.Windows.Forms.Label ultraLabel2;
    private System.Windows.Forms.Button cmdClose;
    private System.Windows.Forms.Button cmdCopy;
    private System.Windows.Forms.Button cmdDetails;

    /// <summary>
    /// Set only by LoadError; cmdCopy_Click reads it.
    /// </summary>
    private Exception objException;

    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;
    #endregion

    #region [ Constructors ]
    public frmError() {
      // init layout.
      this.InitializeComponent();
      // clear icon.	
      this.Icon=null;
    }
    #endregion

    #region "Public Methods"
    /// <summary>
    /// The exception must be non-null. Setting the flag to 1 and then running the Details handler
    /// flips it to 0 and collapses the form, so each load starts collapsed, whatever the shared
    /// flag held before.
    /// </summary>
    public void LoadError(Exception e) {
      // save exception.
      objException=e;
      // show contents.
      this.lblMessage.Text =e.Message;
      this.txtErrorMessage.Text = e.StackTrace;
      // set details flag
      SHOW_DETAIL=1;
      // update details layout.
      this.cmdDetails_Click(null,null);
    }
    #endregion

    #region [ Events ]
    /// <summary>
    /// Sets the caption from resources and puts the Details button in its collapsed image state.
    /// </summary>
    private void Form1_Load(object sender, System.EventArgs e) {
      Text=AppResource.STORE_OPR_MANAGER;
      cmdDetails.ImageIndex=1;
    }

    /// <summary>
    /// With the designer layout (Top=137, Height=209), collapsing gives a height of 137+32=169 and
    /// expanding gives 137+209+38=384. LoadError calls this with null arguments.
    /// </summary>
    private void cmdDetails_Click(object sender, System.EventArgs e) {
      switch (SHOW_DETAIL==1) {
      case true:
        SHOW_DETAIL=0;
        Height=(txtErrorMessage.Top+32);
        cmdDetails.ImageIndex=1;
        break;
      default:
        SHOW_DETAIL=1;
        Height=(txtErrorMessage.Top+txtErrorMessage.Height+38);
        cmdDetails.ImageIndex=0;
        break;
      }
    }

    /// <summary>
    /// Any failure while building or copying the text, such as no exception loaded yet, is
    /// swallowed and the clipboard is left unchanged; a null TargetSite gives an empty line. The
    /// true flag keeps the text on the clipboard after the application exits.
    /// </summary>
    private void cmdCopy_Click(object sender, System.EventArgs e) {
      try {
        StringBuilder szError=new StringBuilder();
        szError.Append("Program: ");
        szError.AppendLine(AppResource.STORE_OPR_MANAGER );
        szError.AppendLine();
        szError.AppendLine("Message: ");
        szError.AppendLine(objException.Message);
        szError.AppendLine();
        szError.AppendLine("Target Site: ");
        szError.AppendLine(objException.TargetSite?.ToString());
        szError.AppendLine();
        szError.AppendLine("Stack Trace: ");
        szError.AppendLine(objException.StackTrace);
        szError.AppendLine();

        Clipboard.SetDataObject(szError.ToString(),true);

      } catch { }
    }

    /// <summary>
    /// cmdClose also has DialogResult.OK, so ShowDialog returns OK when it is used.
    /// </summary>
    private void cmdClose_Click(object sender, System.EventArgs e) {
      this.Close();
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
      this.pictureBox2 = new System.Windows.Forms.PictureBox();
      this.txtErrorMessage = new System.Windows.Forms.RichTextBox();
      this.lblMessage = new System.Windows.Forms.Label();
      this.ultraLabel2 = new System.Windows.Forms.Label();
      this.cmdClose = new System.Windows.Forms.Button();
      this.cmdCopy = new System.Windows.Forms.Button();
      this.cmdDetails = new System.Windows.Forms.Button();
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
      this.SuspendLayout();
      // 
      // pictureBox2
      // 
      this.pictureBox2.Image = Properties.Resources.ErrorMessage_1_32;
      this.pictureBox2.Location = new System.Drawing.Point(10, 6);
      this.pictureBox2.Name = "pictureBox2";
      this.pictureBox2.Size = new System.Drawing.Size(40, 38);
      this.pictureBox2.TabIndex = 32;
      this.pictureBox2.TabStop = false;
      // 
      // txtErrorMessage
      // 
      this.txtErrorMessage.BackColor = System.Drawing.SystemColors.Control;
      this.txtErrorMessage.Location = new System.Drawing.Point(0, 137);
      this.txtErrorMessage.Name = "txtErrorMessage";
      this.txtErrorMessage.Size = new System.Drawing.Size(510, 209);
      this.txtErrorMessage.TabIndex = 40;
      this.txtErrorMessage.Text = "";
      // 
      // lblMessage
      // 
      this.lblMessage.Location = new System.Drawing.Point(9, 55);
      this.lblMessage.Name = "lblMessage";
      this.lblMessage.Size = new System.Drawing.Size(469, 36);
      this.lblMessage.TabIndex = 39;
      this.lblMessage.Text = "error message goes here";
      // 
      // ultraLabel2
      // 
      this.ultraLabel2.Location = new System.Drawing.Point(56, 6);
      this.ultraLabel2.Name = "ultraLabel2";
      this.ultraLabel2.Size = new System.Drawing.Size(447, 27);
      this.ultraLabel2.TabIndex = 38;
      this.ultraLabel2.Text = "An critical error has occurred in the application. Please contact technical support.";
      // 
      // cmdClose
      // 
      this.cmdClose.BackColor = System.Drawing.SystemColors.Control;
      this.cmdClose.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.OK;
      this.cmdClose.Location = new System.Drawing.Point(415, 94);
      this.cmdClose.Name = "cmdClose";
      this.cmdClose.Size = new System.Drawing.Size(88, 27);
      this.cmdClose.TabIndex = 37;
      this.cmdClose.Text = "&Close";
      this.cmdClose.UseVisualStyleBackColor = false;
      this.cmdClose.Click += new System.EventHandler(this.cmdClose_Click);
      // 
      // cmdCopy
      // 
      this.cmdCopy.BackColor = System.Drawing.SystemColors.Control;
      this.cmdCopy.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.cmdCopy.Location = new System.Drawing.Point(323, 94);
      this.cmdCopy.Name = "cmdCopy";
      this.cmdCopy.Size = new System.Drawing.Size(86, 27);
      this.cmdCopy.TabIndex = 36;
      this.cmdCopy.Text = "&Copy";
      this.cmdCopy.UseVisualStyleBackColor = false;
      this.cmdCopy.Click += new System.EventHandler(this.cmdCopy_Click);
      // 
      // cmdDetails
      // 
      this.cmdDetails.BackColor = System.Drawing.SystemColors.Control;
      this.cmdDetails.Cursor = System.Windows.Forms.Cursors.Arrow;
      this.cmdDetails.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.cmdDetails.Location = new System.Drawing.Point(5, 94);
      this.cmdDetails.Name = "cmdDetails";
      this.cmdDetails.Size = new System.Drawing.Size(82, 27);
      this.cmdDetails.TabIndex = 35;
      this.cmdDetails.Text = "&Details";
      this.cmdDetails.UseVisualStyleBackColor = false;
      this.cmdDetails.Click += new System.EventHandler(this.cmdDetails_Click);
      // 
      // frmError
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(514, 340);
      this.Controls.Add(this.txtErrorMessage);
      this.Controls.Add(this.lblMessage);
      this.Controls.Add(this.ultraLabel2);
      this.Controls.Add(this.cmdClose);
      this.Controls.Add(this.cmdCopy);
      this.Controls.Add(this.cmdDetails);
      this.Controls.Add(this.pictureBox2);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "frmError";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "frmError";
      this.Load += new System.EventHandler(this.Form1_Load);
      ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
