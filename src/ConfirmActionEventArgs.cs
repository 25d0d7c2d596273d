/*
 * Holds the message, buttons, icon and default button of a confirmation prompt, plus a result that
 * the constructor seeds and any holder can overwrite through Result.
 */
using System;
using System.Windows.Forms;

namespace MELDADEX.APP.Common
{
  public class ConfirmActionEventArgs : EventArgs
  {
    public readonly string Message;
    public readonly MessageBoxButtons Buttons;
    public readonly MessageBoxIcon Icon;
    public readonly MessageBoxDefaultButton DefaultButton;
    private DialogResult res;
    public ConfirmActionEventArgs(string message, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton, DialogResult result)
    {
      Message = message;
      Buttons = buttons;
      Icon = icon;
      DefaultButton = defaultButton;
      res = result;
    }
    /// <summary>
    /// The shorter form fixes the icon to Question and the default button to Button1.
    /// </summary>
    public ConfirmActionEventArgs(string message, MessageBoxButtons buttons, DialogResult result)
    {
      Message = message;
      Buttons = buttons;
      Icon = MessageBoxIcon.Question;
      DefaultButton = MessageBoxDefaultButton.Button1;
      res = result;
    }

    /// <summary>
    /// Read-write, unlike the other members, so a handler can store the chosen answer here.
    /// </summary>
    public DialogResult Result
    {
      get { return res; }
      set { res = value; }
    }
  }
}
