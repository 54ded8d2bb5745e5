
/*
 * Declares a callback type that receives a UserAction value.
 */
namespace EvdaVo.Protocol
{
    public delegate void Del_Manual(UserAction action);
}
