using System;


namespace Palladium.BusinessService.Inventory
{
    /// <summary>
    /// Handles item number segment setup and convention counts.
    /// </summary>
    public class InvNumConventionService : BaseService
    {
        public InvNumConventionService() : base(false)
        {
        }

        #region Methods

        /// <summary>
        /// Deletes the segment setup.
        /// </summary>
        /// <param name="invNumSegNo">The inv number seg no.</param>
        /// <param name="segmentNo">The segment no.</param>
        /// <returns></returns>
        public string DeleteSegmentSetup(string invNumSegNo, int segmentNo)
        {
            try
            {
                _dBContext.ProcedureName = "DeleteSegmentSetup";
                _dBContext.CreateParameters();
                // Segment identifiers are passed as given, with no null substitution.
                _dBContext.AddParameters("InvNumSegNo", invNumSegNo);
                _dBContext.AddParameters("SegmentNo",segmentNo);
                return "Done";
            }

            catch (Exception ex)
            {
                throw ex;

            }
        }


        /// <summary>
        /// Gets the inv number conv count.
        /// </summary>
        /// <param name="type">The type.</param>
        /// <returns></returns>
        public string  GetInvNumConvCount(int type)
        {
            try
            {
                _dBContext.ProcedureName = "GetInvNumConvCount";
                _dBContext.CreateParameters();
                _dBContext.AddParameters("Type", type);
                // The result is the literal "Done" rather than a count value.
                return "Done";
            }

            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion

    }
}
