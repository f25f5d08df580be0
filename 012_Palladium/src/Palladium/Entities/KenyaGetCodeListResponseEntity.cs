/*
 * Describes a code-list response. The outer entity carries a result code, message and date plus a
 * data block. Its clsList holds class rows, and each class row carries its own dtlList of detail
 * rows.
 */
using System.Collections.Generic;
using Palladium.Entities.CommonEntity;
namespace Palladium.Entities
{
    public class ClsList
    {
        public string cdCls { get; set; }
        public string cdClsNm { get; set; }
        /// <summary>
        /// cdClsDesc and userDfnNm2/3 are typed object, so they accept any value without
        /// conversion.
        /// </summary>
        public object cdClsDesc { get; set; }
        public string useYn { get; set; }
        public string userDfnNm1 { get; set; }
        public object userDfnNm2 { get; set; }
        public object userDfnNm3 { get; set; }
        public List<DtlList> dtlList { get; set; }
    }

    public class CodeListData
    {
        public List<ClsList> clsList { get; set; }
       
    }

    public class KenyaGetCodeListResponseEntity
    {
        public string resultCd { get; set; }
        public string resultMsg { get; set; }
        public string resultDt { get; set; }
        public CodeListData data { get; set; }
    }
}
