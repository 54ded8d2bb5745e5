/*
 * Abstract creator with one method per office suite, each returning a controller that drives that
 * suite's slide shows.
 */
namespace ZalroLio.Office.Factory
{
    public abstract class Factory
    {
        /// <summary>
        /// 微软工厂
        /// </summary>
        public abstract PowerPointOperationFactory CreatMicrosoftFactory();

        /// <summary>
        /// 金山工厂
        /// </summary>
        public abstract PowerPointOperationFactory CreatKingsoftFactory();
    }
}
