/*
 * LKModel, marked Serializable, is the base of the request and response classes. LKModelRst holds
 * isSuccess and msgCode.
 */
using System;

namespace Foundation
{
    [Serializable]
    public class LKModel
    {
        public override string ToString()
        {
            return base.ToString();
        }
    }

    public class LKModelRst
    {
        public string isSuccess;

        public string msgCode;

        public override string ToString()
        {
            return base.ToString();
        }
    }
}
