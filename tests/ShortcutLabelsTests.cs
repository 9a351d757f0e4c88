using Xunit;

public class ShortcutLabelsTests
{
    [Fact]
    public void LabelsPairTheirNameWithTheirValue()
    {
        ShortcutLabels.Initialize();
        Assert.Equal("SHOW_LAUNCHER_CONFIRM", ShortcutLabels.LabelPair03.name);
        Assert.Equal("SHOW_LAUNCHER_CONFIRM", ShortcutLabels.LabelPair03.value);
        Assert.Equal("HIDE_FROM_LIST", ShortcutLabels.LabelPair01.name);
        Assert.Equal(Resources.vl(1306791735), ShortcutLabels.LabelPair01.value);
    }
}
