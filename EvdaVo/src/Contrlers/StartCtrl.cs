/*
 * Declares a class that has only an empty parameterless constructor and holds no state.
 */
namespace EvdaVo.Contrlers
{
    public class StartCtrl
    {
        public StartCtrl()
        {
        }
    }
}
