/*
 * Tri-state values for Office interop calls: false is 0, and true is -1 or its variant 1.
 */
using System.Runtime.InteropServices;

namespace Microsoft.Office.Core
{
    [TypeIdentifier("2df8d04c-5bfa-101b-bde5-00aa0044de52", "Microsoft.Office.Core.MsoTriState")]
    public enum MsoTriState
    {
        msoCTrue = 1,
        msoFalse = 0,
        msoTrue = -1,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3
    }
}
