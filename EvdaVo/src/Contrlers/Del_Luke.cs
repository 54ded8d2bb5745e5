using EvdaVo.Cotrols.DealPage;

namespace EvdaVo.Contrlers
{
    /// <summary>
    /// Callback that passes a UcBaseView together with a name.
    /// </summary>
    public delegate void Del_LukeRecieve(UcBaseView lukeBaseView,string name);



}
