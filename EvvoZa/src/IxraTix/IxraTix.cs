using System.Collections.Generic;
using Foundation;

namespace IxraTix
{
    /// <summary>
    /// 根据组织机构查询教材目录树InParam
    /// </summary>
    public class APGetTextbookCatalogueTreeByZzjg_InParam : LKModel
    {
        /// <summary>
        /// 科目
        /// </summary>
        public string km;
    
        /// <summary>
        /// 年级
        /// </summary>
        public string nj;
    
        /// <summary>
        /// Organization code whose textbook catalogue is asked for.
        /// </summary>
        public string orgcode;
    
        /// <summary>
        /// 学段
        /// </summary>
        public string xd;
    
    }
    
    /// <summary>
    /// 根据组织机构查询教材目录树Data.sub
    /// </summary>
    public class APGetTextbookCatalogueTreeByZzjg_Data_sub : LKModel
    {
        /// <summary>
        /// Id of the catalogue node.
        /// </summary>
        public string id;
    
        /// <summary>
        ///  目录名称
        /// </summary>
        public string mlmc;
    
        /// <summary>
        ///  目录级别
        /// </summary>
        public string zjmljb;
    
        /// <summary>
        /// Child nodes, built from the recursive APChildren_sub type; this may be null or empty at
        /// a leaf.
        /// </summary>
        public List<APChildren_sub> children;
    
    }
    
    /// <summary>
    /// 根据组织机构查询教材目录树OutParam
    /// </summary>
    public class APGetTextbookCatalogueTreeByZzjg_OutParam : LKModel
    {
        /// <summary>
        /// data
        /// </summary>
        public List<APGetTextbookCatalogueTreeByZzjg_Data_sub> data;
    
        /// <summary>
        /// Success flag, sent as a string.
        /// </summary>
        public string isSuccess;
    
        /// <summary>
        /// Message code.
        /// </summary>
        public string msgCode;
    
    }
    
    /// <summary>
    /// APChildren_sub
    /// </summary>
    public class APChildren_sub : LKModel
    {
        /// <summary>
        /// Id of the catalogue node.
        /// </summary>
        public string id;
    
        /// <summary>
        ///  目录名称
        /// </summary>
        public string mlmc;
    
        /// <summary>
        ///  目录级别
        /// </summary>
        public string zjmljb;
    
        /// <summary>
        /// Holds its own type, so the tree can have any depth; walking it needs a null check on
        /// each level.
        /// </summary>
        public List<APChildren_sub> children;
    
    }
}
