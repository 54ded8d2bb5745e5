/*
 * Holds a control together with an integer color index value.
 */
using System.Windows.Forms;

namespace EvdaVo.UItool
{
    class SpecialPackage
    {
        public Control ctrol;
        public int Colorindexi;
    }
}
