using System;

namespace EvdaVo.UItool
{
    /// <summary> Win32 </summary> 
    [Serializable]
    public struct RECT
    {
        /// <summary> Win32 </summary> 
        public int Left;
        /// <summary> Win32 </summary> 
        public int Top;
        /// <summary> Win32 </summary> 
        public int Width;
        /// <summary> Win32 </summary> 
        public int Height;
    }
}
