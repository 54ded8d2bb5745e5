/*
 * Fetches one micro-course's detail from the remote home API and keeps it in a
 * MicroCourseDetailModel. LoadMicroCourseDetail sends the logged-in user's ID with the course ID.
 * Its callback hands the reply to HandlerResult, which stores the reply's data only on success.
 * The loaded callback then runs if detail data is present. A null or unsuccessful reply leaves the
 * previously stored data in place, so loaded can still fire with detail stored by an earlier call.
 */
using Foundation;
using EvdaVo.Properties;
using System;
using System.Collections.Generic;

using EvdaVo.CoreHelper.UIHelper;

namespace EvdaVo.Core.Model.MicroCourseObject
{
    class MicroCourseModel
    {
        public MicroCourseModel() { }

        #region 微课详情
        /// <summary>
        /// Only MicroCourseDetailData is written by the code here; IsLocal, MicroCourseID and
        /// LocalSQLData stay at their defaults unless set elsewhere.
        /// </summary>
        internal class MicroCourseDetailModel
        {
            /// <summary>
            /// 是否为本地微课
            /// </summary>
            internal bool IsLocal;
            /// <summary>
            /// 微课ID
            /// </summary>
            internal string MicroCourseID;
            /// <summary>
            /// 微课详情
            /// </summary>
            internal RalviRex.HOGetWkxxById_Data MicroCourseDetailData;
            /// <summary>
            /// 本地微课数据
            /// </summary>
            internal Dictionary<string, string> LocalSQLData;
        }
        #endregion

        internal class MicroCourseDetail
        {
            /// <summary>
            /// One model instance is reused across loads, and each successful reply overwrites its
            /// detail data.
            /// </summary>
            internal MicroCourseDetailModel MicroCourseDetailModel { get; set; } = new MicroCourseDetailModel();
            #region 加载微课详情
            internal void LoadMicroCourseDetail(string MicroCourseID, Action<MicroCourseDetailModel> loaded = null)
            {
                // The request is asynchronous. MicroCourseDetailData is filled in later, inside
                // HandlerResult; loaded then gets the detail on the reply's thread.
                RalviRex.DalbedexHomeAPI.getWkxxById(new RalviRex.HOGetWkxxById_InParam()
                {
                    loginid = SytaRo.ProjectConfig.Instance.LoginID,
                    wkid = MicroCourseID
                }, (result, error) =>
                {
                    HandlerResult(result, error);
                    if (MicroCourseDetailModel.MicroCourseDetailData != null) loaded?.Invoke(MicroCourseDetailModel);
                });
            }

            #region 回调
            private void HandlerResult<T>(T result, Error error) where T : RalviRex.HOGetWkxxById_OutParam
            {
                // A null reply counts as the server being offline; this is only written to the
                // console and nothing is stored.
                if (result == null)
                    Console.WriteLine(Resources.ServerNotOnline);
                else
                {
                    // The success flag is compared as text ignoring case, so "True" or "TRUE" also
                    // count; any other value, or a null flag, leaves the data unchanged.
                    if (result != null && result.isSuccess.Equals("true", StringComparison.InvariantCultureIgnoreCase))
                        MicroCourseDetailModel.MicroCourseDetailData = result.data;
                }
            }
            #endregion

            #endregion
        }
    }
}
