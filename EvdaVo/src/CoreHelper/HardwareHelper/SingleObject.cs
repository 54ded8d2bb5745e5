/*
 * Shares two weak references through one static instance, so the views they point to can still be
 * garbage collected.
 */
using System;
using System.Windows;

namespace EvdaVo.CoreHelper.HardwareHelper
{
    public class SingleObject
    {
        public WeakReference syncView = null;

        public WeakReference myWkView = null;


        public SingleObject()
        {
        }

        /// <summary>
        /// s单例对象
        /// </summary>
        public static SingleObject obj = new SingleObject();
    }
}
