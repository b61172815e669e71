using System.Diagnostics;
using System.Windows.Forms;
using A;
using DevExpress.XtraEditors;
using DevExpress.XtraLayout;

namespace XGSLab.Controls
{
    /// <summary>Kind of a message box.</summary>
    public enum MessageTypeEnum
    {
        Message,
        Information,
        Question
    }

    /// <summary>Buttons of a message box.</summary>
    public enum ButtonsTypeEnum
    {
        Ok,
        YesNo
    }

    /// <summary>Kind of an entry of the Messages panel.</summary>
    public enum MessageType
    {
        Error
    }

    /// <summary>Kind of a notice.</summary>
    public enum EnumMessageType
    {
        Info,
        Error
    }

    /// <summary>Icon of a notice.</summary>
    public enum EnumMessageIcon
    {
        Information
    }

    /// <summary>Icon of a logged message box.</summary>
    public enum MessageBoxIconEnum
    {
        Exclamation
    }

    /// <summary>Where a message is shown.</summary>
    public enum EnumDestinationUi
    {
        StatusBar,
        MsgBox
    }

    /// <summary>Message boxes and the trace log.</summary>
    internal static class XHelpers
    {
        internal static class XMessage
        {
            /// <summary>Shows a message box of the kind with the buttons; returns the button chosen. (What the
            /// callers' fourth argument selects is not seen in their code; it changes nothing here.)</summary>
            public static DialogResult Messages(MessageTypeEnum type, ButtonsTypeEnum buttons, string text, bool option = false)
            {
                var icon = type == MessageTypeEnum.Question ? MessageBoxIcon.Question : MessageBoxIcon.Information;
                return MessageBox.Show(text, Application.ProductName,
                    buttons == ButtonsTypeEnum.YesNo ? MessageBoxButtons.YesNo : MessageBoxButtons.OK, icon);
            }
        }

        internal static class XF
        {
            /// <summary>Writes a line to the trace log.</summary>
            public static void LogSW(string text) => Trace.WriteLine(text);
        }
    }

    /// <summary>The main window's Messages panel.</summary>
    internal static class AppGlobals
    {
        public static readonly PanelMessages Messages = new PanelMessages();

        internal class PanelMessages
        {
            /// <summary>Lists an error; with onlyIfNew an equal entry already listed is not added again.</summary>
            public void Show(MessageType type, string code, string text, bool onlyIfNew)
            {
                A.MainWindow.Messages?.O(A.MessageKind.Error, code, text, onlyIfNew);
            }

            /// <summary>Lists an entry of the given kind (MainWindow.Messages.O) under the name the CAD import window uses.</summary>
            public void AddMessage(A.MessageKind type, string code, string text, bool onlyIfNew)
            {
                A.MainWindow.Messages?.O(type, code, text, onlyIfNew);
            }

            /// <summary>Lists a built entry (its kind, code and text; MainWindow.Messages.O) as the CAD import window does.</summary>
            public void AddMessage(MessageEntry message)
            {
                A.MainWindow.Messages?.O(message.Type, message.Code, message.Message, message.AddOnlyIfNew);
            }
        }

        /// <summary>The main window's project panel (MainWindow.DetailPanel), which the CAD import window refreshes.</summary>
        public static ProjectPanelControlEx DetailPanel => A.MainWindow.DetailPanel;
    }

    /// <summary>Notices shown as message boxes.</summary>
    internal static class BoxHelper
    {
        public static readonly Notices Messages = new Notices();

        internal class Notices
        {
            /// <summary>Shows the notice in a message box (an error as an error).</summary>
            public void Show(EnumMessageType type, EnumMessageIcon icon, string text, bool onlyIfNew)
            {
                if (type == EnumMessageType.Error)
                    VL.ShowError(text);
                else
                    VL.NN(text);
            }
        }
    }

    /// <summary>Questions and warnings.</summary>
    internal static class MessageHelper
    {
        public static bool Question(string question, string caption) => VL.O(question, caption);

        public static void ShowWarning(string text) => VL.AN(text);
    }

    internal static class MsgBox
    {
        public static void Show(string text) => VL.NN(text);
    }

    internal static class MessageBoxUtility
    {
        public static bool ShowYesNoQuestion(string question, string caption) => VL.O(question, caption);
    }

    /// <summary>The program's numbered texts.</summary>
    internal static class LangHelper
    {
        public static string GetText(int n) => GDN.O(n);
    }

    /// <summary>Enables the panel's boxes with the layout labels that name them.</summary>
    internal static class LayoutHelper
    {
        /// <summary>Enables or disables a text box and its layout label; a disabled box is read only.</summary>
        public static void ActivateTextBox(TextEdit textBox, BaseLayoutItem label, bool enabled)
        {
            textBox.Enabled = enabled;
            textBox.Properties.ReadOnly = !enabled;
            if (label != null)
                label.Enabled = enabled;
        }
    }
}

namespace XGSLab.Controls
{
    /// <summary>The application object's messages (IApplication.Messages): notices, warnings and questions.</summary>
    public class AppMessages
    {
        /// <summary>
        /// A notice: for the status line it is listed in the main window's Messages panel, for a
        /// message box it is shown in one (an error as an error). Lines of several rows stay as they are.
        /// </summary>
        public void SM(EnumMessageType type, EnumDestinationUi destination, string text, bool fUseLineString)
        {
            if (destination == EnumDestinationUi.MsgBox)
                Box(type, text);
            else
                MainWindow.Messages?.O(type == EnumMessageType.Error ? MessageKind.Error : MessageKind.Info, "", text, false);
        }

        /// <summary>A notice with its source (the method that raised it), listed in the Messages panel.</summary>
        public void SM(EnumMessageType type, string source, string text, bool fUseLineString)
        {
            MainWindow.Messages?.O(type == EnumMessageType.Error ? MessageKind.Error : MessageKind.Info, source, text, false);
        }

        /// <summary>Shows an information box. (What the flag its one caller passes selects is in no file.)</summary>
        public void ShowInformation(string text, bool flag) => VL.NN(text);

        public void ShowWarning(string text) => VL.AN(text);

        /// <summary>Asks a yes/no question; true on yes.</summary>
        public bool ShowQuestion(string question) => VL.O(question);

        static void Box(EnumMessageType type, string text)
        {
            if (type == EnumMessageType.Error)
                VL.ShowError(text);
            else
                VL.NN(text);
        }
    }
}
