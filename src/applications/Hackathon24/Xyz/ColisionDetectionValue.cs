/*
 * Counts, for each axis-aligned box, how many 3D points lie strictly inside it. Each input spread
 * is read as flat x, y, z triples: points come from the value spread, and matching box corners
 * from the min and max spreads. Evaluate compares every point against every box and writes one hit
 * count per box.
 */
#region usings
using System;
using System.ComponentModel.Composition;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;

using VVVV.Core.Logging;
#endregion usings

namespace VVVV.Nodes
{
	#region PluginInfo
	[PluginInfo(Name = "ColisionDetectionNew", Category = "Value", Help = "Basic template with one value in/out", Tags = "")]
	#endregion PluginInfo
	public class ValueColisionDetectionNewNode : IPluginEvaluate
	{
		#region fields & pins
		[Input("Value XyzXyz", DefaultValue = 0.0)]
		ISpread<double> FInputValue;

		[Input("MinValue XyzXyz", DefaultValue = 0.0)]
		ISpread<double> FInputMinValue;

		[Input("MaxValue XyzXyz", DefaultValue = 1.0)]
		ISpread<double> FInputMaxValue;

		[Output("OutputHit")]
		ISpread<double> FOutputHit;

		[Import()]
		ILogger FLogger;
		#endregion fields & pins

		//called when data for any output pin is requested
		public void Evaluate(int SpreadMax)
		{

			// Integer division drops leftover slices, so 7 values give 2 points and the seventh
			// value is ignored.
			int inputSpreadCount = FInputValue.SliceCount / 3;
			int minSpreadCount = FInputMinValue.SliceCount / 3;
			int maxSpreadCount = FInputMaxValue.SliceCount / 3;
			// Box count follows whichever corner spread holds more triples.
			int count = Math.Max(minSpreadCount, maxSpreadCount);

			FOutputHit.SliceCount = count;
			for (int j = 0; j < count; j++)
			{
				// Reset before counting, since the loop below only increments.
				FOutputHit[j] = 0;

				for (int i = 0; i < inputSpreadCount; i++)
				{
					// Comparisons are strict, so a point with x = 1 against a max x of 1 is not
					// counted.
					if (FInputValue[i * 3] > FInputMinValue[j * 3] && FInputValue[i * 3] < FInputMaxValue[j * 3]
						&& FInputValue[i * 3+1] > FInputMinValue[j * 3 + 1] && FInputValue[i * 3+1] < FInputMaxValue[j * 3 + 1]
						&& FInputValue[i * 3+2] > FInputMinValue[j * 3 + 2] && FInputValue[i * 3+2] < FInputMaxValue[j * 3 + 2]) {

						FOutputHit[j]++;

					}
				}
			}
		}
	}
}
