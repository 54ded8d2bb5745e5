/*
 * Callback type that receives a selected rectangle by value.
 */
using System.Drawing;

namespace EvdaVo.UItool
{
    public delegate void Del_SelectRect(Rectangle rectcopy);
}
