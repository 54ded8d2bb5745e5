/*
 * Holds the state of the course view that bindings read: which panels show, the captions and the
 * search text. Every setter stores the value first and then raises PropertyChanged with the
 * property's literal name, even when the value has not changed. Renaming a property without
 * changing its string therefore stops the binding from being notified.
 */
using System.ComponentModel;

namespace LansaRix.ViewModel.MicroCourse
{
    /// <summary>
    /// 微课视图模型
    /// </summary>
    public class UcMicroCourseViewViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Null until a view binds; setters check it, so values can be set before binding.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Starts true while ViewContentVisible starts false, so the empty panel shows before
        /// anything loads.
        /// </summary>
        private bool viewNoneVisible = true;
        public bool ViewNoneVisible
        {
            get { return viewNoneVisible; }
            set
            {
                viewNoneVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ViewNoneVisible"));
            }
        }

        /// <summary>
        /// Nothing here ties the two flags together. Code that turns one on must turn the other
        /// off, or both panels show.
        /// </summary>
        private bool viewContentVisible;
        public bool ViewContentVisible
        {
            get { return viewContentVisible; }
            set
            {
                viewContentVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ViewContentVisible"));
            }
        }

        /// <summary>
        /// The tag and sum rows start shown, and both flags are independent of the panel flags.
        /// </summary>
        private bool microCourseTagVisible = true;
        public bool MicroCourseTagVisible
        {
            get { return microCourseTagVisible; }
            set
            {
                microCourseTagVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("MicroCourseTagVisible"));
            }
        }

        private bool microCourseSumVisible = true;
        public bool MicroCourseSumVisible
        {
            get { return microCourseSumVisible; }
            set
            {
                microCourseSumVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("MicroCourseSumVisible"));
            }
        }

        /// <summary>
        /// Starts false, and setting it true does not hide any other panel by itself.
        /// </summary>
        private bool viewLoadingVisible;
        public bool ViewLoadingVisible
        {
            get { return viewLoadingVisible; }
            set
            {
                viewLoadingVisible = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("ViewLoadingVisible"));
            }
        }

        /// <summary>
        /// All caption fields start null, so bound text is empty until they are set.
        /// </summary>
        private string txtDescriptionCaption;
        public string TxtDescriptionCaption
        {
            get { return txtDescriptionCaption; }
            set
            {
                txtDescriptionCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("TxtDescriptionCaption"));
            }
        }

        private string searchCaption;
        public string SearchCaption
        {
            get { return searchCaption; }
            set
            {
                searchCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("SearchCaption"));
            }
        }

        private string localMicroCourseCaption;
        public string LocalMicroCourseCaption
        {
            get { return localMicroCourseCaption; }
            set
            {
                localMicroCourseCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("LocalMicroCourseCaption"));
            }
        }

        private string cloudMicroCourseCaption;
        public string CloudMicroCourseCaption
        {
            get { return cloudMicroCourseCaption; }
            set
            {
                cloudMicroCourseCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("CloudMicroCourseCaption"));
            }
        }

        private string microCourseTagCaption;
        public string MicroCourseTagCaption
        {
            get { return microCourseTagCaption; }
            set
            {
                microCourseTagCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("MicroCourseTagCaption"));
            }
        }

        private string microCourseSumCaption;
        public string MicroCourseSumCaption
        {
            get { return microCourseSumCaption; }
            set
            {
                microCourseSumCaption = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("MicroCourseSumCaption"));
            }
        }

        /// <summary>
        /// Unlike the captions, this starts empty rather than null, so code reading it can call
        /// string members without a null check until something sets it to null.
        /// </summary>
        private string seachMicroCourseText = string.Empty;
        public string SeachMicroCourseText
        {
            get { return seachMicroCourseText; }
            set
            {
                // The text is stored as given, with no trimming, so spaces typed in the box reach
                // whoever reads the search text.
                seachMicroCourseText = value;
                if (PropertyChanged != null)
                    PropertyChanged(this, new PropertyChangedEventArgs("SeachMicroCourseText"));
            }
        }
    }
}
