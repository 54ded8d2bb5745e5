/*
 * Empty base type that drawable points such as EntPoint derive from.
 */
namespace EvdaVo.Core.Model.DrawObject
{
    public class Entity
    {
        public Entity() { }

    }
}
