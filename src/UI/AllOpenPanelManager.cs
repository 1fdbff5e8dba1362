using System.Collections.Generic;

/// <summary>
/// The special panels (bulletin, sign-in, seven-day reward, detailed list) open at the moment; the
/// beginner guide waits while any is open.
/// </summary>
public static class AllOpenPanelManager
{
    private static readonly List<AllPanelName> openPanels = new List<AllPanelName>();

    public static void AddOnePanel(AllPanelName panel)
    {
        if (!openPanels.Contains(panel))
            openPanels.Add(panel);
    }

    public static void RemoveOnePanel(AllPanelName panel)
    {
        openPanels.Remove(panel);
    }

    public static bool IsOpenSpecialPanel()
    {
        return openPanels.Count > 0;
    }
}
