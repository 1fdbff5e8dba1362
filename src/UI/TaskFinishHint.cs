/// <summary>
/// Task toast: the text, then the progress ("3/5") when there is one. isFinish marks a finished
/// task or unlock and does not change the text. Shown and recorded like WaitOpenHint.
/// </summary>
public class TaskFinishHint
{
    public static readonly TaskFinishHint Instance = new TaskFinishHint();

    public void TextHint(string text, bool isFinish = false, string progress = "")
    {
        WaitOpenHint.Show(string.IsNullOrEmpty(progress) ? text : text + " " + progress);
    }
}
