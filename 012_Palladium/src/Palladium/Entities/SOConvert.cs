/*
 * Collects sales order lines and answers two questions: which line has a given number, and whether
 * every line is completed.
 */
using System.Collections.Generic;
using System.Linq;

namespace Palladium.Entities
{
    public class SOConvert
    {
        public List<SOLinesEntity> SoLinesList;
        public SOConvert()
        {
            SoLinesList = new List<SOLinesEntity>();
        }
        
        /// <summary>
        /// Returns the first line with that number, or null when none matches.
        /// </summary>
        public SOLinesEntity SOLinesByLineNo(int lineNo)
        {
            return SoLinesList.Where(x => x.LineNo == lineNo).FirstOrDefault();
        }


        /// <summary>
        /// True when no line has LineIsCompleted false, so an empty list counts as completed.
        /// </summary>
        public bool SOCompleted()
        {
            return SoLinesList.Where(x => x.LineIsCompleted == false).Any() ? false : true;
        }

        public bool LineExists(int lineNo)
        {
            foreach (SOLinesEntity l in SoLinesList)
            {
                if (l.LineNo == lineNo)
                    return true;
            }
            return false;
        }
    }
}
