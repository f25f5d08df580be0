/*
 * Exposes project create, edit, copy, refresh and delete operations as HTTP actions, and each one
 * is a thin adapter over one ProjectsAddService instance built in the constructor. Posted actions
 * receive an untyped ArrayList and read its elements by position. They convert those elements with
 * System.Convert or Guid.Parse into the types the matching service method expects, then pass them
 * on in the same order. Every action body sits inside a lambda handed to HandleException, so
 * conversion failures and service failures both arise while that delegate runs. The controller
 * holds no data of its own besides the service reference.
 */
using System;
using System.Collections;
using System.Net.Http;
using System.Web.Mvc;

using DevExpress.Web.Mvc;
using DevExpress.Web;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UI;
using System.Web.UI;

using Palladium.Model;
using Palladium.Common;
using Palladium.Entities.Business.Projects;
using Palladium.BusinessService.Business.Projects;
using Palladium.WebAPI.Controllers.Common;

namespace Palladium.WebAPI.Controllers.Business.Projects
{
    /// <summary>
    /// HandleException is called by every action but is not declared in this class, so it comes
    /// from the ApiController base type chain this class derives from.
    /// </summary>
    public class ProjectsAddController : ApiController
    {
        /// <summary>
        /// Shared by all actions of one controller object; it is assigned once in the constructor
        /// and not reassigned anywhere below, so any state the service keeps lasts as long as this
        /// controller instance.
        /// </summary>
        ProjectsAddService _projectsAddService;
        public ProjectsAddController()
        {
            // The service is created directly here rather than received from outside, so the
            // controller cannot be given a different implementation without changing this line.
            _projectsAddService = new ProjectsAddService();
        }

        /// <summary>
        /// The only GET action and the only one that takes a named string parameter instead of a
        /// posted ArrayList. The project id is bound by name rather than by position and is passed
        /// through without any conversion.
        /// </summary>
        [HttpGet]
        public HttpResponseMessage ProjectDeleteClick(string SQProjID)
        {
            return HandleException(() =>
            {
                return _projectsAddService.ProjectDeleteClick(SQProjID);
            });
        }

        [HttpPost]
        public HttpResponseMessage ProjectLoad(ArrayList paramList)
        {
            // paramList is accepted but never read, so whatever the client posts has no effect on
            // the result; the service method takes no arguments.
            return HandleException(() =>
            {
                return _projectsAddService.ProjectLoad();
            });
        }


        /// <summary>
        /// Like ProjectLoad, this action ignores the posted list entirely and only forwards the
        /// call.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewSalesPersonsDropDown(ArrayList paramList)
        {
            return HandleException(() =>
            {
                return _projectsAddService.ProjectsNewSalesPersonsDropDown();
            });
        }
        [HttpPost]
        public HttpResponseMessage ProjectsRefreshForm(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToBoolean accepts a bool or the text "true"/"false" in any letter case,
                // and a null element yields false. Text such as "1" or "yes" throws
                // FormatException inside the delegate.
                bool Load = Convert.ToBoolean(paramList[0]);

                return _projectsAddService.ProjectsRefreshForm(Load);
            });
        }
        [HttpPost]
        public HttpResponseMessage ProjectsNewOptLineFields(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Convert.ToInt32 parses the string "42" to 42 but throws FormatException on
                // "42.0". A posted double 42.6 is rounded to 43, and a null element becomes 0, so
                // a missing id reaches the service as zero.
                int mtg_id = Convert.ToInt32(paramList[0]);

                return _projectsAddService.ProjectsNewOptLineFields(mtg_id);
            });
        }

        [HttpPost]
        public HttpResponseMessage ProjectsNewOptLineFieldList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Two-element contract: index 0 must convert to an int, and index 1 is read as
                // text.
                int mtg_id = Convert.ToInt32(paramList[0]);
                // Convert.ToString on a null element returns an empty string rather than null, so
                // the service never receives a null field name from this action.
                string mtgl_field = Convert.ToString(paramList[1]);

                return _projectsAddService.ProjectsNewOptLineFieldList(mtg_id, mtgl_field);
            });
        }

        /// <summary>
        /// Unpacks a 33-element positional payload, indices 0 through 32, into the new-project
        /// argument list. The client must send the values in exactly this order, because nothing
        /// checks names or types before each conversion is attempted.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string PROJDesc = Convert.ToString(paramList[1]);
                string PROJStatus = Convert.ToString(paramList[2]);
                // The state must arrive as Guid text. Guid.Parse throws on anything else,
                // including the empty string that Convert.ToString produces from a null element,
                // so a payload without a state fails here before the service is reached.
                Guid PROJState = Guid.Parse(Convert.ToString(paramList[3]));
                // Grade and the value at index 5 both go through Convert.ToInt32, so text like "3"
                // works while "3.0" throws.
                int PROJGrade = Convert.ToInt32(paramList[4]);
                int PROJBL = Convert.ToInt32(paramList[5]);
                // Convert.ToDateTime on text uses the server's current culture, so a numeric
                // day/month string can be read in either order depending on server settings. A
                // null element becomes DateTime.MinValue instead of failing, so an empty date
                // reaches the service as that minimum value.
                DateTime PROJST = Convert.ToDateTime(paramList[6]);
                DateTime PROJFIS = Convert.ToDateTime(paramList[7]);
                DateTime PROJFFS = Convert.ToDateTime(paramList[8]);
                DateTime PROJDeliv = Convert.ToDateTime(paramList[9]);
                DateTime PROJLIB = Convert.ToDateTime(paramList[10]);
                // Convert.ToDecimal on text also follows the current culture, so "12.5" is 12.5m
                // where the decimal separator is a dot but may fail or misread where it is a
                // comma; a null element becomes 0.
                decimal PROJDC = Convert.ToDecimal(paramList[11]);
                DateTime PROJDatePROP = Convert.ToDateTime(paramList[12]);
                // Two flags at indices 13 and 14 follow the same Convert.ToBoolean rules as
                // ProjectsRefreshForm: "true"/"false" or real bools only.
                bool PROJWGRatio = Convert.ToBoolean(paramList[13]);
                bool PROJRetention = Convert.ToBoolean(paramList[14]);
                // Fixed and percent retention are both read as decimals at indices 15 and 16. They
                // are passed as given, with no check that only one of them is set or that the
                // percent lies within any range.
                decimal PROJRetentionFixed = Convert.ToDecimal(paramList[15]);
                decimal PROJRetentionPercent = Convert.ToDecimal(paramList[16]);
                DateTime PROJRetentionExpiry = Convert.ToDateTime(paramList[17]);
                DateTime PROJExpiryDate = Convert.ToDateTime(paramList[18]);
                // Index 19 holds Field1, but indices 20 to 28 hold Field7 to Field15, so the field
                // numbers do not match the positions; Field2 to Field6 are not part of this
                // payload.
                string PROJField1 = Convert.ToString(paramList[19]);
                string PROJField7 = Convert.ToString(paramList[20]);
                string PROJField8 = Convert.ToString(paramList[21]);
                string PROJField9 = Convert.ToString(paramList[22]);
                string PROJField10 = Convert.ToString(paramList[23]);
                string PROJField11 = Convert.ToString(paramList[24]);
                string PROJField12 = Convert.ToString(paramList[25]);
                string PROJField13 = Convert.ToString(paramList[26]);
                string PROJField14 = Convert.ToString(paramList[27]);
                string PROJField15 = Convert.ToString(paramList[28]);
                // Indices 29 and 30 switch back to dates for Field19 and Field20; Field16 to
                // Field18 are not sent. The last two text values, Field21 and Field22, come at 31
                // and 32.
                DateTime PROJField19 = Convert.ToDateTime(paramList[29]);
                DateTime PROJField20 = Convert.ToDateTime(paramList[30]);
                string PROJField21 = Convert.ToString(paramList[31]);
                string PROJField22 = Convert.ToString(paramList[32]);

                // Arguments are passed in the order they were read, so the service's parameter
                // order must stay aligned with the positions above. A list with only 32 elements
                // throws ArgumentOutOfRangeException at paramList[32] before this call is made.
                return _projectsAddService.ProjectsNewcmd1(PROJID, PROJDesc, PROJStatus,
                    PROJState, PROJGrade, PROJBL, PROJST, PROJFIS, PROJFFS, PROJDeliv, PROJLIB, PROJDC, PROJDatePROP,
                    PROJWGRatio, PROJRetention, PROJRetentionFixed, PROJRetentionPercent, PROJRetentionExpiry,
                    PROJExpiryDate, PROJField1, PROJField7, PROJField8, PROJField9, PROJField10, PROJField11,
                    PROJField12, PROJField13, PROJField14, PROJField15, PROJField19, PROJField20, PROJField21, PROJField22);
            });
        }

        /// <summary>
        /// Seven positional values: project id, contact text, two decimals at indices 2 and 3, two
        /// dates at 4 and 5, and one extra text field at 6, all passed on in that order.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd2(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string CONTACT = Convert.ToString(paramList[1]);
                // Cost and price follow the culture-dependent decimal parsing described for the
                // project form, and a null element becomes 0 rather than failing.
                decimal CONCOST = Convert.ToDecimal(paramList[2]);
                decimal CONPRICE = Convert.ToDecimal(paramList[3]);
                DateTime CONDATEPROP = Convert.ToDateTime(paramList[4]);
                DateTime CONDATETARGET = Convert.ToDateTime(paramList[5]);
                string CONField1 = Convert.ToString(paramList[6]);

                return _projectsAddService.ProjectsNewcmd2(PROJID, CONTACT, CONCOST, CONPRICE, CONDATEPROP, CONDATETARGET,
                    CONField1);
            });
        }

        /// <summary>
        /// Both values go through Convert.ToString, which turns null into an empty string, so this
        /// action fails only if the list is null or shorter than two elements.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewPStages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string PROJECTSTAGE = Convert.ToString(paramList[1]);

                return _projectsAddService.ProjectsNewPStages(PROJID, PROJECTSTAGE);
            });
        }

        /// <summary>
        /// Seven values: project id, stage id and description as text, three dates, then an int.
        /// The stage id stays a string here, unlike in ProjectsNewStageBudget.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewStages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string STAGEID = Convert.ToString(paramList[1]);
                string STAGEDesc = Convert.ToString(paramList[2]);
                // Three dates at indices 3 to 5; each null element becomes DateTime.MinValue, so a
                // stage posted without dates still reaches the service.
                DateTime STAGEST = Convert.ToDateTime(paramList[3]);
                DateTime STAGEFIS = Convert.ToDateTime(paramList[4]);
                DateTime STAGEFFS = Convert.ToDateTime(paramList[5]);
                // The last element must be an integer or integer text; "1" gives 1, while "1.5"
                // throws FormatException.
                int STAGEImp = Convert.ToInt32(paramList[6]);

                return _projectsAddService.ProjectsNewStages(PROJID, STAGEID, STAGEDesc, STAGEST, STAGEFIS, STAGEFFS, STAGEImp);
            });
        }

        /// <summary>
        /// Six values: project id, category, three decimals at indices 2 to 4, and a text value at
        /// 5.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string BUDGCAT = Convert.ToString(paramList[1]);
                // The three amounts are converted independently, so one malformed value such as
                // "abc" at index 3 aborts the whole call even when the other two are valid.
                decimal BUDGHRS = Convert.ToDecimal(paramList[2]);
                decimal BUDGEXP = Convert.ToDecimal(paramList[3]);
                decimal BUDGINC = Convert.ToDecimal(paramList[4]);
                string BUDGRFW = Convert.ToString(paramList[5]);

                return _projectsAddService.ProjectsNewBudget(PROJID, BUDGCAT, BUDGHRS, BUDGEXP, BUDGINC, BUDGRFW);
            });
        }

        /// <summary>
        /// Four values: project id and category as text, then stage id and budget id as ints.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewStageBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string BUDGCAT = Convert.ToString(paramList[1]);
                // Unlike ProjectsNewStages, which keeps the stage id as text, here it is converted
                // to int, so a non-numeric stage id such as "S1" throws FormatException.
                int STAGEID = Convert.ToInt32(paramList[2]);
                int BUDGID = Convert.ToInt32(paramList[3]);

                return _projectsAddService.ProjectsNewStageBudget(PROJID, BUDGCAT, STAGEID, BUDGID);
            });
        }

        /// <summary>
        /// Seven values: project id, category and employee id as text, a creation date at index 3,
        /// then three extra text fields.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string RESCAT = Convert.ToString(paramList[1]);
                string EmployeeID = Convert.ToString(paramList[2]);
                // The creation timestamp is supplied by the client rather than taken from the
                // server clock, and a null element gives DateTime.MinValue.
                DateTime CREATED = Convert.ToDateTime(paramList[3]);
                string ResField1 = Convert.ToString(paramList[4]);
                string ResField2 = Convert.ToString(paramList[5]);
                string ResField3 = Convert.ToString(paramList[6]);

                return _projectsAddService.ProjectsNewcmd4(PROJID, RESCAT, EmployeeID, CREATED, ResField1, ResField2,
                    ResField3);
            });
        }

        /// <summary>
        /// Same seven-element layout as ProjectsNewcmd4, except that index 0 carries the resource
        /// id instead of the project id. A client reusing the new-row payload must replace the
        /// first element.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd4(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string RESID = Convert.ToString(paramList[0]);
                string RESCAT = Convert.ToString(paramList[1]);
                string EmployeeID = Convert.ToString(paramList[2]);
                DateTime CREATED = Convert.ToDateTime(paramList[3]);
                string ResField1 = Convert.ToString(paramList[4]);
                string ResField2 = Convert.ToString(paramList[5]);
                string ResField3 = Convert.ToString(paramList[6]);

                return _projectsAddService.ProjectEditcmd4(RESID, RESCAT, EmployeeID, CREATED, ResField1, ResField2,
                    ResField3);
            });
        }

        /// <summary>
        /// Nine positional values, all converted with Convert.ToString, so no type conversion can
        /// fail; only a list shorter than nine elements throws.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id first and resource id second; the two swap roles compared with
                // ProjectEditcmd4, where the resource id comes first and no project id is sent.
                string PROJID = Convert.ToString(paramList[0]);
                string ResID = Convert.ToString(paramList[1]);
                string RESCODE = Convert.ToString(paramList[2]);
                string RESNAME = Convert.ToString(paramList[3]);
                string RESESET = Convert.ToString(paramList[4]);
                string RESECATEGORY = Convert.ToString(paramList[5]);
                string RESECONTACT = Convert.ToString(paramList[6]);
                string RESEEMAIL = Convert.ToString(paramList[7]);
                string ResField4 = Convert.ToString(paramList[8]);

                return _projectsAddService.ProjectsNewcmd3(PROJID, ResID, RESCODE, RESNAME, RESESET, RESECATEGORY, RESECONTACT,
                    RESEEMAIL, ResField4);
            });
        }

        /// <summary>
        /// Reads exactly the same nine-element layout as ProjectsNewcmd3, project id first and
        /// resource id second, and differs only in which service method it calls.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd3(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string ResID = Convert.ToString(paramList[1]);
                string RESCODE = Convert.ToString(paramList[2]);
                string RESNAME = Convert.ToString(paramList[3]);
                string RESESET = Convert.ToString(paramList[4]);
                string RESECATEGORY = Convert.ToString(paramList[5]);
                string RESECONTACT = Convert.ToString(paramList[6]);
                string RESEEMAIL = Convert.ToString(paramList[7]);
                string ResField4 = Convert.ToString(paramList[8]);

                return _projectsAddService.ProjectEditcmd3(PROJID, ResID, RESCODE, RESNAME, RESESET, RESECATEGORY, RESECONTACT,
                    RESEEMAIL, ResField4);
            });
        }


        /// <summary>
        /// Five values: three text values around a date at index 3, with one more text value after
        /// it.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd5(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string METHOD = Convert.ToString(paramList[1]);
                string MTHField1 = Convert.ToString(paramList[2]);
                // The date sits between text fields, so a client that drops one text value shifts
                // the date out of place and makes Convert.ToDateTime fail on an ordinary string.
                DateTime CREATED = Convert.ToDateTime(paramList[3]);
                string MTHField4 = Convert.ToString(paramList[4]);

                return _projectsAddService.ProjectsNewcmd5(PROJID, METHOD, MTHField1, CREATED, MTHField4);
            });
        }

        /// <summary>
        /// Five values: project id, a code and a title as text, then start and finish dates at
        /// indices 3 and 4.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd6(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string MTGCODE = Convert.ToString(paramList[1]);
                string MTGTITLE = Convert.ToString(paramList[2]);
                // Start and finish are converted separately and passed as given, with no check
                // here that finish falls after start.
                DateTime START = Convert.ToDateTime(paramList[3]);
                DateTime FINISH = Convert.ToDateTime(paramList[4]);

                return _projectsAddService.ProjectsNewcmd6(PROJID, MTGCODE, MTGTITLE, START, FINISH);
            });
        }

        /// <summary>
        /// Six values with a decimal at index 1 and a date at index 4; the rest are text.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd7(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                // LOGID is read as a decimal, so "7" and 7 both become 7m, and a fractional value
                // such as 7.5 is kept rather than rounded as Convert.ToInt32 would do.
                decimal LOGID = Convert.ToDecimal(paramList[1]);
                string LOGDescription = Convert.ToString(paramList[2]);
                string LOGReference = Convert.ToString(paramList[3]);
                DateTime LOGDate = Convert.ToDateTime(paramList[4]);
                string Field1 = Convert.ToString(paramList[5]);

                return _projectsAddService.ProjectsNewcmd7(PROJID, LOGID, LOGDescription, LOGReference, LOGDate, Field1);
            });
        }

        /// <summary>
        /// Seven values: four text values, a decimal at index 4, a date at index 5 and a text value
        /// last.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd8(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string PROMPTID = Convert.ToString(paramList[1]);
                string PROMPTNAME = Convert.ToString(paramList[2]);
                string PromptCODE = Convert.ToString(paramList[3]);
                // The interval is a decimal, so fractional intervals such as 1.5 pass through
                // unchanged.
                decimal PROMPTINTERVAL = Convert.ToDecimal(paramList[4]);
                DateTime PROMPTINTERVAL_COMPLETED = Convert.ToDateTime(paramList[5]);
                string ColorID = Convert.ToString(paramList[6]);

                return _projectsAddService.ProjectsNewcmd8(PROJID, PROMPTID, PROMPTNAME, PromptCODE, PROMPTINTERVAL,
                    PROMPTINTERVAL_COMPLETED, ColorID);
            });
        }

        /// <summary>
        /// Six values: project id and a check id as text, a long at index 2, then three text
        /// values.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd9(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string CHECKID = Convert.ToString(paramList[1]);
                // Convert.ToInt64 accepts numbers beyond the int range, such as 3000000000, where
                // Convert.ToInt32 would throw OverflowException.
                long CHECKNO = Convert.ToInt64(paramList[2]);
                string RISKLEVEL = Convert.ToString(paramList[3]);
                string CHECKSTATUS = Convert.ToString(paramList[4]);
                string FLAG = Convert.ToString(paramList[5]);

                return _projectsAddService.ProjectsNewcmd9(PROJID, CHECKID, CHECKNO, RISKLEVEL, CHECKSTATUS, FLAG);
            });
        }

        /// <summary>
        /// Three text values, none of which can fail to convert; only a short or null list throws
        /// here.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd18(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string CHECKID = Convert.ToString(paramList[1]);
                string CHECKLISTID = Convert.ToString(paramList[2]);

                return _projectsAddService.ProjectsNewcmd18(PROJID, CHECKID, CHECKLISTID);
            });
        }

        /// <summary>
        /// Only the project id at index 0 is read; any further elements are ignored.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsNewcmd17(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);

                return _projectsAddService.ProjectsNewcmd17(PROJID);
            });
        }

        //End of New Functions\Events///////////

        //EDIT: SAVE INITIAL PROJECT DETAILS
        [HttpPost]
        public HttpResponseMessage ProjectsEditProjectsTable(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // From here, many edit actions read only index 0 as the project id and ignore
                // extra elements, leaving the service to decide what is saved or reloaded for that
                // id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditProjectsTable(PROJID);
            });
        }

        #region start of project, documents & initialisation

        //EDIT: REMOVE PROJECT FILES
        [HttpPost]
        public HttpResponseMessage ProjectEditRemoveFiles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single-element contract; a null element reaches the service as an empty project
                // id rather than null.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditRemoveFiles(PROJID);
            });
        }


        //EDIT: SAR DOC AFTER REFRESH
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd6d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads only the project id; the posted list may contain more, but nothing beyond
                // index 0 is used.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd6d(PROJID);
            });
        }

        #endregion

        #region project payment schedule

        //EDIT: Refresh Payment Schedule
        [HttpPost]
        public HttpResponseMessage ProjectsEditPaymentStagesD(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Payment schedule reload keyed only by project id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPaymentStagesD(PROJID);
            });
        }

        //EDIT: Save PAYMENTSCHEDULE
        [HttpPost]
        public HttpResponseMessage ProjectsEditPAYMENTSCHEDULE(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Uses the same one-value payload as the reload action above, so the client
                // separates reload from save only by the action it calls.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPAYMENTSCHEDULE(PROJID);
            });
        }


        #endregion

        #region project stages

        //EDIT: Refresh Project Stages
        [HttpPost]
        public HttpResponseMessage ProjectsEditPStages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Reads only the project id; no stage identifier is taken, unlike
                // ProjectsEditPStagesInsert.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPStages(PROJID);
            });
        }

        //EDIT: Save Project STAGES
        [HttpPost]
        public HttpResponseMessage ProjectsEditStages(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Single project id; the stage fields sent to ProjectsEditStagesInsert are not
                // read here.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditStages(PROJID);
            });
        }

        #endregion 

        #region project Budget
        //EDIT: Refresh Budget
        [HttpPost]
        public HttpResponseMessage ProjectsEditBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Budget reload keyed only by project id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditBudget(PROJID);
            });
        }


        //EDIT: Refresh Stage Budget
        [HttpPost]
        public HttpResponseMessage ProjectsEditStageBudgetM(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same single-id payload as ProjectsEditStageBudget; the two actions differ only
                // in which service method they call.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditStageBudgetM(PROJID);
            });
        }

        //EDIT: Refresh Stage Budget
        [HttpPost]
        public HttpResponseMessage ProjectsEditStageBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; the stage and budget ids used by ProjectEditStageBudget are not
                // part of this payload.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditStageBudget(PROJID);
            });
        }

        #endregion

        #region project budget Copy

        //EDIT: Copy Budget From Stage to Stage
        [HttpPost]
        public HttpResponseMessage ProjectsCopyStageBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the project id is sent, so no source or target stage is taken from the
                // request.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsCopyStageBudget(PROJID);
            });
        }

        //EDIT: Copy Resources
        [HttpPost]
        public HttpResponseMessage ProjectsCopyRESOURCES(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; which resources are copied is left entirely to the service.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsCopyRESOURCES(PROJID);
            });
        }

        #endregion

        #region project Contacts

        //EDIT: Refresh CONTACTS
        [HttpPost]
        public HttpResponseMessage ProjectsEditCONTACTS(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Contacts reload keyed only by project id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditCONTACTS(PROJID);
            });
        }

        #endregion

        #region problem and project Log

        //EDIT: Refresh PROBLEM LOG
        [HttpPost]
        public HttpResponseMessage ProjectsEditPROBLEMLOG(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; the log values posted to ProjectsNewcmd7 are not read here.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPROBLEMLOG(PROJID);
            });
        }



        //EDIT: Refresh PROJECT LOG
        [HttpPost]
        public HttpResponseMessage ProjectsEditPROJECTLOG(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same one-element payload as the problem log reload.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPROJECTLOG(PROJID);
            });
        }
        #endregion


        #region file and resources

        //EDIT: Refresh FILES
        [HttpPost]
        public HttpResponseMessage ProjectsEditFiles(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Files reload keyed only by project id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditFiles(PROJID);
            });
        }

        //EDIT: Refresh RESOURCES
        [HttpPost]
        public HttpResponseMessage ProjectsEditRESOURCES(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Resources reload keyed only by project id.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditRESOURCES(PROJID);
            });
        }
        #endregion


        #region Financials
        //EDIT: Refresh InsuranceD
        [HttpPost]
        public HttpResponseMessage ProjectsEditINSURANCE(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditINSURANCE(PROJID);
            });
        }


        //EDIT: Refresh GuaranteesD
        [HttpPost]
        public HttpResponseMessage ProjectsEditGUARANTEES(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditGUARANTEES(PROJID);
            });
        }

        //EDIT: Refresh FinancialsD
        [HttpPost]
        public HttpResponseMessage ProjectsEditOTHERFINANCIAL(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditOTHERFINANCIAL(PROJID);
            });
        }
        #endregion

        #region after saving new Row: Refresh Grid

        //EDIT: Refresh Project Stages
        [HttpPost]
        public HttpResponseMessage ProjectsEditPStagesD(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; the name differs from ProjectsEditPStages by its trailing D,
                // and the service decides how the two differ.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditPStagesD(PROJID);
            });
        }

        //EDIT: Refresh Project Stages
        [HttpPost]
        public HttpResponseMessage ProjectsEditStagesD(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectsEditStagesD(PROJID);
            });
        }
        #endregion

        #region after clicking new Row: Refresh Grid
        //EDIT: Refresh Project Stages
        [HttpPost]
        public HttpResponseMessage ProjectsEditPStagesInsert(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                // Unlike the other stage reloads, a second text value is read at index 1 and
                // passed as the stage id.
                string PStageID = Convert.ToString(paramList[1]);
                return _projectsAddService.ProjectsEditPStagesInsert(PROJID, PStageID);
            });
        }

        #endregion

        #region project CheckList

        //EDIT: Refresh CheckList
        [HttpPost]
        public HttpResponseMessage ProjectsEditCHECKLIST(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                // The checklist type at index 1 must be integer text or a number; a null element
                // becomes 0 and is passed on as type 0.
                int CheckListType = Convert.ToInt32(paramList[1]);
                return _projectsAddService.ProjectsEditCHECKLIST(PROJID, CheckListType);
            });
        }


        //EDIT: Refresh CheckList
        [HttpPost]
        public HttpResponseMessage ProjectsEditCHECKLISTLineFieldList(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same two-element layout as ProjectsEditCHECKLIST; only the service method called
                // is different.
                string PROJID = Convert.ToString(paramList[0]);
                int CheckListType = Convert.ToInt32(paramList[1]);
                return _projectsAddService.ProjectsEditCHECKLISTLineFieldList(PROJID, CheckListType);
            });
        }
        #endregion

        #region MEETINGS: EDIT 
        /// <summary>
        /// The centre code arrives as Guid text and is parsed; a null value fails the parse.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsEditLoadCenter(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read, and it must be text that Guid.Parse accepts, such as 32
                // hex digits with or without hyphens or braces.
                Guid CENTCODE = Guid.Parse(Convert.ToString(paramList[0]));

                return _projectsAddService.ProjectsEditLoadCenter(CENTCODE);
            });
        }
        #endregion

        #region Save Main Form before Edit

        /// <summary>
        /// Reads the same 33 leading positions as ProjectsNewcmd1 plus a 34th element, so an edit
        /// payload is one element longer, and a new-project payload posted here fails at
        /// paramList[33].
        /// </summary>
        [HttpPost]
        public HttpResponseMessage ProjectsEditcmd1(ArrayList paramList)
        {
            return HandleException(() =>
            {
                string PROJID = Convert.ToString(paramList[0]);
                string PROJDesc = Convert.ToString(paramList[1]);
                string PROJStatus = Convert.ToString(paramList[2]);
                // Same Guid rule as the new-project form: missing or malformed state text throws
                // before any other field matters to the service.
                Guid PROJState = Guid.Parse(Convert.ToString(paramList[3]));
                int PROJGrade = Convert.ToInt32(paramList[4]);
                int PROJBL = Convert.ToInt32(paramList[5]);
                DateTime PROJST = Convert.ToDateTime(paramList[6]);
                DateTime PROJFIS = Convert.ToDateTime(paramList[7]);
                DateTime PROJFFS = Convert.ToDateTime(paramList[8]);
                DateTime PROJDeliv = Convert.ToDateTime(paramList[9]);
                DateTime PROJLIB = Convert.ToDateTime(paramList[10]);
                decimal PROJDC = Convert.ToDecimal(paramList[11]);
                DateTime PROJDatePROP = Convert.ToDateTime(paramList[12]);
                bool PROJWGRatio = Convert.ToBoolean(paramList[13]);
                bool PROJRetention = Convert.ToBoolean(paramList[14]);
                decimal PROJRetentionFixed = Convert.ToDecimal(paramList[15]);
                decimal PROJRetentionPercent = Convert.ToDecimal(paramList[16]);
                DateTime PROJRetentionExpiry = Convert.ToDateTime(paramList[17]);
                DateTime PROJExpiryDate = Convert.ToDateTime(paramList[18]);
                string PROJField1 = Convert.ToString(paramList[19]);
                string PROJField7 = Convert.ToString(paramList[20]);
                string PROJField8 = Convert.ToString(paramList[21]);
                string PROJField9 = Convert.ToString(paramList[22]);
                string PROJField10 = Convert.ToString(paramList[23]);
                string PROJField11 = Convert.ToString(paramList[24]);
                string PROJField12 = Convert.ToString(paramList[25]);
                string PROJField13 = Convert.ToString(paramList[26]);
                string PROJField14 = Convert.ToString(paramList[27]);
                string PROJField15 = Convert.ToString(paramList[28]);
                DateTime PROJField19 = Convert.ToDateTime(paramList[29]);
                DateTime PROJField20 = Convert.ToDateTime(paramList[30]);
                string PROJField21 = Convert.ToString(paramList[31]);
                string PROJField22 = Convert.ToString(paramList[32]);
                // Field6 comes at the end of the list, index 33, and is passed as the last service
                // argument rather than next to Field1 or Field7.
                string PROJField6 = Convert.ToString(paramList[33]);


                // The first 33 arguments keep the same order as in ProjectsNewcmd1, with Field6
                // added at the end, so the two service signatures must stay aligned.
                return _projectsAddService.ProjectsEditcmd1(PROJID, PROJDesc, PROJStatus,
                    PROJState, PROJGrade, PROJBL, PROJST, PROJFIS, PROJFFS, PROJDeliv, PROJLIB, PROJDC, PROJDatePROP,
                    PROJWGRatio, PROJRetention, PROJRetentionFixed, PROJRetentionPercent, PROJRetentionExpiry,
                    PROJExpiryDate, PROJField1, PROJField7, PROJField8, PROJField9, PROJField10, PROJField11,
                    PROJField12, PROJField13, PROJField14, PROJField15, PROJField19, PROJField20, PROJField21, PROJField22, PROJField6);
            });
        }

        #endregion

        #region EDIT: Project Stages

        //EDIT: Save Project STAGES Insert
        [HttpPost]
        public HttpResponseMessage ProjectsEditStagesInsert(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same seven-element layout and conversions as ProjectsNewStages, including the
                // stage id kept as text; only the service method called differs.
                string PROJID = Convert.ToString(paramList[0]);
                string STAGEID = Convert.ToString(paramList[1]);
                string STAGEDesc = Convert.ToString(paramList[2]);
                DateTime STAGEST = Convert.ToDateTime(paramList[3]);
                DateTime STAGEFIS = Convert.ToDateTime(paramList[4]);
                DateTime STAGEFFS = Convert.ToDateTime(paramList[5]);
                int STAGEImp = Convert.ToInt32(paramList[6]);

                return _projectsAddService.ProjectsEditStagesInsert(PROJID, STAGEID, STAGEDesc, STAGEST, STAGEFIS, STAGEFFS, STAGEImp);
            });
        }
        #endregion

        #region EDIT: Budget

        //EDIT: Save BUDGET Delete
        [HttpPost]
        public HttpResponseMessage BudgetD(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the project id is read; no budget row identifier is sent.
                string PROJID = Convert.ToString(paramList[0]);

                return _projectsAddService.BudgetD(PROJID);
            });
        }


        //EDIT: Save Stage Budget Delete
        [HttpPost]
        public HttpResponseMessage ProjectEditStageBudgetD(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; no stage or budget id is taken from the request.
                string PROJID = Convert.ToString(paramList[0]);

                return _projectsAddService.ProjectEditStageBudgetD(PROJID);
            });
        }

        #endregion

        #region EDIT CRUDE AFTER EDIT: MethodStatement

        //EDIT: Save Resources D
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd3d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd3d(PROJID);
            });
        }

        //EDIT: Save MethodStatement D
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd4d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only index 0 is read; the resource id that ProjectEditcmd4 takes first is not
                // part of this payload.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd4d(PROJID);
            });
        }

        //EDIT: Save PLANS D
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd5d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the project id is read.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd5d(PROJID);
            });
        }


        //EDIT: Save PProblemD
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd7d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the project id is read.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd7d(PROJID);
            });
        }

        //EDIT: Save contacts D
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd8d(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Only the project id is read.
                string PROJID = Convert.ToString(paramList[0]);
                return _projectsAddService.ProjectEditcmd8d(PROJID);
            });
        }

        //EDIT: Save CheckList D
        [HttpPost]
        public HttpResponseMessage ProjectEditcmd17(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id only; the check and checklist ids used by ProjectsNewcmd18 are not
                // read here.
                string PROJID = Convert.ToString(paramList[0]);

                return _projectsAddService.ProjectEditcmd17(PROJID);
            });
        }
        #endregion

        #region EDIT SAVE

        //EDIT: Save BUDGET Update
        [HttpPost]
        public HttpResponseMessage ProjectEditBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same six-element layout and conversions as ProjectsNewBudget, with the project
                // id and category as text and three culture-dependent decimals.
                string PROJID = Convert.ToString(paramList[0]);
                string BUDGCAT = Convert.ToString(paramList[1]);
                decimal BUDGHRS = Convert.ToDecimal(paramList[2]);
                decimal BUDGEXP = Convert.ToDecimal(paramList[3]);
                decimal BUDGINC = Convert.ToDecimal(paramList[4]);
                string BUDGRFW = Convert.ToString(paramList[5]);

                return _projectsAddService.ProjectEditBudget(PROJID, BUDGCAT, BUDGHRS, BUDGEXP, BUDGINC, BUDGRFW);
            });
        }


        //EDIT: Save Stage Budget
        [HttpPost]
        public HttpResponseMessage ProjectEditStageBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Same four-element layout as ProjectsNewStageBudget; stage and budget ids must
                // convert to int, so non-numeric text throws FormatException.
                string PROJID = Convert.ToString(paramList[0]);
                string BUDGCAT = Convert.ToString(paramList[1]);
                int STAGEID = Convert.ToInt32(paramList[2]);
                int BUDGID = Convert.ToInt32(paramList[3]);

                return _projectsAddService.ProjectEditStageBudget(PROJID, BUDGCAT, STAGEID, BUDGID);
            });
        }
        #endregion


        #region AFTER EDIT: funcs for resources grid

        //EDIT: After Save Refresh resources
        [HttpPost]
        public HttpResponseMessage ProjectsAfterEditResources(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Two text values, the project id and the resource id, neither of which can fail
                // to convert.
                string PROJID = Convert.ToString(paramList[0]);
                string ResID = Convert.ToString(paramList[1]);

                return _projectsAddService.ProjectsAfterEditResources(PROJID, ResID);
            });
        }
        #endregion

        #region AFTER EDIT: funcs for Budget Grid

        //EDIT: After Save Refresh Budget
        [HttpPost]
        public HttpResponseMessage ProjectsAfterEditBudget(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // Project id and category as text; the budget amounts are not sent.
                string PROJID = Convert.ToString(paramList[0]);
                string BUDGCAT = Convert.ToString(paramList[1]);

                return _projectsAddService.ProjectsAfterEditBudget(PROJID, BUDGCAT);
            });
        }
        #endregion


        #region RefreshProvince

        [HttpPost]
        public HttpResponseMessage RefreshProvince(ArrayList paramList)
        {
            return HandleException(() =>
            {
                // The posted list is ignored, and the service call takes no arguments.
                return _projectsAddService.RefreshProvince();
            });
        }
        #endregion
    }
}
