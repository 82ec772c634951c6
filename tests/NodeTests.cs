/*
 * Runs both plug-ins through Host.Run on shared points and boxes, comparing the printed output.
 */
using Xunit;

public class NodeTests
{
	/// <summary>
	/// Three points as flat xyz triples; Min and Max give boxes [0,1] and [1,6] on each axis.
	/// </summary>
	const string Points = "Value XyzXyz=0.5,0.5,0.5,0.2,0.2,0.2,5,5,5";
	const string Min = "MinValue XyzXyz=0,0,0,1,1,1";
	const string Max = "MaxValue XyzXyz=1,1,1,6,6,6";

	[Fact]
	public void XyzCountsThePointsInsideEachBox()
	{
		Assert.Equal("OutputHit: 2 1\n", Host.Run("Xyz", Points, Min, Max));
	}

	[Fact]
	public void NodeColisionDetectionNewTellsForEachBoxAndPointWhetherItIsInside()
	{
		// One flag per box and point, box by box.
		Assert.Equal("OutputHit: True True False False False True\n", Host.Run("NodeColisionDetectionNew", Points, Min, Max));
	}

	//boxes [1,3] and [0,3], the one MaxValue wrapping round; points on a min face, inside, on a max face
	[Theory]
	[InlineData("Xyz", "OutputHit: 1 2\n", "OutputHit: 0 0\n")]
	[InlineData("NodeColisionDetectionNew", "OutputHit: False True False True True False\n", "OutputHit:\n")]
	public void FacesAreOutsideShortMaxWrapsAndNoPointsGiveNoHits(string plugin, string facesAndWrap, string noPoints)
	{
		// Box [1,3] holds only the middle point and box [0,3] the first two, giving 1 2.
		Assert.Equal(facesAndWrap, Host.Run(plugin, "Value XyzXyz=1,2,2,2,2,2,2,2,3", "MinValue XyzXyz=1,1,1,0,0,0", "MaxValue XyzXyz=3,3,3"));
		Assert.Equal(noPoints, Host.Run(plugin, "MinValue XyzXyz=1,1,1,0,0,0", "MaxValue XyzXyz=3,3,3"));
	}
}
