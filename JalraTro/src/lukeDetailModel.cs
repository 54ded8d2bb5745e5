/*
 * Holds one item's id, a local flag, an HOGetWkxxById_Data value and its record dictionary.
 */
using System.Collections.Generic;

namespace JalraTro
{
   public class lukeDetailModel
    {
        public bool isLocal = false;
        public string id;
        public RalviRex.HOGetWkxxById_Data data;
        public Dictionary<string, string> sqlData;

        public lukeDetailModel()
        {
        }
    }
}
