/*
 * Declares request and response models for organisation, subject, authorisation and question
 * lookups. Every class extends LKModel and holds strings, nested models or lists. Paged results
 * put rows, page and total inside a Data object, and the OutParam adds isSuccess and msgCode.
 */
using Foundation;
using SytaRo;
using DalbedexUtility;
using System.Collections.Generic;

namespace DalvaRel
{
    public class USGetAuthByType_InParam : LKModel{ 
                 public string loginid;
         public string type;
    }



    /// <summary>
    /// The response has two lists, jhls and jhqx, plus dqsj and jhqxsfalldq as text that callers
    /// must parse.
    /// </summary>
    public class USGetAuthByType_Data : LKModel{ 
                 public string dqsj;
         public List<USJhls_sub> jhls;
         public List<USJhqx_sub> jhqx;
         public string jhqxsfalldq;
    }



    public class USGetAuthByType_OutParam : LKModel{ 
                 public USGetAuthByType_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    public class USGetNextOrgsByParentid_InParam : LKModel{ 
                 public string parentid;
    }




    /// <summary>
    /// Each organisation entry carries parentid and treepath. A caller can pass its id back as
    /// parentid to list the next level down.
    /// </summary>
    public class USGetNextOrgsByParentid_Data_sub : LKModel{ 
                 public string id;
         public string orgcode;
         public string orglevel;
         public string orgname;
         public string orgtype;
         public string parentid;
         public string sfsq;
         public string treepath;
         public string xd;
    }



    public class USGetNextOrgsByParentid_OutParam : LKModel{ 
                 public List<USGetNextOrgsByParentid_Data_sub> data;
         public string isSuccess;
         public string msgCode;
    }


    

    public class USGetXueKe_InParam : LKModel{ 
                 public string nj;
         public string xd;
    }




    public class USGetXueKe_Data_sub : LKModel{ 
                 public string code;
         public string codedesc;
    }



    public class USGetXueKe_OutParam : LKModel{ 
                 public List<USGetXueKe_Data_sub> data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// wtflid selects a category taken from the USGetWtflxx rows.
    /// </summary>
    public class USGetWtxxList_InParam : LKModel{ 
                 public string page;
         public string pageSize;
         public string wtflid;
         public string xszdlx;
    }




    public class USGetWtxxList_Rows_sub : LKModel{ 
                 public string wtbt;
         public string wtid;
    }



    /// <summary>
    /// page and total are strings; parse them before comparing the rows loaded so far with total.
    /// </summary>
    public class USGetWtxxList_Data : LKModel{ 
                 public string page;
         public List<USGetWtxxList_Rows_sub> rows;
         public string total;
    }



    public class USGetWtxxList_OutParam : LKModel{ 
                 public USGetWtxxList_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    public class USGetWtflxx_InParam : LKModel{ 
                 public string page;
         public string pageSize;
         public string xszdlx;
    }




    public class USGetWtflxx_Rows_sub : LKModel{ 
                 public string wtflid;
         public string wtflmc;
    }



    public class USGetWtflxx_Data : LKModel{ 
                 public string page;
         public List<USGetWtflxx_Rows_sub> rows;
         public string total;
    }



    public class USGetWtflxx_OutParam : LKModel{ 
                 public USGetWtflxx_Data data;
         public string isSuccess;
         public string msgCode;
    }


    

    /// <summary>
    /// Looks up a single entry by the wtid taken from a USGetWtxxList row.
    /// </summary>
    public class USSelectWtxxByid_InParam : LKModel{ 
                 public string wtid;
    }



    /// <summary>
    /// Returns wtbt and wtda as plain text.
    /// </summary>
    public class USSelectWtxxByid_Data : LKModel{ 
                 public string wtbt;
         public string wtda;
    }
}
