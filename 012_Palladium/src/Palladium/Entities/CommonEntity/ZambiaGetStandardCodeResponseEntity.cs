/*
 * Models a standard-code reply: data holds clsList, each CodeList holds a cdCls, a cdClsNm and a
 * dtlList, and each DtlList is one cd and cdNm pair; none of the lists is initialized, so each
 * level can be null.
 */
using System.Collections.Generic;

namespace Palladium.Entities.CommonEntity
{
    public class ZambiaGetStandardCodeResponseEntity : BaseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public StandardCodeData data { get; set; }
    }

    public class CodeList
    {
        public string cdCls { get; set; }
        public string cdClsNm { get; set; }
        public List<DtlList> dtlList { get; set; }
    }

    public class StandardCodeData
    {
        public List<CodeList> clsList { get; set; }
    }

    public class DtlList
    {
        public string cd { get; set; }
        public string cdNm { get; set; }
    }
}
