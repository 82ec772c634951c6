/*
 * Tests every 3D point in the value spread against every axis-aligned box described by matching
 * min and max corner triples, and writes one hit flag per point-box pair. Inputs are read as flat
 * x, y, z slices, so triple k occupies slices 3k to 3k+2.
 */
#region using

using System.ComponentModel.Composition;

using VVVV.PluginInterfaces.V1;
using VVVV.PluginInterfaces.V2;
using VVVV.Core.Logging;

#endregion using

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
        ISpread<bool> FOutputHit;
        
        #endregion fields & pins

        [Import()]
        ILogger FLogger;

        //called when data for any output pin is requested

        public void Evaluate(int SpreadMax)
        {
            int VecCount = FInputValue.SliceCount / 3;
            // The number of boxes comes only from the min spread, and the max spread is indexed by
            // the same triple j.
            int BVecCount = FInputMinValue.SliceCount / 3;
            // Seven slices give two points, since the leftover slice is dropped, and having no
            // points or no boxes leaves the output empty.
            FOutputHit.SliceCount = VecCount * BVecCount;
 
            for (int i=0; i<VecCount; i++)
            {
                for (int j=0; j<BVecCount; j++)
                {
                    // The comparisons are strict, so a point exactly on a face misses.
                    if (FInputValue[3 * i + 0] > FInputMinValue[3 * j + 0] && FInputValue[3 * i + 0] < FInputMaxValue[3 * j + 0] && FInputValue[3 * i + 1] > FInputMinValue[3 * j + 1] && FInputValue[3 * i + 1] < FInputMaxValue[3 * j + 1] && FInputValue[3 * i + 2] > FInputMinValue[3 * j + 2] && FInputValue[3 * i + 2] < FInputMaxValue[3 * j + 2])                     {                     
                        // Results are grouped by box: with 2 points, box 1's flags land at slices
                        // 2 and 3.
                        FOutputHit[VecCount * j + i] = true;
                    }
                    else
                    {
                        FOutputHit[VecCount * j + i] = false;
                    }
                }
            }
        }
    }
}
