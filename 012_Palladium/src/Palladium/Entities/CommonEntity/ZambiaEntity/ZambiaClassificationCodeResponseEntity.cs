/*
 * A response wrapper with result code, message and date strings plus a classification data
 * payload.
 */
namespace Palladium.Entities.CommonEntity.ZambiaEntity
{
    public class ZambiaClassificationCodeResponseEntity :BaseEntity
    { 
        #region "Constructor"

        public ZambiaClassificationCodeResponseEntity()
        {
            // data starts as an empty ClassificationCodeData, so data.itemClsList is non-null
            // unless it is replaced.
            data = new ClassificationCodeData();
        }

        #endregion

        #region "Properties"

        public string resultCd
        {
            get;
            set;
        }

        public string resultMsg
        {
            get;
            set;
        }

        public string resultDt
        {
            get;
            set;
        }

        public ClassificationCodeData data
        {
            get;
            set;
        }
        #endregion
    }
}
