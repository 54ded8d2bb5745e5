/*
 * Checks two small contracts of the queue types: CallBack passes the job to the handler on
 * SendCommand, and every MicroCourseOperationType value parses back from its own name.
 */
using System;
using FenriVan.MicroCourse;
using FenriVan.QueueStruct;
using Xunit;

namespace Tests
{
    public class QueueModelTests
    {
        [Fact]
        public void CallBackHandsTheJobToItsSubscriber()
        {
            var model = new QueueModel<MicroCourseQueueModel>();
            MicroCourseQueueModel got = null;
            model.SendCommand += m => got = m;
            var job = new MicroCourseQueueModel { McID = "1", McOperation = MicroCourseOperationType.VideoMerging };
            model.CallBack(job);
            // Same rather than Equal: the handler receives the very instance passed to CallBack.
            Assert.Same(job, got);
        }

        [Fact]
        public void JobNamesStoredAsTextParseBackToTheSameJob()
        {
            foreach (MicroCourseOperationType t in Enum.GetValues(typeof(MicroCourseOperationType)))
                Assert.Equal(t, (MicroCourseOperationType)Enum.Parse(typeof(MicroCourseOperationType), t.ToString()));
        }
    }
}
