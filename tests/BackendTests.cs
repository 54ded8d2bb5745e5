using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using AlteVia;
using DalbedexCommonModel;
using DalvaRel;
using EvvoZa;
using Foundation;
using QuaroVia;
using RalviRex;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The backend server stand-in on a free 127.0.0.1 port, with the client (SeverGlobal) pointed at it.
    /// </summary>
    public class BackendServerFixture : IDisposable
    {
        /// <summary>
        /// FreePort lets the OS pick an unused loopback port, so the fixture never relies on a
        /// fixed one such as 8750.
        /// </summary>
        public BackendServer.Server Server { get; } = new BackendServer.Server(BackendServer.Server.FreePort());

        public BackendServerFixture()
        {
            Server.Backend.Latest = new BackendServer.VersionRecord { Version = "2.0.0.0", ExeDownload = Server.Url + "/EvdaVo.zip" };
            Server.Start();
            // The server listens before any test runs, and from here on every API call in the
            // process goes to this address.
            SeverGlobal.Current.UseServer(Server.Url);
        }

        public void Dispose()
        {
            // Stopping the listener makes the server's blocked accept throw, which ends its
            // listening thread.
            Server.Stop();
        }
    }

    /// <summary>
    /// Runs alone: HttpRequest's busy flag, ProjectConfig's token and SeverGlobal are process-wide.
    /// </summary>
    [CollectionDefinition("Backend", DisableParallelization = true)]
    public class BackendCollection : ICollectionFixture<BackendServerFixture>
    {
    }

    [Collection("Backend")]
    public class BackendTests
    {
        readonly BackendServerFixture fixture;

        public BackendTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
        }

        /// <summary>
        /// Runs one of 013's calls and waits for its callback.
        /// </summary>
        static (T result, Error error) Call<T>(Action<handler<T>> call)
        {
            // TrySetResult ignores any second invocation of the callback instead of throwing.
            var done = new TaskCompletionSource<(T, Error)>();
            call((result, error) => done.TrySetResult((result, error)));
            // A callback that never arrives fails the test after 40 seconds rather than hanging
            // the run.
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(40)), "the callback never came");
            return done.Task.Result;
        }

        static LOLoginByPassword_Data SignIn(string phone)
        {
            var reply = Call<LOLoginByPassword_OutParam>(h => QuaneRixAPI.loginByPassword(
                new LOLoginByPassword_InParam { phonenum = phone, password = "pw", usertype = "01", gjqh = "+86" }, h)).result;
            // The comparison is lowercased so that either "True" or "true" passes.
            Assert.Equal("true", reply.isSuccess.ToLower());
            return reply.data;
        }

        [Fact]
        public void SignsInWithASentSmsCodeOnly()
        {
            // No code has been sent yet, so this first try is refused, and its msgCode maps to the
            // message key "Src_Login_0002".
            var refused = Call<LOLoginByValidateCode_OutParam>(h => QuaneRixAPI.LoginByValidateCode(
                new LOLoginByValidateCode_InParam { phonenum = "13900000001", phonecode = "1234", usertype = "01", zdlx = "C" }, h)).result;
            Assert.Equal("False", refused.isSuccess);
            Assert.Equal("Src_Login_0002", SeverResult.Current[refused.msgCode]);

            var sent = Call<LOSendValidateCode_OutParam>(h => QuaneRixAPI.SendValidateCode(
                new LOSendValidateCode_InParam { phonenum = "13900000001", usertype = "01", yzmlx = "04" }, h));
            Assert.Null(sent.error);
            Assert.Equal("True", sent.result.isSuccess);
            // The token is cleared here so that the NotEqual check below can only pass through a
            // token set by this sign-in.
            ProjectConfig.Instance.Token = string.Empty;
            var signedIn = Call<LOLoginByValidateCode_OutParam>(h => QuaneRixAPI.LoginByValidateCode(
                new LOLoginByValidateCode_InParam { phonenum = "13900000001", phonecode = "1234", usertype = "01", zdlx = "C" }, h)).result;
            Assert.Equal("True", signedIn.isSuccess);
            Assert.Equal("13900000001", signedIn.data.phonenum);
            Assert.Equal(10, signedIn.data.loginid.Length);
            Assert.NotEqual(string.Empty, ProjectConfig.Instance.Token); // from the reply's token header
        }

        [Fact]
        public void SignInRefusalsMapToMessageKeys()
        {
            Assert.Equal("Src_Login_0001", SeverResult.Current["login_0001-4"]);
            Assert.Equal("Src_Login_0010_5", SeverResult.Current["login_0001-5"]); // the fifth failed try
            Assert.Equal("Src_Login_0010", SeverResult.Current["login_0010-30"]);
            // A code with no mapping gives an empty string rather than throwing.
            Assert.Equal(string.Empty, SeverResult.Current["no_such_code"]);
        }

        [Fact]
        public void PasswordSignInGivesATokenThatAutoSignInAccepts()
        {
            string loginid = SignIn("13900000002").loginid;
            string token = ProjectConfig.Instance.Token;

            var auto = Call<LOLoginForCAuto_OutParam>(h => QuaneRixAPI.loginForCAuto(new LOLoginForCAuto_InParam { loginid = loginid, token = token }, h)).result;
            Assert.NotEqual("False", auto.isSuccess); // Program.HandlerResult's test
            Assert.Equal(loginid, auto.data.loginid);

            // The same loginid with a token the server never issued is refused.
            var refused = Call<LOLoginForCAuto_OutParam>(h => QuaneRixAPI.loginForCAuto(new LOLoginForCAuto_InParam { loginid = loginid, token = "forged" }, h)).result;
            Assert.Equal("False", refused.isSuccess);
        }

        [Fact]
        public void QrCodeWaitsUntilConfirmedThenSignsIn()
        {
            string qrcode = Call<LOGetQRcode_OutParam>(h => QuaneRixAPI.getQRcode(new LOGetQRcode_InParam(), h)).result.data;
            Func<LOCheckQRLogin_Data> poll = () => Call<LOCheckQRLogin_OutParam>(h => QuaneRixAPI.checkQRLogin(new LOCheckQRLogin_InParam { qrcode = qrcode }, h)).result.data;
            // The code goes from "201" before confirmation to "200" once a signed-in user confirms
            // it, then to "203" on the next poll.
            Assert.Equal("201", poll().code);

            string loginid = SignIn("13900000003").loginid;
            var confirmed = Call<LOQrcodeLogin_OutParam>(h => QuaneRixAPI.qrcodeLogin(new LOQrcodeLogin_InParam { qrcode = qrcode, loginid = loginid }, h)).result;
            Assert.Equal("True", confirmed.isSuccess);
            var signedIn = poll();
            Assert.Equal("200", signedIn.code);
            Assert.Equal(loginid, signedIn.loginid);
            Assert.Equal("203", poll().code); // used up
        }

        [Fact]
        public void UserInfoIsTheSignedInUsers()
        {
            string loginid = SignIn("13900000004").loginid;
            var info = Call<USGetUserInfo_OutParam>(h => DalbedexUserAPI.getUserInfo(new USGetUserInfo_InParam { loginid = loginid, usertype = "01" }, h)).result;
            Assert.Equal("13900000004", info.data.phonenum);
            Assert.Empty(info.data.sysUserConfig);
        }

        [Fact]
        public void LicenceChecksAreRefusedOnEveryRoute()
        {
            string loginid = SignIn("13900000005").loginid;
            foreach (string type in new[] { "01", "02", "03" }) // plain, postWithRight, postWithAliRight
            {
                var auth = Call<USGetAuthByType_OutParam>(h => DalbedexUserAPI.getAuthByType(new USGetAuthByType_InParam { loginid = loginid, type = type }, h));
                // Each call itself succeeds at the transport level, with no error; the refusal
                // arrives only as isSuccess "False" with no data.
                Assert.Null(auth.error);
                Assert.Equal("False", auth.result.isSuccess);
                Assert.Null(auth.result.data);
            }
            var activation = Call<USSerialNumActive_OutParam>(h => DalbedexUserAPI.serialNumActive(new USSerialNumActive_InParam { loginid = loginid, serialNum = "ANY-SERIAL" }, h)).result;
            Assert.Equal("False", activation.isSuccess);
        }

        [Fact]
        public void MicroCourseIsSavedFoundFetchedAndDeleted()
        {
            string loginid = SignIn("13900000006").loginid;
            // An empty wkid asks the server to create a new course, and the reply's data carries
            // the new id.
            var save = new VISaveWkxx_InParam
            {
                loginid = loginid, wkid = "", wkmc = "勾股定理", km = "14", gkfw = "01", zt = "01", zsdids = new List<string> { "z1" },
                spwjxx = new VISpwjxx { wjid = "a.mp4", wjmc = "a.mp4", zsc = "60000" },
            };
            string wkid = Call<VISaveWkxx_OutParam>(h => DalbedexVideoEditingAPI.saveWkxx(save, h)).result.data;
            Assert.False(string.IsNullOrEmpty(wkid));

            // Searching by only part of the name, "勾股", still finds the course.
            var found = Call<HOSearchMyWkxxListV2_OutParam>(h => DalbedexHomeAPI.searchMyWkxxListV2(
                new HOSearchMyWkxxListV2_InParam { loginid = loginid, wkmc = "勾股", page = "1", rows = "10" }, h)).result;
            Assert.Equal("1", found.total);
            Assert.Equal(wkid, found.rows.Single().id);
            Assert.Equal("60000", found.rows[0].zsc);
            Assert.Equal("01", found.rows[0].zyly); // recorded with the program: its "edit info" (CloudEditInfo) reads it

            var byId = Call<HOGetWkxxById_OutParam>(h => DalbedexHomeAPI.getWkxxById(new HOGetWkxxById_InParam { loginid = loginid, wkid = wkid }, h)).result;
            Assert.Equal("勾股定理", byId.data.wkmc);
            Assert.Equal("z1", byId.data.zsdList.Single().zsdid);

            Assert.Equal("True", Call<VIDeleteWkxxById_OutParam>(h => DalbedexVideoEditingAPI.deleteWkxxById(new VIDeleteWkxxById_InParam { loginid = loginid, wkid = wkid }, h)).result.isSuccess);
            var gone = Call<HOGetWkxxById_OutParam>(h => DalbedexHomeAPI.getWkxxById(new HOGetWkxxById_InParam { loginid = loginid, wkid = wkid }, h)).result;
            Assert.Equal("False", gone.isSuccess);
            // With rows set to 2000, a total of "0" shows that no course of this user is left
            // after the delete.
            Assert.Equal("0", Call<HOSearchMyWkxxList_OutParam>(h => DalbedexHomeAPI.searchMyWkxxList(new HOSearchMyWkxxList_InParam { loginid = loginid, rows = "2000" }, h)).result.total);
        }

        [Fact]
        public void SharedAndPublishedCourseShowsInItsRelatedList()
        {
            string loginid = SignIn("13900000007").loginid;
            Func<string, string> save = name => Call<VISaveWkxx_OutParam>(h => DalbedexVideoEditingAPI.saveWkxx(
                new VISaveWkxx_InParam { loginid = loginid, wkid = "", wkmc = name, km = "13" }, h)).result.data;
            string first = save("一"), second = save("二");

            // Only the second course is shared and published, so the related list for the first
            // one holds just that course.
            Call<VIShareWkxxById_OutParam>(h => DalbedexVideoEditingAPI.shareWkxxById(new VIShareWkxxById_InParam { loginid = loginid, wkid = second, gkfw = "02" }, h));
            Call<VISaveWkFbztById_OutParam>(h => DalbedexVideoEditingAPI.saveWkFbztById(new VISaveWkFbztById_InParam { loginid = loginid, wkid = second, zt = "02" }, h));
            var related = Call<VISearchMyRelatedWkxxList_OutParam>(h => DalbedexVideoEditingAPI.searchMyRelatedWkxxList(
                new VISearchMyRelatedWkxxList_InParam { loginid = loginid, wkid = first, page = "1", rows = "5" }, h)).result;
            Assert.Equal(second, related.rows.Single().id);

            var shared = Call<HOGetWkxxById_OutParam>(h => DalbedexHomeAPI.getWkxxById(new HOGetWkxxById_InParam { loginid = loginid, wkid = second }, h)).result.data;
            Assert.Equal("02", shared.gkfw);
            Assert.Equal("02", shared.zt);
            Assert.False(string.IsNullOrEmpty(shared.fbsj));
        }

        [Fact]
        public void UpdateCheckOffersTheNewerVersionOnly()
        {
            var older = Call<COGetCZuiXinBanBen_OutParam>(h => DalbedexCommonAPI.getCZuiXinBanBen(new COGetCZuiXinBanBen_InParam { version = "1.9.3.0" }, h)).result;
            Assert.Equal("992", older.status);
            Assert.Equal(fixture.Server.Url + "/EvdaVo.zip", older.exeDownload);
            var current = Call<COGetCZuiXinBanBen_OutParam>(h => DalbedexCommonAPI.getCZuiXinBanBen(new COGetCZuiXinBanBen_InParam { version = "2.0.0.0" }, h)).result;
            Assert.False(current.status.Contains("991") || current.status.Contains("992")); // UpdateCtrl's test
        }

        [Fact]
        public void ErrorLogIsUploaded()
        {
            var logs = new LogUpload_InParamList();
            logs.logList.Add(new LogUpload_InParam("1.0.0.0", "Linux", "1700000000000", "ERROR something failed", "1000000001"));
            var reply = Call<LogUpload_OutParam>(h => SeverLogAPI.UpLoadLogErrData(logs, h));
            Assert.Null(reply.error);
            Assert.Equal("True", reply.result.isSuccess);
        }

        [Fact]
        public void CodeTableDistrictsAndLanguagesAreLookedUp()
        {
            var districts = Call<COSearchCodeAndCodedesc_OutParam>(h => DalbedexCommonAPI.searchCodeAndCodedesc(new COSearchCodeAndCodedesc_InParam { codeclass = "REGIONDM" }, h)).result;
            Assert.Contains(districts.data, d => d.key == "CN" && d.value == "中国");
            // lx "01" asks for the region's languages and lx "02" for its dialling code.
            var languages = Call<COGetLanguageByRegion_OutParam>(h => DalbedexCommonAPI.getLanguageByRegion(new COGetLanguageByRegion_InParam { lx = "01", region = "CN" }, h)).result;
            Assert.Equal("zh", languages.data[0].key);
            var dialling = Call<COGetLanguageByRegion_OutParam>(h => DalbedexCommonAPI.getLanguageByRegion(new COGetLanguageByRegion_InParam { lx = "02", region = "CN" }, h)).result;
            Assert.Equal("+86", dialling.data.Single().value);

            // This calls HttpRequest.ExecuteBackstage directly with a path, wrapping the handler
            // in hand, and checks the raw JSON text of the reply instead of a typed result.
            var codeTable = Call<string>(h => HttpRequest.ExecuteBackstage(new Dictionary<string, string> { { "region", "CN" }, { "language", "zh" } },
                "/wkzz-yygl/rest/controller/code/getAllSyscodeForVue1", new hand(h)));
            Assert.Null(codeTable.error);
            Assert.Contains("\"KMDM\":[{\"code\":\"13\",\"codedesc\":\"语文\"}", codeTable.result);
        }

        [Fact]
        public void CallWithTheServerDownReachesTheCallbackWithAnError()
        {
            // This server is never started, so nothing accepts on its port, and the call has to
            // end in the callback with an error and no result.
            var down = new BackendServer.Server(BackendServer.Server.FreePort());
            SeverGlobal.Current.UseServer(down.Url);
            try
            {
                var reply = Call<COGetCZuiXinBanBen_OutParam>(h => DalbedexCommonAPI.getCZuiXinBanBen(new COGetCZuiXinBanBen_InParam { version = "1.0.0.0" }, h));
                Assert.Null(reply.result);
                Assert.NotNull(reply.error);
            }
            finally
            {
                // The address is restored in finally, so later tests reach the fixture's server
                // even when an assertion above fails.
                SeverGlobal.Current.UseServer(fixture.Server.Url);
            }
        }
    }
}
