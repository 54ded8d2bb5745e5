using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DalbedexCommonModel;
using Foundation;
using JalraTro;
using QuaneRix;
using QuaroVia;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 009's login controllers against the backend stand-in. LoginControl (and so everything that goes
    /// through LoginControl.Instance: SMS and password login, Login, the error texts) does not load
    /// under Mono: its FrmLogin property is a WPF Window. What loads is tested here; README says what
    /// is followed through the code.
    /// </summary>
    [Collection("Backend")]
    public class LoginTests
    {
        /// <summary>
        /// A controller with nothing of its own: the base class's calls as every page makes them.
        /// </summary>
        class Controller : LoginControlBase
        {
            public void Move() => MoveData();
        }

        static T Call<T>(Action<handler<T>> call)
        {
            var done = new TaskCompletionSource<T>();
            call((result, error) => done.TrySetResult(result));
            Assert.True(done.Task.Wait(TimeSpan.FromSeconds(40)), "the callback never came");
            return done.Task.Result;
        }

        [Fact]
        public void QrLoginPollsUntilThePhoneConfirmsAndGivesItsLoginId()
        {
            var control = new QRCodeLoginControl();
            string qrcode = Call<LOGetQRcode_OutParam>(h => control.GetQrcode(h)).data;
            Assert.Equal("201", Call<LOCheckQRLogin_OutParam>(h => control.GetQrcodeLoginStatus(qrcode, h)).data.code);

            // The phone app, signed in, confirms the scanned code.
            var phone = Call<LOLoginByPassword_OutParam>(h => QuaneRixAPI.loginByPassword(
                new LOLoginByPassword_InParam { phonenum = "13900000031", password = "pw", usertype = "01", gjqh = "+86" }, h)).data;
            Assert.Equal("True", Call<LOQrcodeLogin_OutParam>(h => QuaneRixAPI.qrcodeLogin(new LOQrcodeLogin_InParam { qrcode = qrcode, loginid = phone.loginid }, h)).isSuccess);

            var signedIn = Call<LOCheckQRLogin_OutParam>(h => control.GetQrcodeLoginStatus(qrcode, h)).data;
            Assert.Equal(("200", phone.loginid), (signedIn.code, signedIn.loginid));
        }

        [Fact]
        public void ThePickerAsksForDistrictsAndForEachDistrictsLanguagesAndDiallingCode()
        {
            var control = new Controller();
            var districts = Call<COSearchCodeAndCodedesc_OutParam>(h => control.GetBusinessDistrict(h)).data;
            Assert.Equal(new[] { "CN", "HK", "US" }, districts.Select(d => d.key));

            var languages = Call<COGetLanguageByRegion_OutParam>(h => control.GetUILanguage("US", h)).data;
            Assert.Equal(new[] { "en", "zh" }, languages.Select(l => l.key));
            var dialling = Call<COGetLanguageByRegion_OutParam>(h => control.GetBusinessDistrictNumber("US", h)).data;
            Assert.Equal("+1", dialling.Single().value);

            // A first start remembers no district (LoginControl.UpdateLanguage asks for ""): the default one answers.
            Assert.Equal("+86", Call<COGetLanguageByRegion_OutParam>(h => control.GetBusinessDistrictNumber("", h)).data.Single().value);
            Assert.Equal("zh", Call<COGetLanguageByRegion_OutParam>(h => control.GetUILanguage("", h)).data[0].key);
        }

        /// <summary>
        /// After a login, the folders the records of the old store name by login id are named by phone.
        /// </summary>
        [Fact]
        public void AfterLoginTheRecordsFoldersMoveFromTheLoginIdToThePhone()
        {
            string loginId = "L" + Guid.NewGuid().ToString("N").Substring(0, 9);
            string phone = "13900000032";
            string records = Path.Combine(Path.GetTempPath(), "login_" + loginId);
            string oldId = ProjectConfig.Instance.LoginID, oldPhone = ProjectConfig.Instance.LoginPhone;
            try
            {
                Directory.CreateDirectory(Path.Combine(records, loginId));
                File.WriteAllText(Path.Combine(records, loginId, "a.mp4"), "x");
                // The old store: one file under the login id's folder.
                ProjectConfig.Instance.LoginPhone = loginId;
                UpdateDatabaseHelper.InsertSQLData(new System.Collections.Generic.Dictionary<string, string> { [Sql_zd.id] = "20260101080000", [Sql_zd.IniDir] = records });

                ProjectConfig.Instance.LoginID = loginId;
                ProjectConfig.Instance.LoginPhone = phone;
                new Controller().Move();

                Assert.True(File.Exists(Path.Combine(records, phone, "a.mp4")));
                Assert.False(Directory.Exists(Path.Combine(records, loginId)));
            }
            finally
            {
                ProjectConfig.Instance.LoginID = oldId;
                ProjectConfig.Instance.LoginPhone = oldPhone;
                if (Directory.Exists(records)) Directory.Delete(records, true);
                string store = Path.Combine(Application.StartupPath, loginId);
                if (Directory.Exists(store)) Directory.Delete(store, true);
            }
        }
    }
}
