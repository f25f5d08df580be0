/*
 * Handles product licensing on the local machine. It copies shared data folders into the user's
 * profile, reads registration status, and sends registration, manual activation, revalidation and
 * reactivation requests. Each public method runs its work on a background task and builds a fresh
 * product-settings object by reflection, so no state is kept here between calls. Methods on that
 * object are called through Invoke, which picks a method by name and argument count, so the number
 * of arguments passed decides which overload runs. Install keys and activation codes have their
 * dashes removed before they are passed on.
 */
using System.Linq;

namespace MELRONIX.Infrastructure.Repository.Login.CompanyList
{
    public sealed class ProductRegistrationRepository : MELRONIX.Domain.Repositories.Login.CompanyList.IProductRegistrationRepository
    {
        public System.Threading.Tasks.Task PrepareLocalDataAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            // The token stops the task only if it is cancelled before the task starts. Once the
            // task is running, cancellation is seen only between items inside CopyTree.
            return System.Threading.Tasks.Task.Run(() =>
            {
                var common = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData);
                var roaming = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData);
                var sourcePalladium = System.IO.Path.Combine(common, "Palladium");
                var sourcePkzip = System.IO.Path.Combine(common, "PKZipLTE");
                var destinationPalladium = System.IO.Path.Combine(roaming, "Palladium");
                var destinationPkzip = System.IO.Path.Combine(roaming, "PKZipLTE");
                System.IO.Directory.CreateDirectory(destinationPalladium);
                System.IO.Directory.CreateDirectory(destinationPkzip);
                var sourceCount = CountFiles(sourcePalladium) + CountFiles(sourcePkzip);
                var destinationCount = CountFiles(destinationPalladium) + CountFiles(destinationPkzip);
                // Copying runs when the destination Palladium folder has no top-level files, or
                // when the two source folders together hold more files than the two destinations.
                // For example, 12 source files against 10 copied triggers a recopy, while 10
                // against 10 skips it. Existing destination files are overwritten.
                if (System.IO.Directory.GetFiles(destinationPalladium).Length == 0 || sourceCount > destinationCount)
                {
                    CopyTree(sourcePalladium, destinationPalladium, cancellationToken);
                    CopyTree(sourcePkzip, destinationPkzip, cancellationToken);
                }
            }, cancellationToken);
        }

        public System.Threading.Tasks.Task<MELRONIX.Domain.Persistence.Login.CompanyList.ProductRegistrationStatus> GetStatusAsync(System.Threading.CancellationToken cancellationToken = default)
        {
            return System.Threading.Tasks.Task.Run(() =>
            {
                cancellationToken.ThrowIfCancellationRequested();
                var product = CreateLegacyProduct();
                // The hardware id comes from a separate helper object and is passed to the
                // activation check below. Both it and the install key become empty strings when
                // the call returns null.
                var hardwareId = System.Convert.ToString(Invoke(Create("Palladium.Common.Helpers.HDDInfo, Palladium.Common"), "GetSerialOrName")) ?? string.Empty;
                var installKey = System.Convert.ToString(Invoke(product, "GetInstallKey")) ?? string.Empty;
                // The second-character rule matches the session repository: a key like "AO12"
                // gives true, and a key shorter than two characters gives false.
                var isPosOnly = installKey.Length > 1 && string.Equals(installKey.Substring(1, 1), "O", System.StringComparison.OrdinalIgnoreCase);
                // Each property makes its own reflected call, in the order written. The final flag
                // is true only for install keys that start with "K" in either case.
                return new MELRONIX.Domain.Persistence.Login.CompanyList.ProductRegistrationStatus
                {
                    IsActivationValid = System.Convert.ToBoolean(Invoke(product, "CheckActivationValid", hardwareId)),
                    IsProductActive = System.Convert.ToBoolean(Invoke(product, "ProductActiveFlag")),
                    InstallKey = installKey,
                    CompanyName = System.Convert.ToString(Invoke(product, "GetCompanyName")) ?? string.Empty,
                    HardwareId = hardwareId,
                    ActivationKey = System.Convert.ToString(Invoke(product, "GenerateActKey")) ?? string.Empty,
                    IsOfflinePosOnly = isPosOnly,
                    IsZaltetroKey = installKey.StartsWith("K", System.StringComparison.OrdinalIgnoreCase)
                };
            }, cancellationToken);
        }

        public System.Threading.Tasks.Task<string> RegisterAsync(MELRONIX.Domain.Persistence.Login.CompanyList.ProductRegistrationRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            if (request is null) throw new System.ArgumentNullException(nameof(request));
            return System.Threading.Tasks.Task.Run(() =>
            {
                var product = CreateLegacyProduct();
                // When ActivateOnly is set, five arguments are sent, ending with the account
                // password. Otherwise fifteen are sent: an empty password slot followed by the
                // company and contact fields. Because Invoke matches on argument count, these
                // counts choose the overload. Null fields and a null result both become empty
                // strings.
                return System.Convert.ToString(request.ActivateOnly
                    ? Invoke(product, "uPerformRegistration", true, NormalizeKey(request.InstallKey), request.HardwareId, request.ProductVersion, request.AccountPassword ?? string.Empty)
                    : Invoke(product, "uPerformRegistration", false, NormalizeKey(request.InstallKey), request.HardwareId, request.ProductVersion, string.Empty,
                        request.CompanyName ?? string.Empty, request.ContactName ?? string.Empty, request.Address ?? string.Empty, request.City ?? string.Empty,
                        request.Province ?? string.Empty, request.PostalCode ?? string.Empty, request.Country ?? string.Empty, request.Phone ?? string.Empty,
                        request.Fax ?? string.Empty, request.Email ?? string.Empty)) ?? string.Empty;
            }, cancellationToken);
        }

        public System.Threading.Tasks.Task ActivateManuallyAsync(MELRONIX.Domain.Persistence.Login.CompanyList.ManualProductActivationRequest request, System.Threading.CancellationToken cancellationToken = default)
        {
            if (request is null) throw new System.ArgumentNullException(nameof(request));
            return System.Threading.Tasks.Task.Run(() =>
            {
                var product = CreateLegacyProduct();
                // Dashes are stripped from the activation code and the install key. The activation
                // key, company name and hardware id are passed as given, including null.
                Invoke(product, "uPerformManual", request.ActivationKey, NormalizeKey(request.ActivationCode), request.CompanyName,
                    NormalizeKey(request.InstallKey), request.HardwareId);
            }, cancellationToken);
        }

        /// <summary>
        /// The validity result is discarded; the task reports only completion or an exception.
        /// </summary>
        public System.Threading.Tasks.Task RevalidateAsync(string hardwareId, System.Threading.CancellationToken cancellationToken = default)
            => System.Threading.Tasks.Task.Run(() => Invoke(CreateLegacyProduct(), "CheckActivationValid", hardwareId), cancellationToken);

        /// <summary>
        /// The second argument to the reactivation call is always false here.
        /// </summary>
        public System.Threading.Tasks.Task ReactivateAsync(string productVersion, System.Threading.CancellationToken cancellationToken = default)
            => System.Threading.Tasks.Task.Run(() => Invoke(CreateLegacyProduct(), "uPerformReActivation", productVersion, false), cancellationToken);

        /// <summary>
        /// Counts files in all subfolders. A missing folder counts as 0 instead of throwing.
        /// </summary>
        private static int CountFiles(string path)
            => System.IO.Directory.Exists(path) ? System.IO.Directory.GetFiles(path, "*", System.IO.SearchOption.AllDirectories).Length : 0;

        private static void CopyTree(string source, string destination, System.Threading.CancellationToken cancellationToken)
        {
            // A missing source folder is skipped without error.
            if (!System.IO.Directory.Exists(source)) return;
            foreach (var directory in System.IO.Directory.GetDirectories(source, "*", System.IO.SearchOption.AllDirectories))
            {
                cancellationToken.ThrowIfCancellationRequested();
                // Destination paths are made by replacing the source path text with the
                // destination path, so a Reports subfolder under the common Palladium folder
                // becomes a Reports subfolder under the roaming one. Directories are created
                // first, so empty ones are copied too.
                System.IO.Directory.CreateDirectory(directory.Replace(source, destination));
            }
            foreach (var file in System.IO.Directory.GetFiles(source, "*", System.IO.SearchOption.AllDirectories))
            {
                cancellationToken.ThrowIfCancellationRequested();
                var target = file.Replace(source, destination);
                System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(target)!);
                // Passing true overwrites any file already at the target.
                System.IO.File.Copy(file, target, true);
            }
        }

        private static object CreateLegacyProduct()
        {
            var productType = Resolve("NorreLio.Obberen.Common.Settings.clProdSet, NorreLio.Obberen.Common.Settings");
            var applicationType = productType.GetNestedType("PalladiumApplication", System.Reflection.BindingFlags.Public)!;
            var application = System.Enum.Parse(applicationType, "Premium2024");
            return System.Activator.CreateInstance(productType, application)!;
        }

        private static object Create(string typeName) => System.Activator.CreateInstance(Resolve(typeName))!;
        private static System.Type Resolve(string typeName) => System.Type.GetType(typeName, throwOnError: true) ?? throw new System.TypeLoadException(typeName);

        private static object? Invoke(object target, string methodName, params object?[] arguments)
        {
            // The first public instance method with a matching name and parameter count is chosen.
            // Argument types are not compared, and null arguments still count toward the length.
            var method = target.GetType().GetMethods(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public)
                .FirstOrDefault(candidate => candidate.Name == methodName && candidate.GetParameters().Length == arguments.Length);
            if (method is null) throw new System.MissingMethodException(target.GetType().FullName, methodName);
            return method.Invoke(target, arguments);
        }

        /// <summary>
        /// Null becomes an empty string, and dashes are removed; for example, "AB-12-CD" becomes
        /// "AB12CD".
        /// </summary>
        private static string NormalizeKey(string? value) => (value ?? string.Empty).Replace("-", string.Empty);

        private static System.PlatformNotSupportedException Unsupported()
            => new("Legacy product registration is available only in the .NET Framework application.");
    }
}
