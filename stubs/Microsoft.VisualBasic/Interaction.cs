// Stand-in for Microsoft.VisualBasic under Mono: MsgBox, handed on to Windows Forms.
using System;
using System.Windows.Forms;

namespace Microsoft.VisualBasic
{
    public enum MsgBoxStyle
    {
        OkOnly = 0
    }

    public enum MsgBoxResult
    {
        Ok = 1
    }

    public static class Interaction
    {
        public static MsgBoxResult MsgBox(object Prompt, MsgBoxStyle Buttons, object Title)
        {
            // A null Title gives an empty caption here, unlike Visual Basic, which shows the
            // application title.
            return (MsgBoxResult)MessageBox.Show(Convert.ToString(Prompt), Convert.ToString(Title), (MessageBoxButtons)Buttons);
        }
    }
}
