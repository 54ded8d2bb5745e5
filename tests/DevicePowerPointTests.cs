using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using ZalroLio.Office;
using ZalroLio.Office.Factory;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Slide shows opened through ZalroLio's factories on the PowerPoint and WPS stand-ins.
    /// </summary>
    public class DevicePowerPointTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ppt-" + Guid.NewGuid().ToString("N"));

        public void Dispose()
        {
            if (Directory.Exists(folder))
                Directory.Delete(folder, true);
        }

        /// <summary>A .pptx in the folder whose slides have the given numbers of click-started animations.</summary>
        internal static string Deck(string folder, params int[] clicks)
        {
            Directory.CreateDirectory(folder);
            string path = Path.Combine(folder, "deck.pptx");
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Write(zip, "ppt/presentation.xml", "<p:presentation><p:sldSz cx=\"9144000\" cy=\"6858000\"/></p:presentation>");
                for (int i = 0; i < clicks.Length; i++)
                {
                    string timing = "";
                    // One click-started entrance effect per count, so Deck(folder, 0, 2, 0) gives
                    // three slides with two clicks on the second.
                    for (int c = 0; c < clicks[i]; c++)
                        timing += "<p:cTn presetClass=\"entr\" nodeType=\"clickEffect\"/>";
                    Write(zip, $"ppt/slides/slide{i + 1}.xml", $"<p:sld><p:timing>{timing}</p:timing></p:sld>");
                }
            }
            return path;
        }

        private static void Write(ZipArchive zip, string name, string text)
        {
            using (var writer = new StreamWriter(zip.CreateEntry(name).Open()))
                writer.Write(text);
        }

        /// <summary>
        /// SlidePosition is read from the concrete factory types; any factory that is not the
        /// Microsoft one is cast to the Kingsoft one.
        /// </summary>
        private static int Position(PowerPointOperationFactory factory)
        {
            return factory is MicrosoftPowerPointOperationFactory microsoft
                ? microsoft.SlidePosition()
                : ((KingsoftPowerPointOperationFactory)factory).SlidePosition();
        }

        [Theory]
        [InlineData(false)]
        [InlineData(true)]
        public void SlideShowGoesToTheNextAndPreviousSlide(bool kingsoft)
        {
            string deck = Deck(folder, 0, 2, 0);
            PowerPointOperationFactory factory = kingsoft
                ? PowerPointFactory.Instance.CreatKingsoftFactory()
                : PowerPointFactory.Instance.CreatMicrosoftFactory();
            var states = new List<SlideState>();
            factory.SendSlideState += states.Add;

            // Opening raises Begin and then InShow, and leaves the show on slide 1.
            Assert.True(factory.Open(deck));
            Assert.NotEqual(IntPtr.Zero, factory.GetSlideHandle());
            Assert.Equal(new[] { SlideState.Begin, SlideState.InShow }, states.ToArray());
            Assert.Equal(1, Position(factory));

            // Slide 1 has no animations, so the first next moves straight on.
            factory.SlideNext();
            Assert.Equal(2, Position(factory));
            // The second slide's two animations are played before the show moves on.
            factory.SlideNext();
            factory.SlideNext();
            Assert.Equal(2, Position(factory));
            // With both animations played, this next reaches slide 3.
            factory.SlideNext();
            Assert.Equal(3, Position(factory));
            factory.SlidePrevious();
            Assert.Equal(2, Position(factory));
            // Going back again from slide 2 leaves the position at 2.
            factory.SlidePrevious();
            Assert.Equal(2, Position(factory));

            // Closing raises End last and drops the window handle.
            factory.Close(false);
            Assert.Equal(SlideState.End, states[states.Count - 1]);
            Assert.Equal(IntPtr.Zero, factory.GetSlideHandle());
        }

        [Fact]
        public void ADeckThatCannotBeOpenedFailsAndLeavesNoShow()
        {
            PowerPointOperationFactory factory = PowerPointFactory.Instance.CreatMicrosoftFactory();
            // A missing file makes Open fail and leaves no handle; ClearClip then also reports
            // false.
            Assert.False(factory.Open(Path.Combine(folder, "missing.pptx")));
            Assert.Equal(IntPtr.Zero, factory.GetSlideHandle());
            Assert.False(factory.ClearClip());
        }
    }
}
