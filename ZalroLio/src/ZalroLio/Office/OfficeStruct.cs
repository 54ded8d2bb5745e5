namespace ZalroLio.Office
{
    public class OfficeStruct
    {
       
    }

   /// <summary>
   /// Values raised through SendSlideState; LastSlide is raised on each animation click once the
   /// show is at or past the final slide, so it can repeat.
   /// </summary>
   public enum SlideState
    {
		/// <summary>
		/// 幻灯片开始
		/// </summary>
		Begin,

		/// <summary>
		/// 下一页幻灯片
		/// </summary>
		Slide,

		/// <summary>
		/// 最后一页幻灯片
		/// </summary>
		LastSlide,

		/// <summary>
		/// 幻灯片结束
		/// </summary>
		End,

		/// <summary>
		/// A slide is showing: the state a show is in between its slide changes.
		/// </summary>
		InShow = Slide
    }
}
