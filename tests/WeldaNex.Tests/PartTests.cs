using Xunit;

public class PartTests
{
	[Fact]
	public void BatteryInfoComesThroughTheJavaBridgeNotItsFailureValue()
	{
		float level = BatteryInfoBinding.GetBatteryLevel();
		Assert.InRange(level, 0f, 1f);
		Assert.InRange(BatteryInfoBinding.GetBatteryState(), 0, 3);
	}
}
