namespace JalraTro
{
    /// <summary>
    /// Field names for one lesson record in the local text store; each value is both the dictionary
    /// key and the column name written to lukeWkxx.txt.
    /// </summary>
    public struct sql_zd
    {
        public const string IniDir = "IniDir"; //  <string , 本地目录,
        public const string id = "id";// string , 本地序号,
        public const string zsc = "zsc";// string , 字数,
        public const string wkmc = "wkmc";// string , 微课名称,
        public const string ypwj = "ypwj";// string , 音频文件,
        public const string spwj = "spwj";// string , 视频文件,
        public const string zmwj = "zmwj";// string , 字幕文件,
        public const string spfm = "spfm";// string , 视频封面,
        public const string xd = "xd";// string , 学段,
        public const string nj = "nj";// string , 年级,
        public const string km = "km";// string , 科目,
        public const string zjml = "zjml";// string , 章节目录,
        public const string zsd = "zsd";// string , 知识点,
        public const string bq = "bq";// string , 标签,
        public const string gkfw = "gkfw";// string , sql_gkfw 公开范围0=私有	1=公开,
        public const string zt = "zt";// string , sql_zt 状态1-审核通过	2-审核不通过	3-待审核	0-未提交,
        public const string wkid = "wkid";// string , 微课ID,
        public const string sczt = "sczt";// string , 文件上传状态 【上传中、上传失败、上传成功】,
        public const string ml = "ml";// string , 目录,
        public const string scwj = "scwj";// string , 正在上传的文件,
        public const string xcjsj = "xcjsj";// string , 修改时间,
        public const string sfyzm = "sfyzm";// string , 是否有字幕 【有、无】,
        public const string cjsj = "cjsj";// string , 创建时间,
        public const string wjdx = "wjdx";// string , 文件大小,
        public const string ypnrsfwk = "ypnrsfwk";// string , 音频内容是否完课,
        public const string sphczt = "sphczt";// string , 视频合成状态【合成中、合成成功、合成失败】,

        /// <summary>
        /// 获取所有的常量参数
        /// </summary>
        /// <returns></returns>
        public static string[] getAll()
        {
            // Every record is written with exactly these keys, in this order; insert fills missing
            // ones with "" and update ignores keys not listed here, so a new field must be added
            // both as a constant and to this array.
            return new string[] {
                IniDir,
                id,
                zsc,
                wkmc,
                ypwj,
                spwj,
                zmwj,
                spfm,
                xd,
                nj,
                km,
                zjml,
                zsd,
                bq,
                gkfw,
                zt,
                wkid,
                sczt,
                ml,
                scwj,
                xcjsj,
                sfyzm,
                cjsj,
                wjdx,
                ypnrsfwk,
                sphczt,
            };
        }
    }
}
