/*
 * Exposes to-do task operations as Web API actions that forward to a task service. Listing tasks
 * uses the caller's admin status from the base class, which replaces the client value. Save,
 * status update and delete pass their arguments straight through.
 */
using System.Net.Http;
using System.Web.Http;
using Palladium.BusinessService.Home;
using Palladium.Entities.CommonEntity;
using Palladium.WebAPI.Controllers.Common;


namespace Palladium.WebAPI.Controllers.Home.TabPages
{
    public class TaskListController : Palladium.WebAPI.Controllers.Common.ApiController
    {
        private readonly TaskListService _taskListService;

        public TaskListController()
        {
            _taskListService = new TaskListService();
        }

        [HttpGet]
        public HttpResponseMessage GetTaskList(bool id, string id1, int id2)
        {
            return HandleException(() =>
            {
                // The bound id flag is replaced with CallerIsAdmin. As a result, id1 is used as
                // the user name only for admins, and other callers get their own CallerUserName.
                // id2 is passed unchanged.
                id = CallerIsAdmin;
                return _taskListService.GetTaskList(id, id ? id1 : CallerUserName, id2);
            });
        }

        [HttpPost]
        public HttpResponseMessage SaveUpdateTask(ToDoEntity id)
        {
            return HandleException(() =>
            {
                return _taskListService.SaveUpdateTask(id);
            });

        }

        /// <summary>
        /// Both arguments are simple types, so Web API binds them from the URI and not from the
        /// POST body.
        /// </summary>
        [HttpPost]
        public HttpResponseMessage UpdateTaskStatus(long id, int id1)
        {
            return HandleException(() =>
            {
                return _taskListService.UpdateTaskStatus(id, id1);
            });

        }

        [HttpDelete]
        public HttpResponseMessage DeleteTask(long id)
        {
            return HandleException(() =>
            {
                return _taskListService.DeleteTask(id);
            });

        }

    }
}
