/*
 * Holds one shared instance, created when the type is first used, that keeps weak references to
 * two views so they can still be garbage-collected.
 */
using EvdaVo.Contrlers;
using EvdaVo.Contrlers.CnstUtity;

using EvdaVo.PlayerView;
namespace EvdaVo.LukeHelper
{
    /// <summary>
    /// 单例模式
    /// </summary>
    public class SingleObject
    {
        public System.WeakReference syncView = null;
        public System.WeakReference myWkView = null;
        public static SingleObject obj = new SingleObject();
    }
}
