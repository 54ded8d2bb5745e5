/*
 * Builds a draft list from a given MyWkBase, keeping it as its source and running GetData during
 * construction.
 */
using JalraTro;
namespace EvdaVo.Contrlers.DealContrls
{
   public class MyWkDraftList:MyWkList
    {
        private MyWkBase basesource;
        public MyWkDraftList(MyWkBase basesource)
        {
            this.basesource = basesource;
            GetData();
        }
        private void GetData()
        {
           
        }
    }
}
