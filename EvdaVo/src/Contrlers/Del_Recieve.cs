/*
 * Callback type that hands over a LogPageBase instance with a name.
 */
using EvdaVo.Cotrols.LogPage;

namespace EvdaVo.Contrlers
{
    public delegate void Del_Recieve(LogPageBase logPageBase,string name);
}
