/*
 * Performs the actions for the single record held in lkID: delete, open the web editors, share by
 * QR code, share to campus, sync and publish. Delete, share-to-campus and publish first ask for
 * confirmation in a modal MsgBox, and only OK goes on. Each of these then branches on
 * lkID.isLocal. Server records go through AlteVia.DalbedexVideoEditingAPI with an asynchronous
 * callback, and local records are changed through JalraTro.SqlModel. Afterwards
 * MyLukeCtrl.Current.ChgShowType is called with SEVER or LOCAL to match the branch. The server
 * callbacks call it again and write the reply outcome into isOptSuc.
 */
using EvdaVo.Contrlers;
using EvdaVo.Protocol;
using EvdaVo.SocketManage.subCtrls;
using EvdaVo.UItool;
using EvdaVo.Uitools;

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using log4net;
using System.Diagnostics;
using System.Windows.Forms;
using EvdaVo.Cotrols.DealCtrls.MyLuke;
using EvdaVo.LukeHelper;


using DalvaRel;


namespace EvdaVo.Contrlers.DealContrls
{
    /// <summary>
    /// 自控的操作
    /// </summary>
   public  class MyLukeOptCtrl
    {
        /// <summary>
        /// Record that every action works on. It is fixed at construction, and each method reads
        /// isLocal, data or sqlData from it when it runs.
        /// </summary>
        JalraTro.lukeModel lkID;
        /// <summary>
        /// Outcome of the last server reply, written by the three callbacks. volatile makes a write
        /// from a callback thread visible to other threads without caching.
        /// </summary>
        volatile bool isOptSuc = false;
        /// <summary>
        /// getJsrz overwrites this on every call, so this initial empty instance only matters
        /// before the first call.
        /// </summary>
        DalvaRel.USGetUserInfo_Data userinfo = new USGetUserInfo_Data();

        public MyLukeOptCtrl(JalraTro.lukeModel lkID)
        {
            this.lkID = lkID;
        }
        /// <summary>
        /// 根据ID源地址删除
        /// </summary>
        /// <returns></returns>
        public  bool DeleteByLkID()
        {
            //根据源地址如果在线则删除服务器的


            string tip = "";
            if (!lkID.isLocal)
            {
                tip = "您将删除云端文件，确定删除？";
            }
            else
            {
                tip = "微课未上传，您将删除本地文件，确定删除？";
            }


            // The dialog is modal. Any result other than OK leaves the record untouched.
            MsgBox mtx = new MsgBox(tip, "删除");
            mtx.TopMost = true;

            //在线删除是直接调用接口
            if (mtx.ShowDialog() == DialogResult.OK)
            {

                // The delete request is asynchronous. The list is refreshed right after the
                // request is sent and again in HandlerResult.
                if (!lkID.isLocal)
                {


                    // A server delete needs the login id and the record's server id. The reply
                    // arrives later in HandlerResult.
                    AlteVia.VIDeleteWkxxById_InParam nwkinfo = new AlteVia.VIDeleteWkxxById_InParam();
                    nwkinfo.loginid = SytaRo.Config.Current.LoginID;
                    nwkinfo.wkid = lkID.data.id;

                    Foundation.handler<AlteVia.VIDeleteWkxxById_OutParam> CallBack =
                        HandlerResult<AlteVia.VIDeleteWkxxById_OutParam>;


                  
                 AlteVia.DalbedexVideoEditingAPI.deleteWkxxById(nwkinfo, CallBack);
                    MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);



                }
                else
                {
                    //未上传完成不能删除
                    if (lkID.isUpload())
                    {
                        // While isUpload() returns true, a local delete is refused and only this
                        // notice is shown.
                        MsgBox2 mtx3 = new MsgBox2("您的微课正在同步中，暂时无法删除", "删除");
                        mtx3.TopMost = true;
                        mtx3.ShowDialog();

                    }
                    else
                    {

                        // Removes the local row by its id, then calls ChgShowType with LOCAL and
                        // ALL.
                        JalraTro.SqlModel.delete(lkID.data.id);
                       MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL);
                        //删除sqlite数据
                    }

                   
                }

              

               


            }
         

            // Returns true after OK, Cancel and a refused delete alike, so callers cannot tell
            // from it whether anything was removed.
            return true;
        }

        /// <summary>
        /// 打开基本编辑界面
        /// </summary>
        /// <returns></returns>
        public bool EditBase()
        {
            string token = SytaRo.Config.Current.Token;
            string loginid = SytaRo.Config.Current.LoginID;
            string vdid = lkID.data.id;
            string url = "";
            // The page name is appended directly to the teacherWeb value, so that value must
            // already end with the separator the path needs. Query values are concatenated as they
            // are.
            url = EvvoZa.SeverGlobal.Current["teacherWeb"] + "MecroLessionBaseEdit?wkid=" + vdid +
              "&loginid=" + loginid + "&token=" + token;
            ProcessStartInfo Info = new ProcessStartInfo(url);
            // The URL is passed as the file name to Process.Start, so it is opened by whatever the
            // system associates with it.
            Process proc = Process.Start(Info);
            return true;
        }

        /// <summary>
        /// 打开字幕编辑界面
        /// </summary>
        /// <returns></returns>
        public bool EditSubtitle()
        {
             string token = SytaRo.Config.Current.Token;
            string loginid = SytaRo.Config.Current.LoginID;
            string vdid =  lkID.data.id ;
            string url = "";
            // Same URL form as EditBase; only the page name differs.
            url = EvvoZa.SeverGlobal.Current["teacherWeb"] + "microLession-edit-zimu?wkid=" + vdid +
                "&loginid=" + loginid + "&token=" + token ;

            ProcessStartInfo Info = new ProcessStartInfo(url) ;
            Process proc = Process.Start(Info);
            return true;
        }


        /// <summary>
        /// 分享微课
        /// </summary>
        /// <returns></returns>
        public bool Share()
        {


            //生成二维码

            UItool.RenderQrCode rqc = new UItool.RenderQrCode();
            string url = "https://s.microlesson.example/shareMiniprogram/?from=share&wkid=" + lkID.data.id +
                "&spgkly=01";

            // The QR image is rendered from url2, and the path returned by RenderQrCode1 is handed
            // to QrcodeNew.
            string url2 = "https://m.microlesson.example/detail_h5.html?share_from=pc_t&wkid=" + lkID.data.id 
                + "&spgkly=01";
            string path = rqc.RenderQrCode1(url2);

            //打开分享窗口

            QrcodeNew selectAdds = new QrcodeNew(path);
            selectAdds.TopMost = true;
            // Nothing depends on the dialog result; Share returns true either way.
            if (selectAdds.ShowDialog() == DialogResult.OK)
            {
            }

            return true;
        }


        /// <summary>
        /// 把视频共享至校园
        /// </summary>
        /// <returns></returns>
        public bool ShareSchool()
        {
            MsgBox mtx = new MsgBox("微课将共享至校园微课，管理员审核通过后本校用户可见，确定共享吗？",
                 "共享");
            mtx.TopMost = true;

            if (mtx.ShowDialog() == DialogResult.OK)
            {
                if (!lkID.isLocal)
                {
                    // A server share sets gkfw to "02" through shareWkxxById, and
                    // HandlerResultShareSchool receives the reply.
                    AlteVia.VIShareWkxxById_InParam nwkinfo = new AlteVia.VIShareWkxxById_InParam();
                    nwkinfo.loginid = SytaRo.Config.Current.LoginID;
                    nwkinfo.wkid = lkID.data.id;
                    nwkinfo.gkfw = "02"; //校园

                    Foundation.handler<AlteVia.VIShareWkxxById_OutParam> CallBack =
                   HandlerResultShareSchool<AlteVia.VIShareWkxxById_OutParam>;
                    AlteVia.DalbedexVideoEditingAPI.shareWkxxById(nwkinfo, CallBack);
                    MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);

                }
                else
                {

                    Dictionary<string, string> ct = new Dictionary<string, string>();
                    // Locally only the gkfw column is set to "02". Publish later reads this same
                    // key from sqlData to pick its prompt.
                    ct["gkfw"] = "02";


                    JalraTro.SqlModel.update(lkID.data.id, ct);

                     MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL);

                }

            }

            return true;
        }




        /// <summary>
        /// 处理同步的微课
        /// </summary>
        /// <returns></returns>
        public  bool Sync()
        {

            // When sphczt is "1", the method only shows MsgBox4 and starts no upload. Any other
            // value takes the sync path.
            if (lkID.sqlData["sphczt"] == "1")
            {
                MsgBox4 msg1 = new MsgBox4();

                msg1.TopMost = true;
                msg1.ShowDialog();

            }
            else
            {
                MsgBox3 msg = new MsgBox3("正在同步...", "同步");
                msg.TopMost = true;
                msg.Owner = (Form)CenterCtrl.Current._fmain;
                msg.StartPosition = FormStartPosition.CenterParent;
                // ShowDialog blocks, so the handler hookup and the upload below run only after the
                // user closes the progress box.
                msg.ShowDialog();
                //上传完成事件
              lkID.uploadCompletedHandler = uploadCompleted;


                // The completion handler is attached before this check, so it is set even when
                // isUp ends the method early and no new task starts.
                if (lkID.isUp)
                {
                    return true;
                }

                //上传不能放在其它的地方会出现多倍的上传
                Task tnew = new Task(
                    () =>
                    {

                        lkID.upload();

                    });
                // The upload runs on a started Task that is not awaited, so ChgShowType below runs
                // at once, before the upload finishes.
                tnew.Start();
                MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL);



            }
          

            return true;
        }

        /// <summary>
        /// 完成同步
        /// </summary>
        void uploadCompleted()
        {
            // Runs when the record raises uploadCompletedHandler, and only switches the list to
            // LOCAL and ALL.
            MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL);
        }

        /// <summary>
        /// 发布
        /// </summary>
        /// <returns></returns>
        public bool Publish()
        {

            string alrt = "";
            if (!lkID.isLocal)
            {
                // A gkfw of "01" gives the private prompt, and any other value gives the campus
                // prompt. Server records read gkfw from data, local ones from sqlData.
                if (lkID.data.gkfw == "01")
                {
                    alrt = "当前微课共享范围为：私有（仅自己可见），确定发布吗？";

                }
                else
                {
                    alrt = "当前微课共享范围为：校园微课（发布后需管理员审核，通过后本校用户可见），确定发布吗？";

                }
            }
            else
            {
                if (lkID.sqlData["gkfw"] == "01")
                {
                    alrt = "当前微课共享范围为：私有（仅自己可见），确定发布吗？";

                }
                else
                {
                    alrt = "当前微课共享范围为：校园微课（发布后需管理员审核，通过后本校用户可见），确定发布吗？";

                }
            }
            MsgBox mb = new MsgBox(alrt, "发布");

            mb.TopMost = true;
            if (mb.ShowDialog() == DialogResult.OK)
            {

                if (!lkID.isLocal)
                {

                    AlteVia.VISaveWkFbztById_InParam nwkinfo = new AlteVia.VISaveWkFbztById_InParam();
                    nwkinfo.loginid = SytaRo.Config.Current.LoginID;
                    nwkinfo.wkid = lkID.data.id;
                    // Publishing sends zt "02" to saveWkFbztById; the local branch writes the same
                    // value into the zt column.
                    nwkinfo.zt = "02";

                    Foundation.handler<AlteVia.VISaveWkFbztById_OutParam> CallBack =
                   HandlerResultPublish<AlteVia.VISaveWkFbztById_OutParam>;

                    AlteVia.DalbedexVideoEditingAPI.saveWkFbztById(nwkinfo, CallBack);
                    MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);


                }
                else
                {
                    Dictionary<string, string> ct = new Dictionary<string, string>();
                    ct["zt"] = "02";
                    
                    JalraTro.SqlModel.update(lkID.data.id, ct);

                    MyLukeCtrl.Current.ChgShowType(LukeType.LOCAL, LukeShowType.ALL);

                }

            }




            return true;
        }



        //删除的响应
        private void HandlerResult<T>(T result, Foundation.Error error) where T : AlteVia.VIDeleteWkxxById_OutParam
        {
            // The list is switched to SEVER and ALL before the result is checked, so this also
            // happens when result is null.
            MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);



            if (result == null)
            {
                // A null result is treated as the server being unreachable, and isOptSuc keeps its
                // previous value.
                Console.WriteLine("服务器不在线!");
            


            }
            else
            {
                // isSuccess is lower-cased before the comparison, so "True" and "TRUE" also count
                // as success. Any other string clears isOptSuc.
                if (result != null && result.isSuccess.ToLower() == "true")
                {
                    isOptSuc = true;
                }
                else
                {
                    isOptSuc = false;
                }
            }
        }

        /// <summary>
        /// Same handling as HandlerResult, for the share-to-campus reply.
        /// </summary>
        private void HandlerResultShareSchool<T>(T result, Foundation.Error error) where T : AlteVia.VIShareWkxxById_OutParam
        {
            MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);



            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
               



            }
            else
            {
             
                if (result != null && result.isSuccess.ToLower() == "true")
                {
                    isOptSuc = true;
                }
                else
                {
                    isOptSuc = false;
                }
            }
        }



        //发布的响应
        private void HandlerResultPublish<T>(T result, Foundation.Error error) where T : AlteVia.VISaveWkFbztById_OutParam
        {
            // Same handling again, for the publish reply.
            MyLukeCtrl.Current.ChgShowType(LukeType.SEVER, LukeShowType.ALL);



            if (result == null)
            {
                Console.WriteLine("服务器不在线!");
              



            }
            else
            {
              
                if (result != null && result.isSuccess.ToLower() == "true")
                {
                    isOptSuc = true;
                }
                else
                {
                    isOptSuc = false;
                }
            }
        }

        //判断是否实名认证
        public string getJsrz()
        {
          // Reloads the user info on every call. No user info returns "", user info without
          // sysJsrz returns "01", and otherwise rzzt is returned as stored.
          userinfo= LukeBaseinfosDown.UserInfo;
            if (userinfo != null)
            {
                if (userinfo.sysJsrz == null)
                {
                    return "01";
                }
                else
                {
                    return userinfo.sysJsrz.rzzt;
                }
            }
            return "";
        }
    }
}
