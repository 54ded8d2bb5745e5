/*
 * Gives detail loaders a shared model field and an overridable LoadDetail that does nothing;
 * MyWkList derives from MyWkBase.
 */
using EvdaVo.Cotrols.DealCtrls.MyLuke.subCtrls;
using log4net;

namespace EvdaVo.Contrlers.DealContrls
{
   public class MyWkDetailBase
    {
       public JalraTro.lukeDetailModel DataDetailModel = new JalraTro.lukeDetailModel();
       public virtual void LoadDetail(string wkid) { }

    }
   public  class MyWkList:MyWkBase
    {
        
    }

}
