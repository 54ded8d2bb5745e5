using System;
using System.IO;
using System.IO.Compression;
using System.Reflection;
using EvdaVo.Core.Interface;
using EvdaVo.CoreHelper;
using VeldaVo;
using ZalroLio.Office;
using ZalroLio.Office.Factory;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 011's PowerPointHelper (CenterCtrl's SoftwareCmd) turning the slides of a show on the PowerPoint
    /// stand-in from the microphone's commands.
    /// </summary>
    public class PowerPointHelperTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ppthelper-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>
        /// PowerPointHelper.Open cannot run in the test process: it shows a modal OpenFileDialog and
        /// activates CenterCtrl's FrmMain (which cannot be built under Mono: WPF). Its task's part on the stand-in is done here as it does it: with no suite running,
        /// the Microsoft factory opens the deck and the helper takes its slide states.
        /// </summary>
        [Fact]
        public void MicrophoneCommandsTurnTheSlidesOfTheOpenShow()
        {
            PowerPointHelper helper = PowerPointHelper.Instance;
            ISoftwartCommand command = helper;
            // Before a show is open a command does nothing.
            command.MchAction(new MchAction() { action = E_ACTION.ANIM_NEXT });

            var factory = (MicrosoftPowerPointOperationFactory)PowerPointFactory.Instance.CreatMicrosoftFactory();
            Assert.True(factory.Open(DevicePowerPointTests.Deck(folder, 0, 0, 0)));
            typeof(PowerPointHelper).GetProperty("CurFactory", BindingFlags.Instance | BindingFlags.NonPublic)
                .SetValue(helper, factory);
            factory.SendSlideState += helper.ReceiveSlideState;
            try
            {
                Assert.Equal(1, factory.SlidePosition());
                // UcRecordHead's remote buttons "01" and "02" send these; PageDown/PageUp are their names.
                command.MchAction(new MchAction() { action = E_ACTION.ANIM_NEXT });
                Assert.Equal(2, factory.SlidePosition());
                Assert.Equal(SlideState.InShow, helper.SlideState);
                command.MchAction(new MchAction() { action = E_ACTION.PageDown });
                Assert.Equal(3, factory.SlidePosition());
                command.MchAction(new MchAction() { action = E_ACTION.ANIM_PREV });
                Assert.Equal(2, factory.SlidePosition());
                command.MchAction(new MchAction() { action = E_ACTION.PageUp });
                Assert.Equal(1, factory.SlidePosition());
            }
            finally
            {
                command.Close();
            }
            Assert.Equal(SlideState.End, helper.SlideState);
            // After Close the helper holds no show: a command does nothing.
            command.MchAction(new MchAction() { action = E_ACTION.ANIM_PREV });
            Assert.Equal(-1, factory.SlidePosition());
        }
    }
}
