/*
 * Initialize runs before the labels are read; ShowLauncherConfirm's value is its own name, while
 * HideFromList's value is the text Resources.vl gives for an id.
 */
using Xunit;

public class ShortcutLabelsTests
{
    [Fact]
    public void LabelsPairTheirNameWithTheirValue()
    {
        ShortcutLabels.Initialize();
        Assert.Equal("SHOW_LAUNCHER_CONFIRM", ShortcutLabels.ShowLauncherConfirm.name);
        Assert.Equal("SHOW_LAUNCHER_CONFIRM", ShortcutLabels.ShowLauncherConfirm.value);
        Assert.Equal("HIDE_FROM_LIST", ShortcutLabels.HideFromList.name);
        Assert.Equal(Resources.vl(1306791735), ShortcutLabels.HideFromList.value);
    }
}
