/*
 * Reads a document module's optional line fields and the values their lists offer, from two tables
 * filtered by the same module number. A caller can match list values to their field through Field
 * within that module.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Palladium.Entities;
using Palladium.Model;

namespace Palladium.BusinessService
{
    /// <summary>
    /// The optional line fields of a document module (intModule) and the values their lists offer.
    /// </summary>
    public class OptDocLinesService : BaseService
    {
        public OptDocLinesService() : base(false) { }

        public IEnumerable<OptLineFieldEntity> GetOptionalLineFields(int module)
        {
            // ToList builds the list before returning, so a module with no fields gives an empty
            // list rather than null.
            return _dBContext.Repository<tblOptLineField>().Table().Where(x => x.intModule == module)
                .Select(x => new OptLineFieldEntity { Module = x.intModule, Field = x.strField, Caption = x.strCaption, Mandatory = x.bitMandatory, Type = x.intType })
                .ToList();
        }

        public IEnumerable<OptLineFieldListEntity> GetOptionalLineFieldLists(int module)
        {
            // No ordering is applied, so values arrive in the order the table returns them. ID is
            // carried along so that two equal values of one field stay distinct.
            return _dBContext.Repository<tblOptLineFieldList>().Table().Where(x => x.intModule == module)
                .Select(x => new OptLineFieldListEntity { ID = x.lngID, Module = x.intModule, Field = x.strField, Value = x.strValue })
                .ToList();
        }
    }
}
