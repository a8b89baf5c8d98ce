/*
 * Console entry point that registers three commands, MergeProject, PublishProjectToCrm and
 * RegisterLicenseKey, and runs whichever the arguments name. Before anything else Main installs a
 * one-time assembly redirect so version 2.29.0 of Microsoft.IdentityModel.Clients.ActiveDirectory
 * loads whatever version is requested. Each command handler checks its options, sends Project
 * progress messages to a console logger, turns the outcome into an exit code of 0 or 1 and, in a
 * finally block, waits for a key press unless unattended. Exceptions that escape a handler reach
 * Main, which prints the message and sets exit code 1.
 */
using System;
using System.Globalization;
using System.Net;
using System.Reflection;
using BitFactory.Logging;
using Microsoft.Extensions.CommandLineUtils;
using WelveLio.Common.Helpers;
using WelveLio.Common.XrmToolkit.Licensing.Legacy;

namespace WelveLio.Api
{
    internal class Program
    {
        /// <summary>
        /// Command names are used both to register the commands and in each handler's first log
        /// line.
        /// </summary>
        private static string MergeProjectCommand = "MergeProject";
        private static string PublishProjectCommand = "PublishProjectToCrm";
        private static string RegisterLicenseKeyCommand = "RegisterLicenseKey";

        private static void Main(string[] args)
        {
            // We need to force the use of the more recent ADAL
            RedirectAssembly("Microsoft.IdentityModel.Clients.ActiveDirectory", new Version(2, 29, 0), "31bf3856ad364e35");

            // Passing false disables throwing on unexpected arguments; unknown tokens are kept as
            // remaining arguments instead of failing the run.
            var app = new CommandLineApplication(false)
            {
                Name = "XrmToolkit Api",
                Description = "Provides an api for the XrmToolkit Visual Studio addin for Dynamics 365"
            };

            // Register the commands
            ConfigurePublishProjectToCRMCommand(app);
            ConfigureRegisterLicenseKey(app);
            ConfigureMergeProjectCommand(app);

            // Add some default options
            app.VersionOption("-v | --version", () => Version.ToString(2), () => Version.ToString(4));
            app.HelpOption("-? | -h | --help");

            // Execute
            try
            {
                // Execute returns the handler's return value, which becomes the process exit code:
                // 0 on success, 1 on any handled failure.
                Environment.ExitCode = app.Execute(args);
            }
            catch (Exception ex)
            {
                Console.WriteLine("There was an error executing the command line:");
                Console.WriteLine(ex.Message);
                Environment.ExitCode = 1;
            }
        }

        private static Version Version => Assembly.GetExecutingAssembly().GetName().Version;

        private static CommandLineApplication ConfigureRegisterLicenseKey(CommandLineApplication app)
        {
            return app.Command(RegisterLicenseKeyCommand, command =>
            {
                // Declared with Argument, so the key is a positional value after the command name
                // rather than a named option; Value is null when it is omitted.
                var licenseKeyOption = command.Argument("key", "License Key for XrmToolkit");

                // Add the universal options for running unattended and showing help
                var unattendedOption = command.AddUnattendedOption();
                // Help is added per command so -h also works after a command name, not only at the
                // top level.
                command.AddHelpOption();

                command.OnExecute(() =>
                {
                    // Create the console logger
                    var consoleLogger = TextWriterLogger.NewConsoleLogger();
                    consoleLogger.LogInfo($"{RegisterLicenseKeyCommand} command executing...");

                    // Verify the key was populated.
                    if (string.IsNullOrWhiteSpace(licenseKeyOption.Value))
                    {
                        // Thrown before the try below, so it bypasses this handler's catch and
                        // finally and is reported by Main instead.
                        throw new Exception($"Please supply a license key.");
                    }

                    try
                    {
                        var key = Guid.Empty;
                        // The key must parse as a GUID; anything else is rejected without calling
                        // ActivateLicense.
                        if (Guid.TryParse(licenseKeyOption.Value, out key))
                        {
                            var response = LicenseHelper.ActivateLicense(key, Version, FileHelper.ApplicationDataDirectory);
                            if (response.IsValid)
                            {
                                consoleLogger.LogInfo("Registration successful.");
                            }
                            else
                            {
                                // ErrorReason is preferred; SystemError is used only when
                                // ErrorReason is null.
                                throw new Exception(response.ErrorReason ?? response.SystemError);
                            }
                        }
                        else
                        {
                            throw new Exception("The license key provided is not valid.");
                        }

                        return 0;
                    }
                    catch (Exception ex)
                    {
                        LogException(consoleLogger, "There was an error registering the license", ex);
                        return 1;
                    }
                    finally
                    {
                        // Runs on success and on handled failure, so an attended console waits for
                        // a key either way.
                        command.CompleteCommand(unattendedOption);
                    }

                });
            });
        }

        private static CommandLineApplication ConfigurePublishProjectToCRMCommand(CommandLineApplication app)
        {
            return app.Command(PublishProjectCommand, command =>
            {
                var orgUrl = command.Option("-url|--orgUrl", "The Organization URL", CommandOptionType.SingleValue);
                var username = command.Option("-u|--username", "Username of the CRM user", CommandOptionType.SingleValue);
                var password = command.Option("-p|--password", "Password of the CRM user", CommandOptionType.SingleValue);
                // The two MFA options are optional: they are never checked and their values are
                // passed through as given.
                var mfaAppId = command.Option("-mfaId|--mfaApplicationId", "Id of the application registered in Azure AD for working with MFA.", CommandOptionType.SingleValue);
                var mfaReturnUrl = command.Option("-mfaUrl|--mfaReturnUrl", "Return URL of the application registered in Azure AD for working with MFA.", CommandOptionType.SingleValue);
                var connectionProtocolOption = command.Option("-prot|--connectionProtocol", "Connection Protocol (Ssl3, Tls, Tls11, Tls12). Default is SystemDefault.", CommandOptionType.SingleValue);
                var vsSolutionFileName = command.Option("-vs|--vsSolutionFileName", "Full path of the Visual Studio solution", CommandOptionType.SingleValue);
                var vsProjectName = command.Option("-proj|--projectName", "Name of the Visual Studio project", CommandOptionType.SingleValue);
                var vsBuildConfigurationName = command.Option("-b|--buildConfigurationName", "Name of the build configuration, ie DEBUG, RELEASE", CommandOptionType.SingleValue);
                var platform = command.Option("-plat|--platform", "One of the following 3 values: AnyCPU, x64 or x86", CommandOptionType.SingleValue);

                // Add the universal options for running unattended and showing help
                var unattendedOption = command.AddUnattendedOption();
                command.AddHelpOption();

                command.OnExecute(() =>
                {
                    // Create the console logger
                    var consoleLogger = TextWriterLogger.NewConsoleLogger();
                    consoleLogger.LogInfo($"{PublishProjectCommand} command executing...");
                    try
                    {
                        // Set the configuration options
                        if (!orgUrl.HasValue())
                        {
                            // Required options are checked in this order and the first missing one
                            // throws, so only one problem is reported per run; nameof yields
                            // orgUrl, which matches the long option name.
                            throw new Exception($"Please specify the CRM organization url via the '{nameof(orgUrl)}' argument.");
                        }

                        if (!username.HasValue())
                        {
                            throw new Exception("Please specify the username to the CRM organization.");
                        }

                        if (!password.HasValue())
                        {
                            throw new Exception("Please specify the password to the CRM organization.");
                        }

                        if (!vsSolutionFileName.HasValue())
                        {
                            throw new Exception("Please specify the path to the Visual Studio solution.");
                        }

                        if (!vsProjectName.HasValue())
                        {
                            throw new Exception("Please specify the name of the Visual Studio project you would like to publish.");
                        }

                        if (!vsBuildConfigurationName.HasValue())
                        {
                            throw new Exception("Please specify the build configuration name.");
                        }

                        if (!platform.HasValue())
                        {
                            throw new Exception("Please specify the platform, ie: AnyCPU, x64 or x86");
                        }

                        // Get the ePlatform
                        Common.ePlatform p;
                        // Enum.TryParse is case-sensitive here, so the value must be written
                        // exactly as a member name, e.g. AnyCPU parses but anycpu and Any CPU do
                        // not and lead to the error below.
                        if (Enum.TryParse(platform.Value(), out p))
                        {
                            // Get the connection protocol
                            var connProtocol = SecurityProtocolType.Tls12;
                            if (connectionProtocolOption.HasValue())
                            {
                                // On success the parsed member, such as Tls11, replaces the Tls12
                                // starting value.
                                Enum.TryParse(connectionProtocolOption.Value(), out connProtocol);
                            }

                            // Create a progress that will show the output in the console window
                            var progress = new Progress<string>();
                            // Progress<T> raises ProgressChanged through the synchronization
                            // context captured at construction; a console app has none, so
                            // messages are logged from thread-pool threads and may appear after
                            // the call that reported them returns.
                            progress.ProgressChanged += (o, progressString) => { consoleLogger.LogInfo(progressString); };

                            // Publish to Crm
                            var result = Project.PublishToCrm(orgUrl.Value(), username.Value(), password.Value(), mfaAppId.Value(), mfaReturnUrl.Value(), connProtocol, vsSolutionFileName.Value(), vsProjectName.Value(), vsBuildConfigurationName.Value(), p, progress);
                            // A failed result's message was already logged through progress, so
                            // only the exit code is set here.
                            if (result.Success)
                            {
                                consoleLogger.LogInfo("Project published successfully to CRM!");
                            }

                            return result.Success ? 0 : 1;
                        }
                        else
                        {
                            // Reached only when all required options are present but the platform
                            // name does not parse.
                            consoleLogger.LogError("The 'platform' must be one of the following 3 options: AnyCPU, x64, x86");
                            return 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches the validation exceptions above as well as any that escape
                        // Project.PublishToCrm, such as a missing solution file or licence; only
                        // the message is logged.
                        LogException(consoleLogger, "There was an error publishing the project to CRM", ex);
                        return 1;
                    }
                    finally
                    {
                        command.CompleteCommand(unattendedOption);
                    }
                });
            });
        }

        private static CommandLineApplication ConfigureMergeProjectCommand(CommandLineApplication app)
        {
            return app.Command(MergeProjectCommand, command =>
            {
                // Same options as the publish command minus credentials, MFA and protocol, since
                // Project.Merge uses the URL only to find the organization in the XrmToolkit file.
                var orgUrl = command.Option("-url|--orgUrl", "The Organization URL", CommandOptionType.SingleValue);
                var vsSolutionFileName = command.Option("-vs|--vsSolutionFileName", "Full path of the Visual Studio solution", CommandOptionType.SingleValue);
                var vsProjectName = command.Option("-proj|--projectName", "Name of the Visual Studio project", CommandOptionType.SingleValue);
                var vsBuildConfigurationName = command.Option("-b|--buildConfigurationName", "Name of the build configuration, ie DEBUG, RELEASE", CommandOptionType.SingleValue);
                var platform = command.Option("-plat|--platform", "One of the following 3 values: AnyCPU, x64 or x86", CommandOptionType.SingleValue);

                // Add the universal options for running unattended and showing help
                var unattendedOption = command.AddUnattendedOption();
                command.AddHelpOption();

                command.OnExecute(() =>
                {
                    // Create the console logger
                    var consoleLogger = TextWriterLogger.NewConsoleLogger();
                    // Sets the threshold to Info so info-level lines from this handler and from
                    // ILMerge logging are written.
                    consoleLogger.Filter.SeverityThreshold = LogSeverity.Info;
                    consoleLogger.LogInfo($"{MergeProjectCommand} command executing...");
                    try
                    {
                        // Set the configuration options
                        if (!orgUrl.HasValue())
                        {
                            throw new Exception($"Please specify the CRM organization url via the '{nameof(orgUrl)}' argument.");
                        }

                        if (!vsSolutionFileName.HasValue())
                        {
                            throw new Exception("Please specify the path to the Visual Studio solution.");
                        }

                        if (!vsProjectName.HasValue())
                        {
                            throw new Exception("Please specify the name of the Visual Studio project you would like to publish.");
                        }

                        if (!vsBuildConfigurationName.HasValue())
                        {
                            throw new Exception("Please specify the build configuration name.");
                        }

                        if (!platform.HasValue())
                        {
                            throw new Exception("Please specify the platform, ie: AnyCPU, x64 or x86");
                        }

                        // Get the ePlatform
                        Common.ePlatform p;
                        if (Enum.TryParse(platform.Value(), out p))
                        {
                            // Create a progress that will show the output in the console window
                            var progress = new Progress<string>();
                            progress.ProgressChanged += (o, progressString) => { consoleLogger.LogInfo(progressString); };

                            // Make sure the ILMerge operations are logged by assigning the consoleLogger as the nameless global logger
                            AssemblyLogger.GlobalInstance = consoleLogger;

                            // The global logger is set just before this call and cleared just
                            // after it; while it is set, ILMerge logging goes to this console
                            // logger.
                            var result = Project.Merge(orgUrl.Value(), vsSolutionFileName.Value(), vsProjectName.Value(), vsBuildConfigurationName.Value(), p, progress);

                            // Remove the nameless global logger
                            AssemblyLogger.GlobalInstance = null;

                            if (result.Success)
                            {
                                consoleLogger.LogInfo("Project merged successfully!");
                            }

                            return result.Success ? 0 : 1;
                        }
                        else
                        {
                            consoleLogger.LogError("The 'platform' must be one of the following 3 options: AnyCPU, x64, x86");
                            return 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        LogException(consoleLogger, "There was an error merging the project", ex);
                        return 1;
                    }
                    finally
                    {
                        command.CompleteCommand(unattendedOption);
                    }
                });
            });
        }

        /// <summary>
        /// Writes only the exception message after the operation text, e.g. "There was an error
        /// merging the project: &lt;message&gt;"; stack traces and inner exceptions are not
        /// written.
        /// </summary>
        private static void LogException(Logger logger, string operationText, Exception ex)
        {
            logger.LogError($"{operationText}: {ex.Message}");
        }

        /// <summary>
        /// Subscribes a one-shot AssemblyResolve handler that loads the named assembly at
        /// targetVersion, with invariant culture and the given public key token, whatever version
        /// was requested.
        /// </summary>
        private static void RedirectAssembly(string shortName, Version targetVersion, string publicKeyToken)
        {
            ResolveEventHandler handler = null;

            handler = (sender, args) =>
            {
                var requestedAssembly = new AssemblyName(args.Name);
                // AssemblyResolve fires for every assembly that fails to bind, so other names
                // return null and are left to default resolution or other handlers.
                if (requestedAssembly.Name != shortName)
                {
                    return null;
                }

                requestedAssembly.Version = targetVersion;

                // Parsing a dummy display name turns the hex token string into the byte array
                // SetPublicKeyToken needs; the name part x is ignored.
                var publicKey = new AssemblyName("x, PublicKeyToken=" + publicKeyToken).GetPublicKeyToken();
                requestedAssembly.SetPublicKeyToken(publicKey);

                requestedAssembly.CultureInfo = CultureInfo.InvariantCulture;

                // The handler removes itself before loading, so Assembly.Load cannot re-enter it
                // if the target version also fails to bind; it also means only the first request
                // for this name is redirected.
                AppDomain.CurrentDomain.AssemblyResolve -= handler;

                return Assembly.Load(requestedAssembly);
            };

            // Must be installed before any code needing the assembly runs, which is why Main calls
            // this first.
            AppDomain.CurrentDomain.AssemblyResolve += handler;
        }
    }
}
