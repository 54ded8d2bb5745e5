using EvdaVo.Cotrols.DealPage;

namespace EvdaVo.Contrlers
{
    /// <summary>
    /// Callback that passes a LukeBaseView together with a name.
    /// </summary>
    public delegate void Del_LukeRecieve(LukeBaseView lukeBaseView,string name);



}
