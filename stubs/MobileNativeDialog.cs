// Stand-in for the native pop-up plug-in (MobileNativeDialog, MNDialogResult): a device-UI
// stand-in. The constructor prints the title and message and leaves the dialog open; the host
// answers it YES or NO, which raises OnComplete.
using System;

public enum MNDialogResult
{
	YES,
	NO
}

public class MobileNativeDialog
{
	/// <summary>The dialog waiting for an answer, if any.</summary>
	public static MobileNativeDialog Open { get; private set; }

	public event Action<MNDialogResult> OnComplete;

	public MobileNativeDialog (string title, string message)
	{
		Console.WriteLine ("[dialog] " + title + ": " + message + " (yes/no)");
		Open = this;
	}

	/// <summary>Host side: closes the open dialog with this answer.</summary>
	public static void Answer (MNDialogResult result)
	{
		MobileNativeDialog dialog = Open;
		Open = null;
		if (dialog != null && dialog.OnComplete != null)
			dialog.OnComplete (result);
	}
}
