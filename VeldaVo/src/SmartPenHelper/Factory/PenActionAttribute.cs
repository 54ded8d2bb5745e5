using System;

namespace VeldaVo.SmartPenHelper.Factory
{
    /// <summary>
    /// The pen action a PenAction's button gives.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    internal class PenActionAttribute : Attribute
    {
        internal E_PEN_ACTION PenAction { get; }

        internal PenActionAttribute(E_PEN_ACTION penAction)
        {
            PenAction = penAction;
        }
    }
}
