using System;
using System.Threading;
using EvdaVo.Contrlers;
using EvdaVo.Global;
using SytaRo;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The record start page's licence decision (011 PermissionsCtrl) on the server stand-in's answers: the
    /// licence server never activates, so recording stays refused and an activation fails.
    /// </summary>
    [Collection("Backend")]
    public class RecordRightsTests
    {
        readonly BackendServerFixture fixture;

        public RecordRightsTests(BackendServerFixture fixture)
        {
            this.fixture = fixture;
        }

        static void WaitFor(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(10);
            while (!done() && DateTime.Now < end) Thread.Sleep(20);
            Assert.True(done());
        }

        [Fact]
        public void The_refused_licence_keeps_recording_refused_and_an_activation_code_fails()
        {
            ProjectConfig.Instance.LoginID = "1000000001";
            GLobalRecord.IsCanRecord = true;
            GLobalRecord.IsOutTime = true;
            PermissionsCtrl.Current.GetRigth(ERIGHTTYPE.PRO_USE);
            // Refused with no expiry date: not activated (the start page then shows the activation prompt), not expired.
            WaitFor(() => !GLobalRecord.IsCanRecord && !GLobalRecord.IsOutTime);

            bool? activated = null;
            PermissionsCtrl.Current.ProductActivation(ok => activated = ok, "ANY-SERIAL-0001");
            WaitFor(() => activated.HasValue);
            Assert.False(activated.Value);
        }
    }
}
