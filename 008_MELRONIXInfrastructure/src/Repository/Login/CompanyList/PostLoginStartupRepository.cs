/*
 * Prepares and starts an integration component after login, reaching its ServiceContext and
 * MasterPipeHost types only through reflection. PrepareAsync initialises the context for the
 * request's connection string. If the context is already initialised for a different string, it
 * stops the pipe host and reinitialises. CompleteAsync then loads the activation state, starts the
 * pipe host when activated, and returns flags together with an encrypting connection string for
 * the worker. Both methods run synchronously and return completed tasks.
 */
namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    /// <summary>
    /// After the ServiceContext is ready, login queries integration activation;
    /// only then is the coordinator pipe started and its worker host window open.</summary>
    public sealed class PostLoginStartupRepository : MELRONIX.Domain.Repositories.Login.CompanyList.IPostLoginStartupRepository
    {
        public System.Threading.Tasks.Task PrepareAsync(MELRONIX.Domain.Persistence.Login.CompanyList.PostLoginStartupRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var serviceContext = Resolve("FSMIntegration.ServiceContext, FSMIntegration");
            // On the first call the context is initialised. A later call with an identical
            // connection string, compared ordinally, changes nothing.
            if (!System.Convert.ToBoolean(GetStatic(serviceContext, "IsInitialized")))
            {
                InvokeStatic(serviceContext, "Initialize", request.ConnectionString);
            }
            else if (!string.Equals(
                System.Convert.ToString(Get(GetStatic(serviceContext, "Current"), "ConnectionString")),
                request.ConnectionString,
                System.StringComparison.Ordinal))
            {
                // The running pipe host is stopped before the context switches to the new
                // connection string.
                StopMasterPipe();
                InvokeStatic(serviceContext, "Reinitialize", request.ConnectionString);
            }

            return System.Threading.Tasks.Task.CompletedTask;
        }

        public System.Threading.Tasks.Task<MELRONIX.Domain.Persistence.Login.CompanyList.PostLoginStartupResult> CompleteAsync(MELRONIX.Domain.Persistence.Login.CompanyList.PostLoginStartupRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            cancellationToken.ThrowIfCancellationRequested();
            var serviceContext = Resolve("FSMIntegration.ServiceContext, FSMIntegration");
            // Without an initialised context, a default result is returned and nothing is started,
            // so PrepareAsync has to run first for this method to do anything.
            if (!System.Convert.ToBoolean(GetStatic(serviceContext, "IsInitialized")))
            {
                return System.Threading.Tasks.Task.FromResult(new MELRONIX.Domain.Persistence.Login.CompanyList.PostLoginStartupResult());
            }

            var auth = Get(GetStatic(serviceContext, "Current"), "Auth");
            // IsActivated is read only after LoadFromDatabase has refreshed the auth object.
            Invoke(auth, "LoadFromDatabase");
            var activated = System.Convert.ToBoolean(Get(auth, "IsActivated"));
            if (activated)
            {
                var host = GetStatic(Resolve("FSMIntegration.LocalQueue.MasterPipeHost, FSMIntegration"), "Instance");
                Invoke(host, "Start");
            }

            // Both flags mirror the activation state. The worker connection string is filled in
            // even when the integration is not activated.
            return System.Threading.Tasks.Task.FromResult(new MELRONIX.Domain.Persistence.Login.CompanyList.PostLoginStartupResult
            {
                IntegrationAvailable = activated,
                OpenLocalQueueWindow = activated,
                WorkerConnectionString = Normalize(request.ConnectionString)
            });
        }

        private static void StopMasterPipe()
        {
            var host = GetStatic(Resolve("FSMIntegration.LocalQueue.MasterPipeHost, FSMIntegration"), "Instance");
            Invoke(host, "Stop");
        }

        private static string Normalize(string connectionString)
        {
            // The builder reparses the string and forces Encrypt=true while keeping the other
            // keywords. A malformed connection string throws here.
            var builder = new System.Data.SqlClient.SqlConnectionStringBuilder(connectionString)
            {
                Encrypt = true
            };
            return builder.ConnectionString;
        }

        private static System.Type Resolve(string name) => System.Type.GetType(name, throwOnError: true)!;
        /// <summary>
        /// These helpers use the null-forgiving operator, so a missing property or method surfaces
        /// as a NullReferenceException rather than a named error.
        /// </summary>
        private static object? GetStatic(System.Type type, string property)
            => type.GetProperty(property, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)!.GetValue(null);
        private static object? Get(object target, string property)
            => target.GetType().GetProperty(property, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)!.GetValue(target);
        private static object? InvokeStatic(System.Type type, string method, params object[] args)
            => type.GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static)!.Invoke(null, args);
        /// <summary>
        /// No arguments are passed, so this helper fits only parameterless instance methods such as
        /// Start, Stop and LoadFromDatabase.
        /// </summary>
        private static object? Invoke(object target, string method)
            => target.GetType().GetMethod(method, System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance)!.Invoke(target, null);

        private static System.PlatformNotSupportedException Unsupported()
            => new("Post-login integrations are available only in the .NET Framework application.");
    }
}
