namespace EvdaVo.Cotrols.DealCtrls.MyDalbedex
{
    /// <summary>
    /// The notice box: a title, the content and OK.
    /// </summary>
    public class MsgBox2 : MsgBox
    {
        public MsgBox2(string content, string title) : base(content, title, false)
        {
        }
    }
}
