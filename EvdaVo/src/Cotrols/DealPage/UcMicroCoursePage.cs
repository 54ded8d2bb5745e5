using System.Windows.Forms;
using System.Windows.Forms.Integration;
using EvdaVo.Controllers;
using LansaRix.Controllers;
using LansaRix.View.MicroCourse;

namespace EvdaVo.Cotrols.DealPage
{
    /// <summary>
    /// The "my micro-courses" page: hosts LansaRix's WPF micro-course list (UcMicroCourseView), which
    /// MicroCourseListCtrl fills.
    /// </summary>
    public class UcMicroCoursePage : UcBaseView
    {
        private ElementHost host;

        /// <summary>
        /// Builds the WPF list on first use, then loads page 1 of the list shown last (local or cloud).
        /// </summary>
        public override void Inital(object obj)
        {
            if (host == null)
            {
                host = new ElementHost { Dock = DockStyle.Fill, Child = new LansaRix.View.MicroCourse.UcMicroCourseView() };
                Controls.Add(host);
            }
            MicroCourseListCtrl.Instance.RefreshMcList(MicroCourseControl.Instance.McType, 1, 10);
        }
    }
}
