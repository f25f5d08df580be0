/*
 * Loads inventory images through stored procedures on the shared _dBContext, either all images for
 * a part number or a single image by its ID.
 */
using Palladium.BusinessService;
using Palladium.Common.Enums;
using Palladium.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Transactions;

namespace Palladium.BusinessService
{
    public class InventoryImagesService : BaseService
    {
        public InventoryImagesService() : base(false)
        {
        }

        public IEnumerable<InventoryImagesEntity> GetInventoryImages(string partNumber)
        {
            try
            {
                _dBContext.ProcedureName = "GetAllImageDataByPartNumber";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("partNumber", partNumber);
                // The rows are returned as the procedure call yields them, and Save is called
                // afterwards, as in the write methods.
                var result = _dBContext.ExecWithStoreProcedure<InventoryImagesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray());
                _dBContext.Save();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public InventoryImagesEntity GetInventoryImage(int ImageID)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvImageById";
                // Parameters are cleared before they are recreated, so nothing from an earlier
                // call on the shared context is sent with ImageID.
                _dBContext.ClearParameters();
                _dBContext.CreateParameters();
                _dBContext.AddParameters("ImageID", ImageID);
                // FirstOrDefault gives null when no image has that ID.
                var result = _dBContext.ExecWithStoreProcedure<InventoryImagesEntity>(_dBContext.GetExecuteSqlCommand(), _dBContext.Parameters.ToArray()).FirstOrDefault();
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
