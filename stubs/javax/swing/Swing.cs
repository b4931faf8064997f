// Stand-in for the few javax.swing types the product names; headless: a message dialog is written to System.err instead of shown.
namespace javax.swing
{
	public interface Icon
	{
	}

	public abstract class JComponent : java.awt.Container
	{
	}

	public class JEditorPane : JComponent
	{
		private string contentType = "text/plain";
		private string text = "";
		private bool editable = true;
		public JEditorPane() { }
		public virtual void setContentType(string type) { contentType = type; }
		public virtual string getContentType() { return contentType; }
		public virtual void setText(string t) { text = t ?? ""; }
		public virtual string getText() { return text; }
		public virtual void setEditable(bool b) { editable = b; }
		public virtual bool isEditable() { return editable; }
	}

	public class JScrollPane : JComponent
	{
		private readonly java.awt.Component view;
		public JScrollPane(java.awt.Component view) { this.view = view; }
		public virtual java.awt.Component getViewport() { return view; }
		public override string toString() { return view is JEditorPane p ? p.getText() : java.lang.String.valueOf(view); }
	}

	public class JOptionPane : JComponent
	{
		public const int ERROR_MESSAGE = 0, INFORMATION_MESSAGE = 1, WARNING_MESSAGE = 2, QUESTION_MESSAGE = 3, PLAIN_MESSAGE = -1;

		public static void showMessageDialog(java.awt.Component parent, object message) { showMessageDialog(parent, message, "Message", INFORMATION_MESSAGE, null); }
		public static void showMessageDialog(java.awt.Component parent, object message, string title, int messageType) { showMessageDialog(parent, message, title, messageType, null); }
		public static void showMessageDialog(java.awt.Component parent, object message, string title, int messageType, Icon icon)
		{
			string kind = messageType == ERROR_MESSAGE ? "ERROR" : messageType == WARNING_MESSAGE ? "WARNING" : messageType == QUESTION_MESSAGE ? "QUESTION" : "INFO";
			java.lang.System.err.println("[" + kind + "] " + title + ": " + java.lang.String.valueOf(message));
		}
	}
}
